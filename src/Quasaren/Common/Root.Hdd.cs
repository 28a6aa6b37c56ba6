using System.Collections.Generic;
using Quasaren.Common.Net;
using Quasaren.Forms.FileDialog.Controls;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Ostatni odczyt stanu dysków.</summary>
        public static List<HddStatus> CurrentHddStatus { get; set; } = new List<HddStatus>();

        /// <summary>
        /// Dyski, na które użytkownik może zapisywać pliki (zrzuty ekranu, raporty): wszystkie poza
        /// CD-ROM; na rejestratorze (IsEmbedded) bez dysku systemowego.
        /// </summary>
        public static AllowedDiskType DiskTypesForWrite
        {
            get
            {
                AllowedDiskType types = AllowedDiskType.Removable | AllowedDiskType.LocalHDD;
                if (!IsEmbedded)
                    types |= AllowedDiskType.SystemDrive;
                return types;
            }
        }

        /// <summary>Rodzaje dysków, na które wolno wskazać katalog nagrań.</summary>
        public static Quasaren.Forms.FileDialog.Controls.AllowedDiskType DiskTypesForRecords { get; } = Quasaren.Forms.FileDialog.Controls.AllowedDiskType.LocalHDD;
    }
}

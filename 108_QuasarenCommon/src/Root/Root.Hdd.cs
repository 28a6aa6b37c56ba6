using System.Collections.Generic;
using Quasaren.Common.Net;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Ostatni odczyt stanu dysków.</summary>
        public static List<HddStatus> CurrentHddStatus { get; set; } = new List<HddStatus>();

        /// <summary>Rodzaje dysków, na które wolno wskazać katalog nagrań.</summary>
        public static Quasaren.Forms.FileDialog.Controls.AllowedDiskType DiskTypesForRecords { get; } = Quasaren.Forms.FileDialog.Controls.AllowedDiskType.LocalHDD;
    }
}

/*
 * Holds the settings of one video export, defaulting to SecondNumberBefore 5, SecondNumberAfter
 * 60, MaxFileSize 100, and an empty folder and remote path.
 */
namespace Quasaren.InputOutputModule.InputOutputEngine
{
    using System;

    [Serializable]
    public class AviExport
    {
        public AviExport()
        {
            SecondNumberBefore = 5;
            SecondNumberAfter = 60;
            MaxFileSize = 100;
            DestinationFolder = "";
            RemotePath = "";
        }

        public int CamId { get; set; }

        public int SecondNumberBefore { get; set; }

        public int SecondNumberAfter { get; set; }

        public bool AddAudio { get; set; }

        public int MaxFileSize { get; set; }

        public string DestinationFolder { get; set; }

        public string RemotePath { get; set; }

        /// <summary>
        /// An overload rather than an override of object.Equals. It compares AddAudio, CamId,
        /// DestinationFolder, MaxFileSize and both second counts, and returns false for null.
        /// </summary>
        public bool Equals(AviExport obj)
        {
            if (obj == null)
                return false;
            else if (AddAudio != obj.AddAudio)
                return false;
            else if (CamId != obj.CamId)
                return false;
            else if (DestinationFolder != obj.DestinationFolder)
                return false;
            else if (MaxFileSize != obj.MaxFileSize)
                return false;
            else if (SecondNumberAfter != obj.SecondNumberAfter)
                return false;
            else if (SecondNumberBefore != obj.SecondNumberBefore)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Copies the same six properties that Equals compares, so a clone is equal to its source.
        /// </summary>
        public AviExport Clone()
        {
            AviExport c = new AviExport();
            c.AddAudio = this.AddAudio;
            c.CamId = this.CamId;
            c.DestinationFolder = this.DestinationFolder;
            c.MaxFileSize = this.MaxFileSize;
            c.SecondNumberAfter = this.SecondNumberAfter;
            c.SecondNumberBefore = this.SecondNumberBefore;
            return c;

        }
    }
}

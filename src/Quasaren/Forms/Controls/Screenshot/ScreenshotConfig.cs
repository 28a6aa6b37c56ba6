using Quasaren.Common.Interfaces;
using System;
using System.Drawing.Imaging;
using System.Xml.Serialization;

#nullable disable
namespace Quasaren.Forms.Controls.Screenshot
{
    [Serializable]
    public partial class ScreenshotConfig : ISaveSettings, IConfigurationSave
    {
        public EFileFormat FileFormat
        {
            get { return fileFormat; }
            set { fileFormat = value; }
        }

        /// <summary>
        /// New configs and XML files lacking this element start as BMP.
        /// </summary>
        private EFileFormat fileFormat = EFileFormat.Bmp;

        public static ImageFormat GetImageFormat(EFileFormat fileFormat)
        {
            // Unknown enum values, such as a number read from an edited file, fall back to BMP
            // rather than throwing.
            switch (fileFormat)
            {
                case EFileFormat.Jpeg:
                    return ImageFormat.Jpeg;
                case EFileFormat.Png:
                    return ImageFormat.Png;
                case EFileFormat.Bmp:
                    return ImageFormat.Bmp;
                default:
                    return ImageFormat.Bmp;
            }
        }

        /// <summary>
        /// Empty means no folder chosen; kept as a public field so XmlSerializer writes it.
        /// </summary>
        public string saveFolder = "";

        /// <summary>
        /// Fixed name; the setter discards writes so loading never renames the file.
        /// </summary>
        [XmlIgnore]
        public string Filename
        {
            get { return "screenshot.nconfig"; }
            set { }
        }

        [XmlIgnore]
        public string Path
        {
            get { return ""; }
        }

        [XmlIgnore]
        public string Name
        {
            get { return ""; }
        }

        [XmlIgnore]
        public string Description
        {
            get { return "Screenshots config file"; }
        }

        /// <summary>
        /// Tells the settings saver to write this object as XML.
        /// </summary>
        [XmlIgnore]
        public SaveFileFormat Format
        {
            get { return SaveFileFormat.Xml; }
        }
    }
}

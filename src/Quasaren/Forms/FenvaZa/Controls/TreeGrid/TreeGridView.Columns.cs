using System.IO;
using System.Xml.Serialization;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// Column widths and visibility kept in a file (<see cref="ColumnConfigure"/>).
    /// </summary>
    public partial class TreeGridView
    {
        /// <summary>
        /// The settings last loaded or saved (null before that); the device list's nodes read
        /// ShowDeviceNameFromServer from it, and a save keeps that choice.
        /// </summary>
        public ColumnConfigure Config { get; private set; }

        public bool SaveColumnsConfigure(string path)
        {
            try
            {
                ColumnConfigure config = new ColumnConfigure();
                config.ShowDeviceNameFromServer = Config?.ShowDeviceNameFromServer ?? false;
                config.BuildColumnList(Columns);
                config.SaveDisplayIndex(Columns);
                string directory = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(directory))
                    Directory.CreateDirectory(directory);
                using (FileStream stream = new FileStream(path, FileMode.Create))
                    new XmlSerializer(typeof(ColumnConfigure)).Serialize(stream, config);
                Config = config;
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// A missing or unreadable file leaves the columns as they are.
        /// </summary>
        public bool LoadColumnsConfigure(string path)
        {
            if (!File.Exists(path))
                return false;
            try
            {
                ColumnConfigure config;
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    config = (ColumnConfigure)new XmlSerializer(typeof(ColumnConfigure)).Deserialize(stream);
                config.SetColumnFromList(Columns);
                config.SetDisplayIndex(Columns);
                Config = config;
                return true;
            }
            catch (System.InvalidOperationException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}

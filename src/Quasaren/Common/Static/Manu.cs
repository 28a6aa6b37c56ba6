/*
 * Loads a menu configuration from TestMenu.nconfig in the configuration folder into a shared
 * static field by XML deserialization, and creates that file with default content when it is
 * absent. ReadManuConfig is the entry point; WriteMenuConfig is called only from it.
 */
using System.IO;
using System.Xml.Serialization;
using Quasaren.Common.Base;

using Quasaren.Common.Static;
using System.Windows.Forms;

namespace Quasaren.Common.Static
{
    public class Manu
    {
        static MenuConfig menuConf = null;


        /// <summary>
        /// Resolved once, when the class is first used, from the configuration directory in Paths.
        /// </summary>
        static string file_path = Paths.GetConfigurationPath("TestMenu.nconfig");

        public static void ReadManuConfig()
        {
            // A missing file leads to a write of the current menuConf, or of a default one when
            // nothing has been read yet.
            if (File.Exists(file_path))
            {
                try
                {
                    // If Deserialize throws, control goes to the catch with menuConf left at its
                    // earlier value.
                    Stream myFileStream = File.Open(file_path, FileMode.Open);
                    XmlSerializer mySerializer = new XmlSerializer(typeof(MenuConfig));
                    menuConf = ((MenuConfig)mySerializer.Deserialize(myFileStream));
                    myFileStream.Close();
                }
                catch
                {
                    MessageBox.Show("MenuConfig missing.");
                }
            }
            else { WriteMenuConfig(); }
        }

        private static void WriteMenuConfig()
        {
            // Never overwrites an existing file; a new file gets UTF-8 XML of menuConf, which is
            // first created with defaults if still null.
            if (!File.Exists(file_path))
            {
                Stream myFileStream = File.Open(file_path, FileMode.Create);
                StreamWriter myStreamWriter = new StreamWriter(myFileStream, System.Text.Encoding.UTF8);
                XmlSerializer mySerializer = new XmlSerializer(typeof(MenuConfig));
                if (menuConf == null) menuConf = new MenuConfig();
                mySerializer.Serialize(myStreamWriter, menuConf);
                myStreamWriter.Close();
                myFileStream.Close();
            }
        }


    }
}

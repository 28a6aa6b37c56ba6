/*
 * Describes a file location as four public parts (base directory, subfolder, name and extension)
 * and assembles them on demand. DirectoryName joins base and subfolder with Path.Combine,
 * NameWithExtension concatenates name and extension, and FullName combines the two.
 * CreateFoldersOnPath makes the directory part exist on disk.
 */
using System;
using System.IO;

namespace Quasaren.Common.Base.NFile
{
    [Serializable]
    public class NFileInfo
    {
        /// <summary>
        /// This initializer runs before every constructor body. Only the parameterless constructor
        /// keeps AppDataDirectory; the other two overwrite it.
        /// </summary>
        public string baseDirectory = Static.Paths.AppDataDirectory;
        public string fileFolder;
        public string fileName;
        public string Extension;

        /// <summary>
        /// fileName stays null here, and the concatenation in NameWithExtension treats null as
        /// empty.
        /// </summary>
        public NFileInfo()
        {
            fileFolder = "";
            Extension = "";
        }

        public NFileInfo(string BaseDirectory)
        {
            baseDirectory = BaseDirectory;
            fileFolder = "";
            Extension = "";
        }

        public NFileInfo(NFileInfo previous)
        {
            baseDirectory = previous.baseDirectory;
            fileFolder = previous.fileFolder;
            Extension = previous.Extension;
            fileName = previous.fileName;
        }

        public string DirectoryName
        {
            get
            {
                return Path.Combine(baseDirectory, fileFolder);
            }
            // Setting DirectoryName puts the whole path into baseDirectory and clears fileFolder,
            // so a later get returns the value just set.
            set
            {
                baseDirectory = value;
                fileFolder = string.Empty;
            }
        }

        public string NameWithExtension
        {
            get
            {
                // Extension is appended as it stands, so it must include its dot: name cam1 with
                // .xml gives cam1.xml, but with xml gives cam1xml.
                return this.fileName + this.Extension;
            }
        }

        public string FullName
        {
            get
            {
                // With base C:\App, folder Logs, name cam1 and extension .xml, the result is
                // C:\App\Logs\cam1.xml.
                return Path.Combine(DirectoryName, NameWithExtension);
            }
        }

        public void CreateFoldersOnPath()
        {
            // CreateDirectory also creates any missing parent folders along the path.
            if (!Directory.Exists(DirectoryName))
                Directory.CreateDirectory(DirectoryName);
        }
    }
}

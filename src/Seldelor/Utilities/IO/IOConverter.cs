using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Seldelor.Utilities.IO
{
    /// <summary>
    /// Makes names taken from devices, cameras and users usable in the file system. The Windows
    /// rules are applied on every platform, so a name made here is valid wherever the files go.
    /// </summary>
    public static class IOConverter
    {
        private const char Replacement = '_';

        private static readonly char[] InvalidFileNameChars =
            "<>:\"/\\|?*".Concat(Enumerable.Range(0, 32).Select(i => (char)i)).Union(Path.GetInvalidFileNameChars()).ToArray();

        private static readonly char[] InvalidPathChars =
            "<>\"|?*".Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

        /// <summary>
        /// Replaces each character that a file name can't hold, separators included, by '_'.
        /// For example "Cam 1: door/left" becomes "Cam 1_ door_left".
        /// </summary>
        public static string GetSafeFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;

            var sb = new StringBuilder(name);
            for (int i = 0; i < sb.Length; i++)
                if (InvalidFileNameChars.Contains(sb[i]))
                    sb[i] = Replacement;
            return sb.ToString();
        }

        /// <summary>
        /// Replaces each character that a path can't hold by '_', keeping the separators and the
        /// colon of a drive ("C:"). A colon anywhere else is replaced, so "Dev_192.168.0.5:80" is
        /// a valid folder name.
        /// </summary>
        public static string GetSafeDirectoryPathOrName(string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;

            var sb = new StringBuilder(path);
            for (int i = 0; i < sb.Length; i++)
            {
                bool driveColon = i == 1 && sb[i] == ':' && char.IsLetter(sb[0]);
                if (InvalidPathChars.Contains(sb[i]) || (sb[i] == ':' && !driveColon))
                    sb[i] = Replacement;
            }
            return sb.ToString();
        }
    }
}

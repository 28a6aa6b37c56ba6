/*
 * Packs a folder tree into an Open Packaging Conventions package, and unpacks such a package back
 * to disk. CreatePackage walks the tree recursively and adds each file as an uncompressed
 * octet-stream part whose name mirrors its relative path. Extraction goes the other way: it maps
 * each part URI to a path under the output folder. Both directions move the bytes through
 * CopyStream. ExtractFilesFromPackage opens and closes the package itself, while ExtractPart needs
 * the caller to pass a part from a package it holds open.
 */
using System;
using System.IO;
using System.IO.Packaging;

namespace Quasaren.BackUpWriter.BackUpWriterCommon.Backup
{
    public class BackupPackage
    {
        public static void ExtractFilesFromPackage(string packagePath, string dirOut)
        {
            Package unzippedPackage = Package.Open(packagePath, FileMode.Open);
            PackagePartCollection parts = unzippedPackage.GetParts();
            foreach (var part in parts)
            {
                Stream source = part.GetStream(System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ExtractFile(source, packagePath, part.Uri.OriginalString, dirOut);
            }
            unzippedPackage.Close();
        }

        public static string GetPartFileName(PackagePart part)
        {
            return Path.GetFileName(part.Uri.ToString());
        }

        public static void ExtractPart(PackagePart part, string path, string dirOut)
        {
            Stream source = part.GetStream(System.IO.FileMode.Open, System.IO.FileAccess.Read);
            ExtractFile(source, path, part.Uri.OriginalString, dirOut);
        }

        static void ExtractFile(Stream stream, string PackagePath, string FilePath, string dirOut)
        {
            // Part URIs are percent-escaped, so "/Config/My%20File.txt" becomes "/Config/My
            // File.txt" before it is used as a relative file path.
            string escapedUriString = Uri.UnescapeDataString(FilePath);

            Uri u = new Uri(escapedUriString, UriKind.Relative);
            FileInfo fi = new FileInfo(PackagePath);

            // A null or empty output folder means the files are extracted beside the package file
            // itself.
            if (string.IsNullOrEmpty(dirOut)) dirOut = fi.Directory.FullName;

            string basePath = Path.GetFullPath(dirOut).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(dirOut + @"\" + escapedUriString);
            // The combined path is normalised and must still start with the output folder plus a
            // separator. A part name whose ".." segments climb above dirOut, such as "/../x.txt",
            // resolves elsewhere and stops the extraction with InvalidDataException.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Package part '" + FilePath + "' resolves outside the output directory.");
            }
            fi = new FileInfo(fullPath);
            DirectoryInfo di = new DirectoryInfo(fi.Directory.FullName);
            if (!di.Exists)
            {
                di.Create();
            }

            // FileMode.Create overwrites any file already at that path.
            using (FileStream streamTofile = new FileStream(fullPath, FileMode.Create))
            {
                CopyStream(stream, streamTofile);

            }
        }

        public static void CreatePackage(string FolderPath, string BackupFileName)
        {
            DirectoryInfo di = new DirectoryInfo(FolderPath);
            using (Package package = Package.Open(BackupFileName, FileMode.Create))
            {
                CreatePackageForEachFolder(package, di, "");
            }
        }


        static void CreatePackageForEachFolder(Package package, DirectoryInfo parentDirectoryInfo, string PartName)
        {
            foreach (var file in parentDirectoryInfo.GetFiles())
            {
                // PartName is "" at the root and grows by "\" plus each folder name, so file a.txt
                // in subfolder Config is named "\Config\a.txt" before CreatePartUri turns it into
                // a part URI.
                Uri uri = PackUriHelper.CreatePartUri(new Uri(PartName + @"\" + file.Name, UriKind.Relative));
                PackagePart packagePart = package.CreatePart(uri, System.Net.Mime.MediaTypeNames.Application.Octet, CompressionOption.NotCompressed);
                using (FileStream fileStream = new FileStream(parentDirectoryInfo.FullName + @"\" + file.Name, FileMode.Open, FileAccess.Read))
                {
                    CopyStream(fileStream, packagePart.GetStream());
                }
            }

            var temp = parentDirectoryInfo.GetDirectories();
            // Each subfolder's files are added after its parent's files, and the recursion depth
            // follows how deeply the folders are nested.
            foreach (var item in parentDirectoryInfo.GetDirectories())
            {
                CreatePackageForEachFolder(package, item, PartName + @"\" + item.Name);
            }
        }

        private static void CopyStream(Stream source, Stream target)
        {
            // Copies in 4096-byte chunks until Read returns 0, and leaves both streams open.
            const int bufSize = 0x1000;
            byte[] buf = new byte[bufSize];
            int bytesRead = 0;
            while ((bytesRead = source.Read(buf, 0, bufSize)) > 0)
                target.Write(buf, 0, bytesRead);
        }
    }
}

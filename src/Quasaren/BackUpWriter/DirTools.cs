/*
 * Recursively copies a directory tree into a target and overwrites files of the same name. Copy
 * turns the two paths into DirectoryInfo objects. CopyAll creates the target, copies the files,
 * then recurses into each subdirectory with a matching target subdirectory.
 */
using System;
using System.IO;

namespace Quasaren.BackUpWriter
{
    public static class DirTools
    {
        public static void Copy(string sourceDirectory, string targetDirectory)
        {
            DirectoryInfo diSource = new DirectoryInfo(sourceDirectory);
            DirectoryInfo diTarget = new DirectoryInfo(targetDirectory);

            CopyAll(diSource, diTarget);
        }

        private static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            Directory.CreateDirectory(target.FullName);

            // A missing source is created first, so an absent source gives an empty target instead
            // of failing in GetFiles.
            if (!source.Exists)
                source.Create();

            // Copy each file into the new directory.
            foreach (FileInfo fi in source.GetFiles())
            {
                // The true argument overwrites files already in the target.
                fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }
    }
}

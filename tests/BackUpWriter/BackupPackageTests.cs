using Quasaren.BackUpWriter.BackUpWriterCommon.Backup;
using Xunit;

namespace Quasaren.Tests.BackUpWriter
{
    public class BackupPackageTests
    {
        [Fact]
        public void PackageKeepsTheFolderTreeAndExtractsIt()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string src = Path.Combine(root, "src");
            string outDir = Path.Combine(root, "out");
            Directory.CreateDirectory(Path.Combine(src, "cfg"));
            File.WriteAllText(Path.Combine(src, "a.xml"), "<a/>");
            File.WriteAllText(Path.Combine(src, "cfg", "b.xml"), "<b/>");
            try
            {
                string package = Path.Combine(root, "backup.pkg");
                BackupPackage.CreatePackage(src, package);
                BackupPackage.ExtractFilesFromPackage(package, outDir);

                Assert.Equal("<a/>", File.ReadAllText(Path.Combine(outDir, "a.xml")));
                Assert.Equal("<b/>", File.ReadAllText(Path.Combine(outDir, "cfg", "b.xml")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}

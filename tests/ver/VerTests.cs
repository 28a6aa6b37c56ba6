using System.Reflection;
using Xunit;

namespace Quasaren.Tests.Ver
{
    public class VerTests
    {
        [Fact]
        public void MainWritesVersionIniIntoTheFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                Assembly.Load("ver").EntryPoint.Invoke(null, new object[] { new[] { folder } });

                string[] lines = File.ReadAllLines(Path.Combine(folder, "version.ini"));
                Assert.Equal(new[] { "[GENERAL]", "PRODUCTVER=" + Quasaren.Common.Static.Version.GetVersion() }, lines);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}

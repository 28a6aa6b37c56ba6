using System;
using System.IO;
using Quasaren.Devices.PlayerDev;
using Xunit;

namespace Quasaren.Tests.Pak
{
    /// <summary>
    /// A PAK opened again for reading, as the player's raw PAK reader (PlayerPAKrawReader)
    /// does, then one of its files opened and read from its end.
    /// </summary>
    public class PakStreamTests
    {
        [Fact]
        public void AFileOfAReopenedPakIsOpenedAndReadFromItsEnd()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string pakPath = Path.Combine(folder, "rec.pak");
            string first = Path.GetFullPath(Path.Combine(folder, "Data0.ndat"));
            string second = Path.GetFullPath(Path.Combine(folder, "Data1.ndat"));
            try
            {
                var writer = new PAKstream(pakPath, FileMode.Create, FileAccess.Write);
                writer.WritePAKheader(new StructPAKheader(DateTime.Now));
                writer.AddFile(new MemoryStream(new byte[] { 1, 2, 3, 4, 5 }), first, first);
                writer.AddFile(new MemoryStream(new byte[] { 9, 9, 9 }), second, second);
                writer.ClosePAK();

                var reader = new PAKstream(pakPath, FileMode.Open, FileAccess.Read);
                try
                {
                    Assert.True(reader.OpenFile(first));
                    reader.Seek(-2, SeekOrigin.End);
                    byte[] last = new byte[2];
                    Assert.Equal(2, reader.Read(last, 0, 2));
                    Assert.Equal(new byte[] { 4, 5 }, last);
                }
                finally
                {
                    reader.ClosePAK();
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}

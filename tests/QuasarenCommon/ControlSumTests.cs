using System.IO;
using Quasaren.Common.Base;
using Xunit;

namespace Quasaren.Tests.QuasarenCommon
{
    /// <summary>
    /// An exported file gets its checksum appended by WriteCheckSum; IsCheckSumCorrect checks the
    /// file as written.
    /// </summary>
    public class ControlSumTests
    {
        static bool WrittenFileChecksOut(int dataLength)
        {
            string path = Path.GetTempFileName();
            try
            {
                byte[] data = new byte[dataLength];
                for (int i = 0; i < data.Length; i++)
                    data[i] = (byte)(i * 7 + 1);
                File.WriteAllBytes(path, data);

                ControlSum.WriteCheckSum(path);

                return ControlSum.IsCheckSumCorrect(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // Two whole blocks of 150 bytes.
        [Fact]
        public void AFileOfWholeBlocksChecksOut()
        {
            Assert.True(WrittenFileChecksOut(300));
        }

        // Less than one block.
        [Fact]
        public void AFileShorterThanOneBlockChecksOut()
        {
            Assert.True(WrittenFileChecksOut(100));
        }
    }
}

/*
 * Computes and checks a file checksum made by adding the file's bytes in 150-byte blocks, position
 * by position, into a 150-byte sum. WriteCheckSum appends a 151-byte trailer: the marker byte 'N'
 * followed by the sum. IsCheckSumCorrect later recomputes the sum over everything before that
 * trailer and compares the two. Both sides add only full blocks, so a final partial block never
 * counts.
 */
using System;

namespace Quasaren.Common.Base
{
	public class ControlSum
	{
		/// <summary>
		/// Progress of IsCheckSumCorrect in percent. It is set to 0 when the check starts and to
		/// 100 once the trailer has been read.
		/// </summary>
		public static long Procent = 0;
		private static string keyString = "Ala ma kota";

		private static void AddToSum(byte[] sum, byte[] add)
		{
			for (int i = 0; i < sum.Length; ++i)
			{
				// Byte addition wraps modulo 256, so 200 + 100 stores 44. The add array must be at
				// least as long as sum.
				sum[i] += add[i];
			}
		}

		private static byte[] BuildControlSum(string path)
		{
			System.IO.FileStream fS;

			if (!System.IO.File.Exists(path))
			{
				System.Console.WriteLine("File no exist.");
				return null;
			}

			byte[] sum = new byte[150];
			byte[] read = new byte[150];

			int readAmount;

			fS = new System.IO.FileStream(path, System.IO.FileMode.Open);

			do
			{
				readAmount = fS.Read(read, 0, read.Length);
				// A short read, normally the file's last partial block, is left out of the sum.
				if (readAmount == 150)
				{
					AddToSum(sum, read);
				}
			}
			while (readAmount > 0);
			fS.Close();
			return sum;
		}

		public static void WriteCheckSum(string path)
		{
			System.IO.FileStream fS;

			byte[] sum = BuildControlSum(path);
			if (sum == null)
				return;

			// Append mode puts the marker and sum after the data they cover.
			fS = new System.IO.FileStream(path, System.IO.FileMode.Append);

			fS.WriteByte(Convert.ToByte('N'));
			fS.Write(sum, 0, sum.Length);

			fS.Close();
		}

		private static bool IsTheSameSum(byte[] sum1, byte[] sum2)
		{
			if (!(sum1.Length == sum2.Length)) return false;

			for (int i = 0; i < sum1.Length; ++i)
			{
				if (!(sum1[i] == sum2[i]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Check end updated file where Control Sum is in the end file 
		/// </summary>
		public static bool IsCheckSumCorrect(string path)
		{
			Procent = 0;

			if (!System.IO.File.Exists(path))
			{
				System.Console.WriteLine("File no exist.");
				return false;
			}

			byte[] sum = new byte[150];
			byte[] read = new byte[150];

			int readAmount;

			System.IO.FileStream fS = new System.IO.FileStream(path, System.IO.FileMode.Open);

			// Offset where the 151-byte trailer starts. For example, 320 data bytes plus the
			// trailer make 471 bytes, so lastIndex is 320. The blocks at 0 and 150 are summed, the
			// 20 bytes from 300 are read and dropped, and the marker is read at 320. A file
			// shorter than 151 bytes makes the count below negative, and that read throws.
			long lastIndex = fS.Length - 151;

			while (fS.Position <= (lastIndex - 150))
			{
				readAmount = fS.Read(read, 0, read.Length);
				// The loop stops a whole block before the trailer, so every read fills the buffer.
				AddToSum(sum, read);
				Procent = (100 * fS.Position) / fS.Length;
			}

			long restOfFile = lastIndex - fS.Position;
			// These bytes are skipped rather than summed, which matches BuildControlSum ignoring a
			// partial tail.
			readAmount = fS.Read(read, 0, (int)restOfFile);


			byte N = (byte)fS.ReadByte();
			byte[] fSum = new byte[150];
			readAmount = fS.Read(fSum, 0, fSum.Length);

			fS.Close();

			Procent = 100;
			if (readAmount != 150) return false;

			if (N == Convert.ToByte('N'))
			{
				if (IsTheSameSum(fSum, sum))
				{
					return true;
				}
			}
			return false;
		}
	}
}

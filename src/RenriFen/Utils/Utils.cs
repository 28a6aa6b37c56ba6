using System;
using System.Collections.Generic;
using System.Linq;
using RenriFen.Constants;
using System.Text;

namespace RenriFen.Utils
{
    public class Utils
    {
        public static List<int> FindSDVRSignatures(byte[] arrayToSearch, int arrayLength)
        {
            var bytePattern = BitConverter.GetBytes(BelleMexConstants.NVR_MESSAGE_SIGNATURE);
            return PatternAt(arrayToSearch, arrayLength, bytePattern);
        }

        private static List<int> PatternAt(byte[] source, int sourceArrayLength, byte[] pattern)
        {
            var result = new List<int>();
            for (int i = 0; i < sourceArrayLength - pattern.Length; i++)
            {
                byte[] bytes = new byte[pattern.Length];
                Array.Copy(source, i, bytes, 0, bytes.Length);
                if (bytes.SequenceEqual(pattern))
                    result.Add(i);
            }
            return result;
        }
        /// <summary>
        /// Generates a random hexadecimal string
        /// </summary>
        /// <param name="charCount">The length of the resulting string</param>
        /// <returns></returns>
        public static string RandomizeHexString(int charCount)
        {
            StringBuilder sb = new System.Text.StringBuilder();
            Random generator = new Random();
            int i = 0;
            while (i < charCount)
            {
                var character = ' ';
                if (i == 0)
                {
                    //string starts with C for "client"
                    sb.Append("C");
                }
                else if (i == 1)
                {
                    //second character is a "6"
                    sb.Append("6");
                }
                else
                {
                    int randValue = generator.Next(0, 16);
                    if (randValue < 10)
                    {
                        if ((randValue.ToString()).Length == 1)
                            character = (randValue.ToString())[0];
                    }
                    else
                    {
                        character = Convert.ToChar(randValue - 10 + 65);
                    }

                    sb.Append(character);
                }
                i++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Inserts separators into hex string
        /// </summary>
        /// <param name="hexString">Hex sting that needs to be processed</param>
        public static string InsertSeparatorsIntoRandomizedHexString(string hexString)
        {
            int offset = 8;
            hexString = hexString.Insert(offset, "-");

            offset += 5;
            hexString = hexString.Insert(offset, "-");

            offset += 5;
            hexString = hexString.Insert(offset, "-");

            offset += 5;
            hexString = hexString.Insert(offset, "-");

            return hexString;
        }       
    }
}

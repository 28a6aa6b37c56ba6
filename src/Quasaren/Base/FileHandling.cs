/*
 * Splits a file name at its last dot, either to drop the extension or to compare it.
 */
using System;

namespace Quasaren.Base
{
    public class FileHandling
    {
        public static string GetFileName(string _value)
        {
            // "report.txt" becomes "report"; with no dot, LastIndexOf returns -1 and Substring
            // throws.
            return _value.Substring(0, _value.LastIndexOf("."));
        }

        public static bool CheckExtenstion(string _fileName, string _ext)
        {
            // With no dot, -1 + 1 gives 0, so the whole name is compared; the comparison is
            // case-sensitive and _ext carries no dot.
            if (_fileName.Substring(_fileName.LastIndexOf(".") + 1) == _ext)
            {
                return true;
            }
            return false;
        }
       
    }
}

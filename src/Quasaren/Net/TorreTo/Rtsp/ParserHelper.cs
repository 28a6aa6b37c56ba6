using System;
using System.Text;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Quasaren.Net.TorreTo.Rtsp;

/// <summary>
/// Parser helper.
/// </summary>
public class ParserHelper
{
    public static CultureInfo CultureUS = new CultureInfo("en-US", false);

    public ParserHelper() { }

    public static string CarriageReturn
    {
        get { return "\r"; }
    }

    public static char CarriageReturnChar
    {
        get { return '\r'; }
    }

    public static string CarriageReturnLineFeed
    {
        get { return CarriageReturn + LineFeed; }
    }

    public static string LineFeed
    {
        get { return "\n"; }
    }

    /// <summary>
    /// Cut the text at the first '\0' found after the first character.
    /// </summary>
    ///<param name="text">Text to clean. May be null.</param>
    /// <returns>The text before the '\0'.</returns>
    public static string RemoveEmptyChars(string text)
    {
        if (text != null)
        {
            // c-string data comes with garbage after \0, remove
            int endIndex = text.IndexOf((char)0);
            // endIndex > 0 leaves a string that begins with '\0' untouched.
            if (endIndex > 0)
                text = text.Remove(endIndex);
        }

        return text;
    }

    /// <summary>
    /// Decode from base64
    /// </summary>
    /// <param name="encodedData">Encoded data</param>
    /// <returns>Decoded from base64 as ASCII text</returns>
    public static string DecodeFrom64(string encodedData)
    {
        encodedData = RemoveEmptyChars(encodedData);
        byte[] decodedBytes =
            Convert.FromBase64String(encodedData);
        return Encoding.ASCII.GetString(decodedBytes);
    }

    /// <summary>
    /// Encode for base64
    /// </summary>
    /// <param name="toEncode">Given string for encoding</param>
    /// <returns>Encoded for base64</returns>
    public static string EncodeTo64(string toEncode)
    {
        toEncode = RemoveEmptyChars(toEncode);

        byte[] toEncodeAsBytes = Encoding.ASCII.GetBytes(toEncode);
        return Convert.ToBase64String(toEncodeAsBytes);
    }

    ///<summary>
    /// Find key value in the decreasing "<key>=<value>" string. Such as "setup=track0; setup=track1".
    ///</summary>
    /// <param name="stringToSearch">
    /// The string to be searched for the key.
    /// </param>
    /// <param name="key">
    /// The key to search for.
    /// </param>
    /// <returns>
    /// The value associated with the key.
    /// </returns>
    public static string FindKeyValue(string stringToSearch, string key)
    {
        int offset = 0;
        return FindKeyValue(stringToSearch, ref offset, key);
    }

    /// <summary>
    /// Find key value in the decreasing "<key>=<value>" string. Such as "setup=track0; setup=track1".
    /// </summary>
    /// <param name="stringToSearch">
    /// The string to be searched for the key.
    /// </param>
    /// <param name="offset">The start position. Updated to the position after the value.</param>
    /// <param name="key">
    /// The key to search for.
    /// </param>
    /// <param name="terminatedBy">The string that ends the value.</param>
    /// <returns>
    /// The value associated with the key. Empty string if the key is not followed by '='.
    /// </returns>
    public static string FindKeyValue(string stringToSearch, ref int offset, string key, string terminatedBy)
    {
        if (stringToSearch == null)
        {
            return "";
        }

        if (stringToSearch.Length == 0)
        {
            return "";
        }

        int pos = stringToSearch.IndexOf(key, offset, StringComparison.Ordinal);
        // A key found at the very last character counts as absent.
        if ((pos == -1) || ((pos + 1) == stringToSearch.Length))
        {
            return "";
        }

        offset = pos + key.Length;
        // The key must be followed directly by '='. "mode =x" returns "".
        if ((offset >= stringToSearch.Length) || (stringToSearch[offset] != '='))
        {
            return "";
        }
        offset++;
        return ParserHelper.NextStringByToken(stringToSearch, ref offset, terminatedBy);
    }

    /// <summary>
    /// Find key value in the decreasing "<key>=<value>" string. Such as "setup=track0; setup=track1".
    /// </summary>
    /// <param name="stringToSearch">
    /// The string to be searched.
    /// </param>
    /// <param name="offset">The start position. Updated to the position after the value.</param>
    /// <param name="key">
    /// The key to search for.
    /// </param>
    /// <returns>
    /// The value associated with the key.
    /// </returns>
    public static string FindKeyValue(string stringToSearch, ref int offset, string key)
    {
        return FindKeyValue(stringToSearch, ref offset, key, ";");
    }

    public static bool IsCarriageReturnLineFeed(char token)
    {
        return (token == '\n');
    }

    /// <summary>
    /// Get a string from the position till the specified terminated token. 
    /// </summary>
    /// <param name="stringToSearch">
    /// A string to be searched.
    /// </param>
    /// <param name="offset">
    /// The start position. This will be updated to next start position.
    /// </param>
    /// <param name="token">
    /// The string that means terminatation.
    /// </param>
    /// <returns>
    /// The part of string from the position till the specified terminated token.
    /// </returns>
    [SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals")]
    public static string NextStringByToken(string stringToSearch, ref int offset, string token)
    {
        string ret = null;

        if (stringToSearch == null)
        {
            // A null input gives null, while an empty input gives "". Callers that test with
            // IsNullOrEmpty treat both alike.
            return null;
        }

        if (stringToSearch.Length == 0)
        {
            return "";
        }

        if (offset >= stringToSearch.Length)
        {
            return "";
        }

        int pos = stringToSearch.IndexOf(token, offset, StringComparison.Ordinal);
        if (pos == -1)
        {
            ret = stringToSearch.Substring(offset, stringToSearch.Length - offset);
            offset = stringToSearch.Length;
            return ret;
        }

        ret = stringToSearch.Substring(offset, pos - offset);
        // This skips only one character past the token, so a multi-character token leaves its tail
        // at the start of the next read.
        offset = pos + 1;
        return ret;
    }

    /// <summary>
    /// Quote the inputString with double-quote("")
    /// </summary>
    /// <param name="inputString">
    /// The string to be quoted.
    /// </param>
    public static string Quote(string inputString)
    {
        return "\"" + inputString + "\"";
    }

    public static string StripStringFromTerminationCharacters(string stringToStrip)
    {
        // Cut at the earlier of CR and LF. In "a\r\n" that is the CR, which leaves "a".
        int crIndex = stringToStrip.IndexOf(CarriageReturn, StringComparison.Ordinal);
        int lfIndex = stringToStrip.IndexOf(LineFeed, StringComparison.Ordinal);
        int index = (crIndex == -1 || (lfIndex != -1 && lfIndex < crIndex)) ? lfIndex : crIndex;
        if (index == -1)
        {
            return stringToStrip;
        }
        return stringToStrip.Substring(0, index);
    }

    [SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals")]
    public static string StripStringFromTerminationCharacters(ref int offset, string stringToStrip)
    {
        string ret;
        int index = Math.Max(stringToStrip.IndexOf(CarriageReturn, StringComparison.Ordinal), stringToStrip.IndexOf(LineFeed, StringComparison.Ordinal));
        if (index == -1)
        {
            return stringToStrip;
        }

        // Substring's second argument is a length, so the length runs from offset to index.
        ret = stringToStrip.Substring(offset, index - offset);
        offset = index;
        return ret;
    }

    /// <summary>
    /// MD5 encode
    /// </summary>
    /// <param name="str">Input string</param>
    /// <returns>MD5 encoded string</returns>
    public static string ToMD5(string str)
    {
        MD5 ctx = MD5.Create();

        byte[] digest = ctx.ComputeHash(Encoding.Default.GetBytes(str));

        // Each raw digest byte becomes the character of the same value, so no byte is lost;
        // ToMD5Hex gives the hex form.
        return System.Text.Encoding.GetEncoding("iso-8859-1").GetString(digest);
    }

    /// <summary>
    /// MD5 digest of the string as lower-case hex.
    /// </summary>
    public static string ToMD5Hex(string str)
    {
        MD5 ctx = MD5.Create();
        byte[] digest = ctx.ComputeHash(Encoding.Default.GetBytes(str));
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < digest.Length; i++)
        {
            // "x2" writes two lower-case hex digits per byte, so an MD5 digest always gives 32
            // characters.
            sb.Append(digest[i].ToString("x2"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Trim-ming by tokens
    /// </summary>
    /// <param name="inputString">String for being trimmed</param>
    /// <param name="tokens">Tokens each of which is used for trimming</param>
    /// <returns>Trimmed string</returns>
    public static string TrimBy(string inputString, string tokens)
    {
        return inputString.Trim(tokens.ToCharArray());
    }
}

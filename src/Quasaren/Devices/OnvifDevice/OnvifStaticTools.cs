using Quasaren.Common.Base;
using Quasaren.Common.Interfaces.Devices;
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using Quasaren.Net.Onvif;
using System.Text.RegularExpressions;

namespace Quasaren.Devices.OnvifDevice
{
    public static class OnvifStaticTools
    {
        /// <summary>
        /// Non-greedy, so only the first "//host/" part matches; each later "//.../" part matches
        /// as well.
        /// </summary>
        static readonly Regex re = new Regex(@"(//.*?/)", RegexOptions.Compiled);
        public static string ReplaceToQUASARENAddr(this string text, string replaceWith)
        {
            return re.Replace(text, "//" + replaceWith + "/");
        }
    }
}

/*
 * Static helpers that query a device's CGI endpoints over HTTP with network credentials.
 * GetCsvReport builds a count-report query and returns the reply text. GetDatabaseSamling asks for
 * the sampling setting of four VCA database tables and reduces each reply to its digits, with
 * ReplaceNewlines flattening the reply text before it is parsed.
 */
using Quasaren.Common.Net;
using Quasaren.Common.Interfaces.Devices;
using System;
using System.Net;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;

namespace Quasaren.Devices.Welnolio.IPN
{
    public class IPN_CGI_COMM : HttpAPI
    {
        public IPN_CGI_COMM()
        {
        }       

        public static string GetCsvReport(string ipaddr, string from_date, string to_date, string counter_id, string dbsampling, string sorting_order, string value_type, string user, string password, int timeout = 60000, IDevice device = null, Encoding enc = null)
        {         
            string data = null;                  
            {
                // The arguments are inserted without URL encoding, so they must already be valid
                // in a query string; the request timeout is 60000 ms.
                data = SendRequest("http://" + ipaddr + "/cgi-bin/operator/countreport.cgi?reportfmt=csv&from=" + from_date + "&to=" + to_date + "&counter=" + counter_id + "&sampling=" + dbsampling + "&order=" + sorting_order + "&value=" + value_type, new NetworkCredential(user, password), 60000);               
            }
                      
            return data;
        }

        public static string[] GetDatabaseSamling(string ipaddr, string user, string password, int timeout = 1000, IDevice device = null, Encoding enc = null)
        {
            string[] data = new string[4];
            string[] results = new string[4];
                                 
            // Tables Tb0 to Tb3, one request each with a 1000 ms timeout; a failed request leaves
            // null, which ReplaceNewlines turns into an empty string.
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = SendRequest("http://" + ipaddr + "/welnolio-cgi/admin/vca.cgi?action=list&group=VCA.Ch0.Crpt.Db.Tb" + i.ToString() + ".sampling", new NetworkCredential(user, password), 1000);
            }

            if(data != null)
            {
                int i = 0;
                foreach (string d in data)
                {
                    string data_blank_skip = ReplaceNewlines(d, " ");
                    // Keeps the text after the first '=', removes every non-digit, then drops
                    // leading zeros. For example, "...sampling=015" becomes "15", and a value of
                    // "0" becomes "". With no '=', IndexOf gives -1, so the whole string is used.
                    data_blank_skip = Regex.Replace(data_blank_skip.Substring(data_blank_skip.IndexOf('=') + 1), "[^\\d]", "").TrimStart('0');
                    results[i] = data_blank_skip;
                    i++;
                }
            }           

            return results;
        }

        public static string ReplaceNewlines(string blockOfText, string replaceWith)
        {
            if (blockOfText != null)
            {
                // CRLF is replaced first so that each pair yields one replacement rather than two;
                // null input gives an empty string.
                return blockOfText.Replace("\r\n", replaceWith).Replace("\n", replaceWith).Replace("\r", replaceWith);
            }

            return "";
        }
    }
}

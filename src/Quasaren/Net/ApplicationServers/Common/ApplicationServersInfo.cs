/*
 * Builds the server settings directory path by joining the configuration directory from Paths with
 * the ServersConfig folder name.
 */
using Quasaren.Common.Static;
using System.IO;

namespace Quasaren.Net.ApplicationServers.Common
{    public class ApplicationServersInfo
    {
        public const string ConfigDirectoryName = "ServersConfig";
        public static string ConfigDirectoryPath()
        {
            return Path.Combine(Paths.ConfigurationDirectory, ConfigDirectoryName);
        }
    }    
}

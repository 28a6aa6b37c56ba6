/*
 * A single process-wide firewall owns a FirewallConfig, loads it from an XML file at startup, and
 * saves it on shutdown and after each added address. TestIpAddress applies the configured IP mode
 * to a client address, and the config's allow and deny lists do the range lookup. Rule changes are
 * pushed to the Quasaren, RTSP and playback servers. OpenInit should run first so that the stored
 * rules replace the defaults.
 */
using System.IO;
using System.Net;

namespace Quasaren.Net.Firewall;
using Root = global::Quasaren.Common.Root;

using Seldelor.Utilities.Serializers;
using Common.Static;

using Configure;

using Common;
using Common.Interfaces;

public class Firewall : IFirewall, IInit
{
    /// <summary>
    /// Created on first access to Instance; CloseInit clears it, so a later access builds a new
    /// instance with default settings until OpenInit runs again.
    /// </summary>
    private static Firewall instance;

    public static Firewall Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Firewall();
            }

            return instance;
        }
    }

    public static void UpdateFirewallRulesOnServers()
    {
        // Servers that are null are skipped.
        if (Root.QuasarenServer != null)
        {
            Root.QuasarenServer.UpdateFirewallRules();
        }

        if (Root.QuasarenRtspServer != null)
        {
            Root.QuasarenRtspServer.UpdateFirewallRules();
        }

        if (Root.PlayBackServer != null)
        {
            Root.PlayBackServer.UpdateFirewallRules();
        }
    }

    public Firewall()
    {
        // Defaults exist from construction, so checks work even before OpenInit loads the file.
        config = new FirewallConfig();
    }

    private FirewallConfig config;

    public FirewallConfig Config => config;

    bool LoadConfig(string path)
    {
        // A null result from storage falls back to defaults, so config is never left null; the
        // method returns true either way.
        config = Vss.Configuration.Storage.Load<FirewallConfig>(path);
        if (config == null)
        {
            config = new FirewallConfig();
        }

        return true;
    }

    bool SaveConfig(string path)
    {
        if (config == null)
        {
            config = new FirewallConfig();
        }

        return Vss.Configuration.Storage.Save(path, config, SerializationMethod.XML, false, false);
    }

    const string fileName = "FirewallConfigure.xml";

    const string firewallDirectory = "Firewall";

    public virtual string GetConfigFilePath()
    {
        // Resolves to ConfigurationDirectory/Firewall/FirewallConfigure.xml.
        return Path.Combine(Paths.ConfigurationDirectory, firewallDirectory, fileName);
    }

    public bool IsAddresExistInAllowList(IPAddress testAddres)
    {
        return config.IsAddresExistInAllowList(testAddres);
    }

    public bool IsAddresExistInDenyList(IPAddress testAddres)
    {
        return config.IsAddresExistInDenyList(testAddres);
    }

    public bool AddAddressToAllowList(IPAddress addr)
    {
        // A single address is stored as a range whose begin and end are equal, and it is enabled
        // at once.
        var range = new IpRange
        {
            BeginAddress = addr.ToString(),
            EndAddress = addr.ToString(),
            Enabled = true,
            Description = "No description"
        };

        config.AllowIpList.Add(range);
        // The file is saved before the servers are notified; the method always returns true.
        SaveToFile();
        UpdateFirewallRulesOnServers();
        return true;
    }

    public bool AddAddressToDenyList(IPAddress addr)
    {
        var range = new IpRange
        {
            BeginAddress = addr.ToString(),
            EndAddress = addr.ToString(),
            Enabled = true,
            Description = "No description"
        };
        config.DenyIpList.Add(range);

        SaveToFile();
        UpdateFirewallRulesOnServers();
        return true;
    }

    public bool TestIpAddress(IPAddress testAddres)
    {
        if (config == null)
        {
            return false;
        }

        // NoIpFiltring admits everyone, UseAllowList admits only listed addresses, UseDenyList
        // admits all that are not listed, and an unknown mode rejects; disabled ranges never
        // match.
        switch (config.IpFiltring)
        {
            case IpModeFiltring.NoIpFiltring:
                return true;
            case IpModeFiltring.UseAllowList:
                return IsAddresExistInAllowList(testAddres);
            case IpModeFiltring.UseDenyList:
                return !IsAddresExistInDenyList(testAddres);
            default:
                return false;
        }
    }

    public int GetKeepAliveConnection()
    {
       return config.KeepAliveConnection;
    }

    public int GetBreakConnectionAfter()
    {
       return config.BreakConnectionAfter;
    }

    /// <summary>
    /// Reaching the limit already counts as too many: with the default of 300, a count of 300
    /// returns true.
    /// </summary>
    public bool ToMuchConnecion(int count)
    {
        return count >= config.MaxConnections;
    }

    #region  IInit Members

    public string OpenInit(ICmd cmd)
    {
        cmd?.AddText("Firewall init", default, this);
        // Replaces the constructor defaults with the stored rules.
        LoadConfig(GetConfigFilePath());
        return "";
    }

    public void SaveToFile()
    {
        SaveConfig(GetConfigFilePath());
            
    }

    /// <summary>
    /// Функция будет вызвана перед закрытием сервера
    /// </summary>
    /// <param name="cmd"></param>
    /// <returns></returns>
    public string CloseInit(ICmd cmd)
    {
        cmd?.AddText("Firewall clean", default, this);
        // Saves before clearing the singleton so the current rules persist; the next Instance
        // access starts fresh.
        SaveToFile();
        instance = null;
        return "";
    }
    #endregion
}

using System;
using System.Collections.Generic;
using System.Net;
using Quasaren.Common.Interfaces;

namespace Quasaren.Net.Firewall.Configure;

[Serializable]
public class FirewallConfig : IConfigurationSave
{
    /// <summary>
    /// Интервал проверки соединения в секундах
    /// </summary>
    protected int keepAliveConnection = 30;

    /// <summary>
    /// Обрыв соединения по не активности на соединении
    /// </summary>
    protected int breakConnectionAfter = -1;

    /// <summary>
    /// Максимальное число соединений
    /// </summary>
    protected int maxConnections = 300;

    /// <summary>
    /// Максимальное число потоков проигрывания
    /// </summary>
    protected int maxPlaybackConnection = 16;

    /// <summary>
    /// Список доступа по IP адресу
    /// </summary>
    protected List<IpRange> allowIpList;

    /// <summary>
    /// Список запрета доступа по IP адресу
    /// </summary>
    protected List<IpRange> denyIpList;

    /// <summary>
    /// Список времён отсечки
    /// </summary>
    protected List<TimeRange> timeFilterList;

    /// <summary>
    /// Режим фильтрации подключений по IP адресу
    /// </summary>
    protected IpModeFiltring ipFiltring = IpModeFiltring.NoIpFiltring;

    /// <summary>
    /// Режим фильтрации подключений по времени
    /// </summary>
    protected TimeModeFiltring timeFiltring = TimeModeFiltring.NoTimeFiltring;

    /// <summary>
    /// Connection check interval in seconds, default 30.
    /// </summary>
    public int KeepAliveConnection
    {
        get => keepAliveConnection;
        set => keepAliveConnection = value;
    }

    /// <summary>
    /// The default of -1 is kept as stored. How a non-positive value is treated is left to the
    /// servers that read it.
    /// </summary>
    public int BreakConnectionAfter
    {
        get => breakConnectionAfter;
        set => breakConnectionAfter = value;
    }

    /// <summary>
    /// Maximum number of simultaneous active connections
    /// </summary>
    public int MaxConnections
    {
        get => maxConnections;
        set => maxConnections = value;
    }

    /// <summary>
    /// The maximum number of playbacks that can be opened simultaneously
    /// </summary>
    public int MaxPlaybackStreams
    {
        get => maxPlaybackConnection;
        // Values below 1 fall back to 16. For example, setting 0 stores 16.
        set
        {
            maxPlaybackConnection = value;

            if (maxPlaybackConnection < 1)
            {
                maxPlaybackConnection = 16;
            }
        }
    }


    /// <summary>
    /// Never returns null. A null list, for example from a setter or from stored data, is replaced
    /// by an empty list on first read.
    /// </summary>
    public List<IpRange> AllowIpList
    {
        get
        {
            allowIpList ??= new List<IpRange>();
            return allowIpList;
        }
        set => allowIpList = value;
    }

    public List<IpRange> DenyIpList
    {
        get
        {
            denyIpList ??= new List<IpRange>();
            return denyIpList;
        }
        set => denyIpList = value;
    }

    public IpModeFiltring IpFiltring
    {
        get => ipFiltring;
        set => ipFiltring = value;
    }

    public List<TimeRange> TimeFilterList
    {
        get
        {
            timeFilterList ??= new List<TimeRange>();
            return timeFilterList;
        }
        set => timeFilterList = value;
    }

    public TimeModeFiltring TimeFiltring
    {
        get => timeFiltring;
        set => timeFiltring = value;
    }

    /// <summary>
    /// Only enabled ranges count. The first match wins, and an empty list matches nothing.
    /// </summary>
    internal bool IsAddresExistInAllowList(IPAddress testAddres)
    {
        for (int i = 0; i < AllowIpList.Count; i++)
        {
            if (!AllowIpList[i].Enabled)
            {
                continue;
            }

            if (AllowIpList[i].IsAddresExistInRange(testAddres))
            {
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// Same matching rules as the allow list: only enabled ranges count and the first match wins.
    /// </summary>
    internal bool IsAddresExistInDenyList(IPAddress testAddres)
    {
        for (int i = 0; i < DenyIpList.Count; i++)
        {
            if (!DenyIpList[i].Enabled)
            {
                continue;
            }

            if (DenyIpList[i].IsAddresExistInRange(testAddres))
            {
                return true;
            }
        }

        return false;
    }
}

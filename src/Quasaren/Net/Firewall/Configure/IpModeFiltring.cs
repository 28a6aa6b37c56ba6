/*
 * Selects how incoming connections are filtered by IP address.
 */
namespace Quasaren.Net.Firewall.Configure;

using System;
[Serializable]
public enum IpModeFiltring
{
    UseAllowList,
    UseDenyList,
    NoIpFiltring
}

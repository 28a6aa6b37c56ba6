/*
 * Switches the filtering of connections by time of day on or off.
 */
using System;
namespace Quasaren.Net.Firewall.Configure;

[Serializable]
public enum TimeModeFiltring
{
    UseTimeFiltring,
    NoTimeFiltring
}

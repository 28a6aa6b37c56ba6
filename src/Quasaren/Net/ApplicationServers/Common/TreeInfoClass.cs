/*
 * Numbers tree item kinds from 0 to 4, with Null set apart at 100.
 */
namespace Quasaren.Net.ApplicationServers.Common
{
    public enum TreeInfoClass
    {
        PozCamera = 0,
        PozPath,
        PozDescription,
        PozOnOff,
        PozAuthorization,
        Null = 100
    }
}

/*
 * Names a set of positions with consecutive integer values, plus a separate marker value outside
 * that range.
 */
namespace Quasaren.Net.QuasarenRtspServer.ZalriRen.Common
{
    public enum TreeInfoClass
    {
        PozCamera = 0,
        /// <summary>
        /// Members without an explicit value count up from PozCamera's zero, so PozPath is 1 and
        /// PozOther is 9.
        /// </summary>
        PozPath,
        PozDescription,
        PozLastConnection,
        PozActive,
        PozTotal,
        PozOnOff,
        PozVideo,
        PozAudio,
        PozOther,
        /// <summary>
        /// Null is set to 100, outside the 0 to 9 range, so it never equals any position.
        /// </summary>
        Null = 100
    };
}

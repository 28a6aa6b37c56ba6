/*
 * Named integer constants numbered 1 through 10, one fixed position each for path, description,
 * last connection stamp, active and total connection counts, the enable flag for the entry and for
 * each stream kind, and authorization.
 */
namespace Quasaren.Net.QuasarenRtspServer.ZalriRen {
    using System.Windows.Forms;

    public class CommonClass {
        /// <summary>
        /// Numbering starts at 1, so no constant here names position 0; a new entry takes the next
        /// unused number, 11.
        /// </summary>
        public const int IndexPath = 1;
        public const int IndexDescription = 2;
        public const int IndexLastConnectionStamp = 3;
        public const int IndexActiveConnectionCount = 4;
        public const int IndexTotalConnectionCount = 5;
        public const int IndexEnable = 6;
        public const int IndexVideoStreamEnable = 7;
        public const int IndexAudioStreamEnable = 8;
        public const int IndexOtherStreamEnable = 9;
        public const int IndexAuthorization = 10;
    }
}

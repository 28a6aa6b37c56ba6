/*
 * Keeps the LinesBuffer passed to its constructor in a private field.
 */
using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtsp {
    internal class HeaderBuilder {

        private LinesBuffer buffer;

        public HeaderBuilder(ref  LinesBuffer buffer) {
            this.buffer = buffer;
        }
    }
}

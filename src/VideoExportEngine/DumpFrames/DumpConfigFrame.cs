/*
 * Frame that carries an output configuration together with the From–To time range it covers.
 */
using System;

namespace VideoExportEngine.DumpFrames
{
    public class DumpConfigFrame:DumpFrame
    {
        public OutputConfiguration OutputConfiguration { get; set; }
        public DateTime From{ get; set; }
        public DateTime To { get; set; }
    }
}

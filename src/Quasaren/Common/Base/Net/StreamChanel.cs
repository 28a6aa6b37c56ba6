/*
 * Associates a camera with a channel number and remembers whether full frames are wanted and the
 * last fetched frame value. A channel of -1 means none has been assigned yet.
 */
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Common.Base.Net
{
    public class StreamChanel
    {
        private ICamera camera;
        private int chanel = -1;

        public int LastGetFrame = 0;
        private bool getFullFrame = false;

        public StreamChanel()
        {
        }

        public int Chanel { get => chanel; set => chanel = value; }
        public bool GetFullFrame
        {
            get { return getFullFrame; }
            set { getFullFrame = value; }
        }
        public ICamera Camera { get => camera; set => camera = value; }
    }
}

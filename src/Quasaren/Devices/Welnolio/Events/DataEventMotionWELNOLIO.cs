/*
 * Carries the parsed EventFrame of a metadata event alongside a DataEventMotion; reading and
 * writing bytes pass straight to the base, so the frame itself is never serialized by this type.
 */
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Common.Base;

namespace Quasaren.Devices.Welnolio.Events
{
    public class DataEventMotionWELNOLIO : DataEventMotion
    {
        EventFrame welnolio;

        public DataEventMotionWELNOLIO(EventFrame ef)
        {
            this.welnolio = ef;
        }

        public EventFrame Welnolio
        {
            get { return this.welnolio; }
            set { this.welnolio = value; }
        }

        public override ReturnCode FromBinary(byte[] data, int offset = 0)
        {
            return base.FromBinary(data);
        }

        public override byte[] ToArray()
        {
            return base.ToArray();
        }
    }
}

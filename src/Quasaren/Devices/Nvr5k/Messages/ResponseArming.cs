/*
 * Reply to an arming request; it has no fields beyond the return code.
 */
namespace Quasaren.Devices.Nvr5k.Messages
{
    public class ResponseArming : MessageResponse
    {
        public ResponseArming() : base(HeaderType.ArmingPolice) {}
    }
}

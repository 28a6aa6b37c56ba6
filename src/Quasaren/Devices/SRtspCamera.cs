/*
 * Server-side camera used by SRtspDev streams; it adds no behaviour of its own and only forwards
 * owner and id to RtspCamera while carrying the IServerClass marker.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Base.Events.Device;

namespace Quasaren.Devices
{
    [System.Serializable]
    public class SRtspCamera : RtspCamera, IServerClass
	{
    #region public: constructor

	    /// <summary>
	    /// Creates a camera with no owner and id 0.
	    /// </summary>
	    public SRtspCamera() : this(null, 0)
	    {
		}
	    public SRtspCamera(SRtspDev owner, int id) : base(owner, id)
	    {
		}
    	public SRtspCamera(IDeviceIP owner, int id) : base(owner, id)
	    {
	    }
    #endregion
	}
}

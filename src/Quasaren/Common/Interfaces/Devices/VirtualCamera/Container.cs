/*
 * Holds a settable virtual camera list, releases all cameras or those of one camera, forwards
 * objects, and destroys cameras by recorder.
 */
using System.Collections.Generic;



namespace Quasaren.Common.Interfaces.Devices.VirtualCamera
{
    public interface Container
    {
        List<IVirtualCamera> VirtualCameraList { get; set; }
        void ReleaseAllVirtualCamera();
        void ReleaseVirtualCamera(ICamera camera);
        void ForwardToVirtulaCamera(object o);
        void DestroyVirtualCamera(IRecorder irec);
    }
}

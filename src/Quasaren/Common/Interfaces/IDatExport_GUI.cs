/*
 * Hands an export form its camera together with a flag saying whether the camera is remote.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;



namespace Quasaren.Common.Interfaces
{
    public interface IDatExport_GUI
    {
        void SetCamera(ICamera value, bool isRemote);
    }

}

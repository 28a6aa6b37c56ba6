/*
 * Extends IFisheye with settable fisheye parameters, video control, an enable flag and a defaults
 * reset.
 */
using Quasaren.Common.Base.Fisheye;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IFisheyeSource : IFisheye
    {
        FisheyeParameters FisheyeParams { get; set; }

        IVideoParams VideoControl { get; set; }

      
        bool IsFisheyeConfigurationEnabled { get; set; }

        void SetDefaultFisheyeParams();
    }
}

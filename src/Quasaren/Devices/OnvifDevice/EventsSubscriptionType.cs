using System.ComponentModel;

namespace Quasaren.Devices.OnvifDevice
{
    /// <summary>
    /// Values 0 to 4 are subscription kinds; Disabled is set apart at 255.
    /// </summary>
    public enum EventsSubscriptionType
    {
        BaseSubscription = 0,
        PullPoint = 1,
        Metadata = 2,
        Other = 3,
        LongPolling = 4,

        /// <summary>
        /// The Description text "disabled" gives this member a readable name where descriptions are
        /// used.
        /// </summary>
        [Description("disabled")]
        Disabled = 255,

        // The ONVIF driver's spellings; Tcp is the camera's own event port
        Base = BaseSubscription, NotSet = Disabled, Tcp = 5,
        // The TV cameras' spellings: ONVIF pull point, base subscription, the camera's own
        // long polling, and no event reading at all
        Onvif = PullPoint, Default = BaseSubscription, IPOlympus = LongPolling, NoInitialization = Disabled
    }
}

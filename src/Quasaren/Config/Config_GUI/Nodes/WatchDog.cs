/*
 * Tree node bound to an IWatchDog_Engine, with a fixed caption set in the constructor. Watchdog
 * and BaseObject share one field. BaseObject's setter uses a direct cast, so null is accepted but
 * any other non-engine value throws InvalidCastException.
 */
using Quasaren.Common.Interfaces.WatchDog;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class WatchDog : BaseNode
    {
        IWatchDog_Engine watchdog = null;

        public WatchDog()
        {
            Text = "Watch dog";
        }
        public IWatchDog_Engine Watchdog
        {
            get { return watchdog; }
            set { watchdog = value; }
        }
        public override object BaseObject
        {
            get
            {
                return watchdog;
            }
            set
            {
                watchdog = (IWatchDog_Engine)value;
            }
        }
    }
}

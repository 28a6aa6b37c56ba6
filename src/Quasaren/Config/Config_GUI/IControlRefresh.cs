/*
 * Lets a caller ask a control to refresh itself through one method.
 */
namespace Quasaren.Config.Config_GUI
{
    public interface IControlRefresh
    {

        void RefreshControl();
    }
}

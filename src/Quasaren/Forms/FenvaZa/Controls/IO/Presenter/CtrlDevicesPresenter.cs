/*
 * Loads an action configuration's connect flag and device list into a device-selection control,
 * reports whether the user changed them, and writes the flag back on save. Inicialize must run
 * first, because IsChanged and Save both read the configuration it stores.
 */
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.Forms.FenvaZa.Controls.IO.Presenter
{
    public class CtrlDevicesPresenter : CtrlCameraPresenter, ICtrlDevicesPresenter
    {
        public bool FunctionConnect { get; set; }

        protected ActionConfig primaryActionConfig;
        private ActionConfig primarConfig;

        public void Inicialize(ActionConfig Config)
        {
            primarConfig = Config;

            if (Config.ConnectFunction)
            {
                FunctionConnect = true;
            }
            else
            {
                FunctionConnect = false;
            }

            base.Inicialize(Config.DevIdList);
        }

        /// <summary>
        /// Only the connect flag is compared here; any other difference is left to the base
        /// presenter to decide.
        /// </summary>
        public override bool IsChanged()
        {
            if (primarConfig.ConnectFunction != FunctionConnect)
            {
                return true;
            }

            return base.IsChanged();
        }
        
        /// <summary>
        /// Returns true whatever the base Save reports.
        /// </summary>
        public override bool Save()
        {
            base.Save();

            primarConfig.ConnectFunction = FunctionConnect;

            return true;
        }
    }
}

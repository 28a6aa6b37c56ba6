using Quasaren.InputOutputModule.InputOutputEngine;
namespace Quasaren.Forms.FenvaZa.Controls.IO.Presenter
{
    /// <summary>
    /// Presenter for editing devices control display.
    /// </summary>
    public interface ICtrlDevicesPresenter : ICtrlCameraPresenter
    {
        /// <summary>
        /// Loads the presenter from an action configuration instead of a plain camera id list.
        /// </summary>
        void Inicialize(ActionConfig Config);

        bool FunctionConnect { get; set; }
    }
}

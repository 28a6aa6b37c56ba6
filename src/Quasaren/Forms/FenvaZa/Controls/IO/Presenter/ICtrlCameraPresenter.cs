using System.Collections.Generic;
using System.ComponentModel;

namespace Quasaren.Forms.FenvaZa.Controls.IO.Presenter
{
    /// <summary>
    /// Presenter of a camera picker (<see cref="CtrlCameraStream"/>): the list of picked camera
    /// ids being edited, and the list it is saved back to. PropertyChanged tells the view to mark
    /// its rows again.
    /// </summary>
    public interface ICtrlCameraPresenter : INotifyPropertyChanged
    {
        void Inicialize(List<int> cameraIdList);

        /// <summary>
        /// Adds (add true) or removes a camera; false when the camera may not be added.
        /// </summary>
        bool AddRemoveCameraFromList(int cameraId, bool add);

        void AddAllCamera(List<int> cameraIdList);

        void RemoveAllCameras();

        bool ContainsCamera(int cameraId);

        bool IsChanged();

        bool Save();
    }
}

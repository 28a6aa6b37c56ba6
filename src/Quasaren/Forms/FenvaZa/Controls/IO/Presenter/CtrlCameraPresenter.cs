using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Quasaren.Forms.FenvaZa.Controls.IO.Presenter
{
    /// <summary>
    /// Keeps the picked camera ids apart from the caller's list until Save, which writes them
    /// back into that same list object.
    /// </summary>
    public class CtrlCameraPresenter : ICtrlCameraPresenter
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The caller's list, given to Inicialize.
        /// </summary>
        protected List<int> primaryCameraIdList;

        /// <summary>
        /// The picked cameras being edited.
        /// </summary>
        protected List<int> cameraIdList = new List<int>();

        private Func<int, bool> validateFunction;

        public void Inicialize(List<int> cameraIdList)
        {
            primaryCameraIdList = cameraIdList;
            this.cameraIdList = cameraIdList == null ? new List<int>() : new List<int>(cameraIdList);
            OnPropertyChanged("CameraIdList");
        }

        /// <summary>
        /// A camera is added only when the function accepts it; limit is the number of cameras the
        /// function allows, which it checks itself.
        /// </summary>
        public void SetValidateFunction(Func<int, bool> validate, int limit)
        {
            validateFunction = validate;
        }

        public bool AddRemoveCameraFromList(int cameraId, bool add)
        {
            if (add)
            {
                if (cameraIdList.Contains(cameraId))
                    return true;
                if (validateFunction != null && !validateFunction(cameraId))
                    return false;
                cameraIdList.Add(cameraId);
            }
            else
                cameraIdList.Remove(cameraId);
            return true;
        }

        /// <summary>
        /// Adds every camera of the list that the validate function accepts.
        /// </summary>
        public void AddAllCamera(List<int> cameraIdList)
        {
            foreach (int cameraId in cameraIdList)
                AddRemoveCameraFromList(cameraId, true);
            OnPropertyChanged("CameraIdList");
        }

        public void RemoveAllCameras()
        {
            cameraIdList.Clear();
            OnPropertyChanged("CameraIdList");
        }

        public bool ContainsCamera(int cameraId)
        {
            return cameraIdList.Contains(cameraId);
        }

        /// <summary>
        /// The picked cameras differ from the caller's list (order does not count).
        /// </summary>
        public virtual bool IsChanged()
        {
            List<int> primary = primaryCameraIdList ?? new List<int>();
            return primary.Count != cameraIdList.Count || cameraIdList.Except(primary).Any();
        }

        public virtual bool Save()
        {
            if (primaryCameraIdList == null)
                return false;
            primaryCameraIdList.Clear();
            primaryCameraIdList.AddRange(cameraIdList);
            return true;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

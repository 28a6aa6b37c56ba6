/*
 * Describes one queued AVI export for a camera: time range, stream options, target folder, size
 * limit and state. XmlSerializer writes only public read/write members, so the private camera
 * reference is dropped while CamId and the property values are kept. Camera then finds the camera
 * again by id among the root's devices. Progress and error text come from whichever engine object
 * is attached, local AviExport2 or remote ExportDataResponse.
 */
using System;


using Quasaren.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Globalizator;
using Quasaren.Common.Static;
using DorteZa.Command;
using Quasaren.AVIExport.AviExport_Engine;
using System.Xml.Serialization;

namespace Quasaren.AVIExport
{
    using Root = global::Quasaren.Common.Root;
    public class ExportTask
    {
        public enum ExportState
        {
            NotStarted,
            Progress,
            Success,
            Error,
            Cancel
        }



        /// <summary>
        /// These engine objects are excluded from XML. GetStateDesc reads progress and messages
        /// from them.
        /// </summary>
        [XmlIgnore]
        public AviExport2 avi = null;
        [XmlIgnore]
        public ExportDataResponse remoteExport = null;
        private ICamera camera;
        /// <summary>
        /// Public so it is serialized and can restore the camera link. A value of -1 means no
        /// camera.
        /// </summary>
        public int CamId;
        private DateTime timeStart, timeEnd;
        private AviExport2.ExportStreamType audioVideoOptions;

        private string folder;
        private int maxFileSize;
        private ExportState state;

        /// <summary>
        /// Reads cam.QuasarenId, so cam must not be null.
        /// </summary>
        public ExportTask(ICamera cam)
        {
            camera = cam;
            CamId = cam.QuasarenId;
        }

        private ExportTask()
        {

        }


        /// <summary>
        /// Returns the first channel whose QuasarenId matches. Returns null for -1 or when nothing
        /// matches.
        /// </summary>
        private ICamera FindaICameraById(int Id)
        {
            if (Id != -1)
            {

                foreach (IDevice dev in Root.BaseQuasarenRoot.Devices.Devices)
                {
                    foreach (ICamera cam in dev.Channels)
                    {
                        if (cam.QuasarenId == Id)
                            return cam;
                    }
                }
            }

            return null;
        }


        public ICamera Camera
        {
            get
            {
                // The constructor's reference wins. Only a task without one, such as one read back
                // from XML, falls back to the id search, and that search runs again on every read
                // because its result is not stored.
                if (camera != null) return camera;
                return FindaICameraById(CamId);
            }
        }
        public DateTime TimeStart
        {
            get
            {
                return timeStart;
            }
            set
            {
                timeStart = value;
            }
        }
        public DateTime TimeEnd
        {
            get
            {
                return timeEnd;
            }
            set
            {
                timeEnd = value;
            }
        }
        public AviExport2.ExportStreamType AudioVideoOptions
        {
            get
            {
                return audioVideoOptions;
            }
            set
            {
                audioVideoOptions = value;
            }
        }
        public string Folder
        {
            get
            {
                return folder;
            }
            set
            {
                folder = value;
            }
        }
        public int MaxFileSize
        {
            get
            {
                return maxFileSize;
            }
            set
            {
                maxFileSize = value;
            }
        }
        public ExportState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }


        
        /// <summary>
        /// In progress, a local Procent of 42.7 shows "42 %" because the cast truncates, and with
        /// no engine attached the buffering text is shown. An error shows the local message first,
        /// then the remote message, then the remote state name. An error with no usable source, and
        /// Cancel, fall through to the enum name.
        /// </summary>
        public string GetStateDesc()
        {
            switch (State)
            {
                case ExportState.NotStarted:
                    return StaticTexts.text_InQueue;

                case ExportState.Progress:
                    if (avi != null)
                        return ((int)avi.Procent).ToString() + " %";
                    else if (remoteExport != null)
                        return remoteExport.Progress.ToString() + " %";
                    else
                        return StaticTexts.text_Buffering;

                case ExportState.Success:
                    return StaticTexts.text_OK;

                case ExportState.Error:
                    if (avi != null && !string.IsNullOrEmpty(avi.Message))
                        return avi.Message;
                    else if (remoteExport != null)
                    {
                        if (!string.IsNullOrEmpty(remoteExport.Message))
                            return remoteExport.Message;
                        return remoteExport.State.ToString();
                    }
                    break;

            }

            return State.ToString(); ;
        }

        public bool Start()
        {
            return true;
        }

        /// <summary>
        /// A span of ninety minutes formats as "01:30:00". The camera field is formatted directly,
        /// so a task read back from XML prints an empty camera part.
        /// </summary>
        public override string ToString()
        {
            string time;
            time = (timeEnd - timeStart).ToString("c");
            return string.Format("{0}, {1} + {2}", camera, timeStart.ToString("yyyy-MM-dd HH:mm:ss"), time);

        }



    }
}

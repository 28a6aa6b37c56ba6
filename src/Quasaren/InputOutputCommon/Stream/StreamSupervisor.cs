/*
 * Watches whether every camera in its list is Live and turns changes in that state into
 * per-scenario triggers. Each IsOn read polls the cameras and records the result in a State. Only
 * when the result differs from the previous read does it latch the conditions whose target matches
 * AllStreamsRuning or NotAllStreamsRunning and write a log line. It then reports On once for the
 * engine's current scenario and clears that scenario's latches. Setting Name raises
 * PropertyChanged for bindings.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.InputOutput;
using static Quasaren.Common.Root;
using Quasaren.InputOutputCommon.General;
using Quasaren.Vss;
using static Quasaren.Vss.Configuration;
using Quasaren.Vss.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Quasaren.InputOutputCommon.Stream
{
    [Serializable]
    public class StreamSupervisor : QuasarenObject,
       IStreamListIOElement,
       IInput_StreamSupervisor, INotifyPropertyChanged
    {

        List<int> cameraIdList = new List<int>();

        /// <summary>
        /// Has no NonSerialized mark, unlike serverIp and myState, so the conditions are serialized
        /// with the supervisor.
        /// </summary>
        StreamSupervisorConditions condition = new StreamSupervisorConditions();

        [NonSerialized]
        string serverIp = "";

        /// <summary>
        /// Not stored; MyState creates a fresh State when this is null, which restarts change
        /// detection from false.
        /// </summary>
        [NonSerialized]
        private State myState;

        /// <summary>
        /// Keeps event subscribers out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #region IStreamListIOElement

        public StreamSupervisor() :
           base()
        {
            // Goes through the Name setter below, so PropertyChanged is raised, although no
            // handler can be attached yet.
            Name = "default";
        }

        [Obsolete("Korzysta ze zmiennej globalnej powiązanej z inną klasą")]
        public int GetScenarioID_FromPosssEngine
        {
            get
            {
                return Quasaren.Common.Root.PosssEngine.GetScenario();
            }
        }

        public List<int> CameraIdList
        {
            get
            {
                if (cameraIdList == null)
                    cameraIdList = new List<int>();

                return cameraIdList;
            }
            set
            {
                cameraIdList = value;
            }
        }

        public StreamSupervisorConditions Condition
        {
            get
            {
                if (condition == null)
                {
                    condition = new StreamSupervisorConditions();
                }
                return condition;
            }
            set
            {
                condition = value;
            }
        }

        public string ServerIp
        {
            get
            {
                if (serverIp == null)
                    serverIp = "";

                return serverIp;
            }
            set
            {
                this.serverIp = value;
            }
        }

        #endregion IStreamListIOElement

        /// <summary>
        /// Returns the same value as QuasarenId, which StreamSupervisors uses to match items.
        /// </summary>
        public int Id
        {
            get
            {
                return QuasarenId;
            }
        }

        public InputOutputState IsOn
        {
            get
            {
                //evalate object from last state
                MyState.Current = StreamSupervisorStateUpdater();

                var Value = (MyState.Current) ? StreamSupervisorOperationType.AllStreamsRuning : StreamSupervisorOperationType.NotAllStreamsRunning;
                // Conditions fire only on a change. Example: a fresh supervisor starts with last
                // false, so a first read with all cameras Live triggers AllStreamsRuning. A first
                // read with one camera down changes nothing, and NotAllStreamsRunning does not
                // fire.
                if (MyState.WasChanged == true)
                {
                    Condition.UpdateState(Value);
                    Log(Name + OperationTypeTranslator.GetString_StreamSupervisorOperationType(Value));
                }

                // Only a condition whose target matches the present state is reported.
                if (Condition.GetIsOn(GetScenarioID_FromPosssEngine, Value) == InputOutputState.On)
                {
                    // Clears every latch of the scenario, so the next read returns Off unless
                    // another change triggers one.
                    Condition.SetIsOn(GetScenarioID_FromPosssEngine, InputOutputState.Off);
                    return InputOutputState.On;
                }
                else
                    return InputOutputState.Off;
            }
        }

        [Browsable(true), Category("General")]
        public virtual string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                OnPropertyChanged("Name");
            }
        }

        public DateTime LastOnStamp
        {
            get
            {
                return Condition.LastOnStamp(GetScenarioID_FromPosssEngine);
            }
        }

        public string NameElement
        {
            get
            {
                return Name;
            }
        }

        public string DescriptionElement
        {
            get
            {
                return Name;
            }
        }

        //---------------------------------------

        private State MyState
        {
            get
            {
                if (myState == null)
                    myState = new State();

                return myState;
            }
            set
            {
                myState = value;
            }
        }

        /// <summary>
        /// Copies only Name, QuasarenId and the camera ids, which go into the clone's own list;
        /// conditions, ServerIp and state start fresh.
        /// </summary>
        public object Clone()
        {
            var tmpList = new StreamSupervisor()
            {
                Name = Name,
                QuasarenId = this.QuasarenId
            };

            List<int> cameraIdListToCopy = this.CameraIdList;

            cameraIdListToCopy.ForEach((x) => tmpList.CameraIdList.Add(x));

            return tmpList;
        }

        public override string ToString()
        {
            return Name;
        }

        protected virtual void Log(string Text)
        {
            Quasaren.Common.Root.LogApplication(Text, Priority.Low, Quasaren.Common.Enums.LogSystem.LogType.StreamSupervisor);
        }

        /// <summary>
        /// Camera ids that Devices cannot find are skipped and count as running, so an empty or
        /// wholly unknown list reads as all running; the loop stops at the first camera that is not
        /// Live.
        /// </summary>
        bool StreamSupervisorStateUpdater()
        {
            bool AllStreamsRuning = true;

            foreach (int camId in CameraIdList)
            {
                ICamera c = BaseQuasarenRoot.Devices.GetCameraById(camId);
                if (c != null)
                    if (!(c.State == ECameraState.Live))
                    {
                        AllStreamsRuning = false;
                        break;
                    }
            }
            return AllStreamsRuning;
        }

        //******************************************
        // Interface INotifyPropertyChanged
        void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        public override string CloseInit(ICmd cmd)
        {
            return "close init";
        }

        public override string OpenInit(ICmd cmd)
        {
            return "open init";
        }
    }
}

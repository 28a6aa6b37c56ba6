using Seldelor.Utilities.Serializers;
using Quasaren.Common.Base.Counters;
using Quasaren.Common.Base.Net;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using static Quasaren.Vss.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.InputOutputCommon.Counters
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Process-wide set of action counters (Root.CountersEngine), persisted under FileName and
    /// reached through Instance. Scenario actions change the counters; every change is shown on
    /// the counters' cameras and, while the Quasaren server's settings send counters to clients
    /// (ACountersSend), sent to the clients of the Quasaren server. A client keeps the
    /// counters of its servers beside its own, marked with the server's ip.
    /// </summary>
    [Serializable]
    public class ActionCountersEngine : IActionCountersEngine, IConfigurationSave
    {
        private static string FileName = "ACounters";

        private static object syncRoot = new Object();
        private static volatile ActionCountersEngine singleton;

        ActionCounters counters = new ActionCounters();

        [NonSerialized]
        IActionCounterDisplayEngine displayEngine;

        #region Publick
        /// <summary>
        /// Double-checked lock, as in StreamSupervisorsEngine: only one thread runs Load.
        /// </summary>
        public static ActionCountersEngine Instance
        {
            get
            {
                if (singleton == null)
                {
                    lock (syncRoot)
                    {
                        if (singleton == null)
                            singleton = Load();
                    }
                }
                return singleton;
            }
        }

        public ActionCountersEngine()
        { }

        public ActionCounters Counters
        {
            get
            {
                return counters;
            }
            set
            {
                counters = value;
            }
        }
        #endregion Publick

        #region Load, Save
        public void Save()
        {
            Save(this);
        }

        static ActionCountersEngine Load()
        {
            ActionCountersEngine ob;
            Storage.Load<ActionCountersEngine>(FileName, out ob);
            // Nothing read (first start or a broken file): an empty engine is written at once.
            if (ob == null)
            {
                ob = new ActionCountersEngine();
                Save(ob);
            }
            return ob;
        }

        static void Save(ActionCountersEngine ob)
        {
            Storage.Save(FileName, ob, SerializationMethod.DataContractXmlSerializer);
        }
        #endregion Load, Save

        /// <summary>
        /// The editor's list replaces the local counters (values of kept counters stay). Saved,
        /// sent to the clients and shown again.
        /// </summary>
        public void RebuiltList(List<ActionCounter> newList)
        {
            Counters.UpdateList(newList);
            Save();
            AnswerForListReqest();
            DisplayOnServer_AllCounters();
        }

        #region IActionCountersEngine
        /// <summary>
        /// Manual change from the counter control. False when no counter has the Id.
        /// </summary>
        public bool SetCounterValue(int Id, int value)
        {
            if (!Counters.SetCounterValue(Id, value))
                return false;

            CounterChanged(Counters.List.First(c => c.Id == Id));
            return true;
        }

        /// <summary>
        /// A scenario action on counter counterId. Sum adds the value (from the action or from the
        /// trigger data) to the counter; the other operations are the counter's own.
        /// </summary>
        public void CounterExecute(int counterId, ActionCounterOutputOperationType actionCounterOutputOperationType, int optionalParameter)
        {
            ActionCounter counter = Counters.List.FirstOrDefault(c => c.Id == counterId);
            if (counter == null)
                return;

            if (actionCounterOutputOperationType == ActionCounterOutputOperationType.Sum)
                counter.ExecuteSelectedAction(ActionCounterOutputOperationType.SetValue, counter.CounterValue + optionalParameter);
            else
                counter.ExecuteSelectedAction(actionCounterOutputOperationType, optionalParameter);

            CounterChanged(counter);
        }

        public void ConnectToDisplayEngine(IActionCounterDisplayEngine DisplayEngine)
        {
            displayEngine = DisplayEngine;
        }

        /// <summary>
        /// Shows every local counter on its cameras.
        /// </summary>
        public void DisplayOnServer_AllCounters()
        {
            foreach (var counter in LocalCounters())
                displayEngine?.DisplayCounters(counter.CameraIdList, counter.CounterValueWithDescription, IdentificationMark(counter));
        }

        /// <summary>
        /// Shows the loaded counters. They work as they were read, with the scenarios' conditions
        /// read with them (a copy would drop those).
        /// </summary>
        public void StartActionCountersList()
        {
            DisplayOnServer_AllCounters();
        }
        #endregion IActionCountersEngine

        #region IServerClientCommunication
        /// <summary>
        /// Sends the local counters to the clients of the Quasaren server, while its settings send
        /// counters to clients.
        /// </summary>
        public void AnswerForListReqest()
        {
            CountersServer?.SendActionCountersListUpdate(LocalCounters().Select(c => c.CreateWorkingOrClientCopy()).ToList());
        }

        /// <summary>
        /// A server's counter changed: its copy here takes the value and is shown.
        /// </summary>
        public void ResiveValueFromServer(object o, string ip)
        {
            var received = o as ActionCounter;
            if (received == null)
                return;

            ActionCounter counter = Counters.List.FirstOrDefault(c => c.Id == received.Id && c.ServerIp == ip);
            if (counter == null)
                return;

            counter.SetValueWithoutLog(received.CounterValue);
            displayEngine?.DisplayCounterValueFromServer(counter.CameraIdList, counter.CounterValueWithDescription, IdentificationMark(counter));
        }

        /// <summary>
        /// A server's counter list: its counters here are added, updated or dropped to match.
        /// </summary>
        public void ResiveListFromServer(object o, string ip)
        {
            var received = o as List<ActionCounter>;
            if (received == null)
                return;

            var fromServer = Counters.List.Where(c => c.ServerIp == ip).ToList();
            var others = Counters.List.Where(c => c.ServerIp != ip).ToList();
            var serverCounters = new ActionCounters { List = fromServer };
            serverCounters.UpdateList(received, ip);
            others.AddRange(serverCounters.List);
            Counters.List = others;
        }
        #endregion IServerClientCommunication

        void CounterChanged(ActionCounter counter)
        {
            displayEngine?.DisplayCounters(counter.CameraIdList, counter.CounterValueWithDescription, IdentificationMark(counter));
            CountersServer?.SendActionCountersValueUpdate(counter.CreateWorkingOrClientCopy());
        }

        /// <summary>The Quasaren server while its settings send counters to clients (ACountersSend); otherwise null.</summary>
        static IQuasarenSerwer CountersServer => (Quasaren.Common.Root.QuasarenServer?.Configure as IQuasarenAditionalServerConfigure)?.ACountersSend == true ? Quasaren.Common.Root.QuasarenServer : null;

        IEnumerable<ActionCounter> LocalCounters()
        {
            return Counters.List.Where(c => c.ServerIp == "");
        }

        /// <summary>
        /// Tells the display which line belongs to which counter.
        /// </summary>
        static string IdentificationMark(ActionCounter counter)
        {
            return "ActionCounter" + counter.Id;
        }
    }
}

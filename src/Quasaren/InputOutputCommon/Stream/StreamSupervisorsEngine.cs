/*
 * Keeps one StreamSupervisorsEngine per process, read lazily from the "SSupervisor" storage entry
 * on the first access to Instance. When loading yields nothing, a fresh engine is built and
 * written back at once. RebuiltList merges a local list into the stored supervisors and saves
 * straight after. Save records the time of the last write.
 */
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput.IO;
using static Quasaren.Vss.Configuration;
using System;
using System.Collections.Generic;

namespace Quasaren.InputOutputCommon.Stream
{
    [Serializable]
    public class StreamSupervisorsEngine : IStreamSupervisorsEngine, IConfigurationSave
    {
        private static string FileName = "SSupervisor";

        private static object syncRoot = new Object();
        /// <summary>
        /// Marked volatile and checked a second time under the lock, so only one thread runs Load
        /// and other threads see the finished object.
        /// </summary>
        private static volatile StreamSupervisorsEngine singleton;

        [NonSerialized]
        DateTime lastSave;

        StreamSupervisors supervisors = new StreamSupervisors();

        #region Publick
        public static StreamSupervisorsEngine Instance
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

        public StreamSupervisorsEngine()
        { }

        public StreamSupervisors Supervisors
        {
            get
            {
                return supervisors;
            }
            set
            {
                supervisors = value;
            }
        }

        DateTime LastSave
        {
            get
            {
                return lastSave;
            }
            set
            {
                lastSave = value;
            }
        }
        #endregion Publick

        #region Save
        public void Save()
        {
            Save(this);
            LastSave = DateTime.Now;
        }
        #endregion Save

        #region Load, Save
        static StreamSupervisorsEngine Load()
        {
            StreamSupervisorsEngine ob;
            // A null result covers both a failed read and a first run with no stored entry.
            Storage.Load<StreamSupervisorsEngine>(FileName, out ob);
            if (ob == null)
            {
                //problem z odczytem / pierwsze uruchomienie programu
                ob = new StreamSupervisorsEngine();
                Save(ob);
            }
            return ob;
        }

        static void Save(StreamSupervisorsEngine ob)
        {
            // Static fields, such as the singleton and the lock, are not serialized; the
            // supervisors field is.
            Storage.Save(FileName, ob, SerializationMethod.DataContractXmlSerializer);
        }
        #endregion Load, Save

        public void RebuiltList(List<StreamSupervisor> newList)
        {
            // No ip is passed, so this is a local sync, in which only supervisors with an empty
            // ServerIp can be removed.
            supervisors.UpdateList(newList);
            this.Save();
        }

    }
}

/*
 * Owns the InputOutputRelation that holds all scenarios, saves and loads it through Storage, and
 * drives it from a background thread. OpenInit loads the saved relation and counts ShowPTZ actions
 * into AlvoLor.WindowsToOpen. StartThread runs Work, which wakes every 100 ms and calls
 * ProcessInputs whenever Time.IsTimeout reports that the analysis period has passed since the last
 * run. CloseInit saves the relation and then stops the thread, and the isWorking flag is the state
 * shared between the caller and the loop.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutputEngine;
using static Quasaren.Vss.Configuration;
using Quasaren.Vss.Enums;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    using Root = global::Quasaren.Common.Root;
    public class InputOutputEngine : Quasaren.Common.Interfaces.InputOutput.Engine.IInputOutputEngine, Quasaren.Common.Interfaces.IInit
    {
        float signalAnalysisPeriod = 1.0f;

        InputOutputRelation ior = new InputOutputRelation();

        /// <summary>
        /// The getter replaces a zero period with 1.0 and stores it. Work reads the field directly,
        /// so the replacement applies there only after this getter has been read.
        /// </summary>
        public float SignalAnalysisPeriod
        {
            get
            {
                if (signalAnalysisPeriod == 0)
                    signalAnalysisPeriod = 1.0f;
                return signalAnalysisPeriod;
            }
            set => signalAnalysisPeriod = value;
        }
        public InputOutputRelation Ior { get => ior; set => ior = value; }

        [NonSerialized]
        private Thread thr;

        [NonSerialized]
        private const string saveFileName = "IOManagement.xml";

        public void SaveToFile()
        {
            // Saved by name, as OpenInit loads it: the storage puts it in its configuration directory.
            if (ior != null)
            {
                Storage.Save(saveFileName, Ior, Seldelor.Utilities.Serializers.SerializationMethod.Xml);
            }
        }

        private string GetFilePath()
        {
            return Path.Combine(Paths.ConfigurationDirectory, saveFileName);
        }

        /// <summary>
        /// The flag is set before the thread starts so that the loop does not exit at once. Each
        /// call creates a new thread.
        /// </summary>
        public void StartThread()
        {
            isWorking = true;
            ThreadStart threadStart = new ThreadStart(Work);
            thr = new Thread(threadStart);
            thr.Name = "EventHandler Thread";
            thr.IsBackground = true; //stop with main thread
            thr.Start();
        }
        public void StopThread()
        {
            // The loop sees the cleared flag after at most its current iteration and one 100 ms
            // sleep. Join waits up to 1000 ms.
            isWorking = false;
            if (thr.Join(1000))
                thr.Interrupt();
        }

        public bool isWorking = false;

        /// <summary>
        /// Loads the saved configuration by file name from the storage's configuration directory,
        /// where SaveToFile writes it. When loading fails, the default configuration is kept.
        /// WindowsToOpen is set to the number of ShowPTZ actions across all scenarios.
        /// </summary>
        public string OpenInit(Quasaren.Common.Interfaces.ICmd cmd)
        {
            InputOutputRelation serializedIor;
            // When loading fails, ior and WindowsToOpen are left unchanged.
            if (Storage.Load(saveFileName, out serializedIor))
            {
                ior = serializedIor;
                // The counter is reset before counting so that a reload does not add to the
                // previous total. For example, two scenarios with one ShowPTZ action each give 2.
                Quasaren.OutputManagement.AlvoLor.AlvoLor.WindowsToOpen = 0;
                foreach (InputBlock inputBlock in ior.InputEngine.ScenarioList)
                {
                    if (inputBlock.OutputActions?.OutputActionList != null)
                    {
                        foreach (Quasaren.InputOutputModule.InputOutputEngine.Interfaces.IOutputAction action in inputBlock.OutputActions.OutputActionList)
                        {
                            if (action.OutAction == Common.Enums.InputOutput.QUASARENEventOutput.ShowPTZ)
                                Quasaren.OutputManagement.AlvoLor.AlvoLor.WindowsToOpen++;
                        }
                    }
                }
            }
            return "";
        }

        public string CloseInit(Quasaren.Common.Interfaces.ICmd cmd)
        {
            SaveToFile();
            try
            {
                // Exceptions from stopping the thread are swallowed, so CloseInit returns after
                // saving whatever happens.
                if (thr != null)
                    StopThread();
            }
            catch { }
            return "";
        }

        void Work()
        {
            // deltaT starts at the thread's start time, so the first ProcessInputs call comes only
            // after one full period.
            DateTime deltaT = DateTime.Now;

            while (isWorking)
            {
                try
                {
                    DateTime now = Date.ClipToMillisecond(DateTime.Now);
                    if (Time.IsTimeout(signalAnalysisPeriod, deltaT, now))
                    {
                        // deltaT is advanced before ProcessInputs runs, so a failing pass is
                        // retried only at the next period.
                        deltaT = now;
                        if (ior != null) ior.ProcessInputs();
                    }
                    Thread.Sleep(100);
                }
                catch (Exception ex)
                {
                    // Exceptions are logged, and the loop keeps running.
                    Root.LogSystemObject.AddLogException("InputOutputEngine: function " + ex.TargetSite?.ToString() + "\n" + ex.ToString());
                }
            }
        }

    }
}

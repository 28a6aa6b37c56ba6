using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.Forms;
using Quasaren.Forms.FenvaZa;
using Quasaren.InputOutputCommon.Counters;
using Quasaren.InputOutputCommon.Stream;
using Quasaren.InputOutputModule.InputOutput_GUI.Controls;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Elements;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.InputOutput
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// Scenarios of the started program on the sources the editor offers beside the
    /// devices and the root: the action counters, the stream supervisors, the sleeper, a camera's
    /// thermal analytics; and their counter and video window actions. Each scenario made here
    /// adds to the counter "Fired".
    /// </summary>
    [Collection("Root")]
    public class ScenarioInputsTests
    {
        class Camera : CameraChannel
        {
            public Camera(IDevice device) : base(device, 1) { }
            protected override ReturnCode FillBuffer() { return ReturnCode.Ok; }
        }

        static bool WaitFor(System.Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 10000)
                Application.DoEvents();
            return condition();
        }

        static ActionCounter Counter(string name)
        {
            return ((ActionCountersEngine)Root.CountersEngine).Counters.List.Single(c => c.Name == name);
        }

        /// <summary>
        /// A scenario as the editor makes it: the source's signal (CtrlInputOutput.CreateInputSignal)
        /// and a counter action adding to "Fired".
        /// </summary>
        static InputsSignal Scenario(IQuasarenObject source, int add, out InputBlock scenario)
        {
            scenario = ((InputOutputEngine)Root.InputOutputEngine).Ior.InputEngine.CreateScenario();
            CtrlInputOutput.CreateInputSignal(scenario, source);
            OutputAction action = new OutputAction(QUASARENEventOutput.ExecuteBinaryAnalyticCounterOperationWithOptionalValue, 0);
            action.Config.CounterConfig = new ActionConfig.ActionCounterConfig { CounterId = Counter("Fired").Id, OperationType = ActionCounterOutputOperationType.Sum, OptionalParameter = add };
            scenario.OutputBlock.Add(action);
            return scenario.InputActionList.Single();
        }

        /// <summary>
        /// Opens the program in the folder as a new process does (the counters, the supervisors and
        /// the sleeper read from its configuration), runs the test and closes it, which saves it.
        /// </summary>
        static void Started(string folder, System.Action<SQuasarenRoot> test)
        {
            NewProcess();
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                test(root);
            }
            finally
            {
                Program.Close(root, cmd);
            }
        }

        static void NewProcess()
        {
            typeof(ActionCountersEngine).GetField("singleton", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(StreamSupervisorsEngine).GetField("singleton", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Sleeper.Instance = null;
        }

        /// <summary>
        /// The program with the counters "Fired" and "Entries" made in their editor; the scenarios
        /// made by make are run by the program started again.
        /// </summary>
        static void AfterARestart(System.Action<InputOutputRelation> make, System.Action<SQuasarenRoot> run)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                Started(folder, root =>
                {
                    ((ActionCountersEngine)Root.CountersEngine).RebuiltList(new List<ActionCounter> { new ActionCounter { Name = "Fired" }, new ActionCounter { Name = "Entries" } });
                    make(((InputOutputEngine)Root.InputOutputEngine).Ior);
                });
                Started(folder, root =>
                {
                    // Idle, nothing fires.
                    Thread.Sleep(2500);
                    Assert.Equal(0, Counter("Fired").CounterValue);
                    run(root);
                });
            }
            finally
            {
                NewProcess();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>The program started in a folder of its own, with the counter "Fired".</summary>
        static void Started(System.Action<SQuasarenRoot> test)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                Started(folder, root =>
                {
                    ((ActionCountersEngine)Root.CountersEngine).RebuiltList(new List<ActionCounter> { new ActionCounter { Name = "Fired" } });
                    test(root);
                });
            }
            finally
            {
                NewProcess();
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        /// <summary>A camera in the root's devices, shown to root's group.</summary>
        static Camera AddCamera(SQuasarenRoot root)
        {
            PlayerDevice device = new PlayerDevice { Visible = true };
            Camera camera = new Camera(device) { Visible = true };
            device.Cameras.Add(camera);
            Assert.True(root.Devices.Add(device, -1, false));
            DevicesSaver granted = root.UserManager.GetUser(new Login("root", "pass", true)).OwnerGroup.DevicesSaver;
            granted.AddDevice(device.QuasarenId);
            granted.AddElement(device.QuasarenId, camera.QuasarenId);
            return camera;
        }

        /// <summary>A scenario on a failed login (the root's login error input).</summary>
        static InputBlock OnFailedLogin(SQuasarenRoot root, int add)
        {
            Scenario(root, add, out InputBlock scenario).KeyList.Values.OfType<MaskElementInputLoginError>().Single().Enabled = true;
            return scenario;
        }

        [Fact]
        public void ScenariosOnACounterAndOnAStreamSupervisorFireAfterARestart()
        {
            AfterARestart(ior =>
            {
                // "Entries" reaching 3 adds 1, the supervisor's cameras lost add 10: the conditions
                // as the editor's dialogs save them for the scenario.
                ActionCounter entries = Counter("Entries");
                Scenario(ior.CountersNodeEngine, 1, out InputBlock onCounter).KeyList.Values.OfType<MaskElementInputActionCounter>().Single(m => m.Id == entries.Id).Enabled = true;
                entries.Condition.List.Add(new ActionCounterCondition(onCounter.BlockId) { ConditionValue = 3 });
                Root.CountersEngine.Save();

                ((StreamSupervisorsEngine)Root.SupervisorsEngine).RebuiltList(new List<StreamSupervisor> { new StreamSupervisor { Name = "Gate" } });
                StreamSupervisor gate = ((StreamSupervisorsEngine)Root.SupervisorsEngine).Supervisors.List.Single();
                Scenario(ior.StreamSupervisorsNEngine, 10, out InputBlock onGate).KeyList.Values.OfType<MaskElementInputStreamSupervisor>().Single().Enabled = true;
                gate.Condition.List.Add(new StreamSupervisorCondition(onGate.BlockId) { ConditionValue = StreamSupervisorOperationType.Lost });
                Root.SupervisorsEngine.Save();
            }, root =>
            {
                Assert.True(Root.CountersEngine.SetCounterValue(Counter("Entries").Id, 3));
                Assert.True(WaitFor(() => Counter("Fired").CounterValue == 1));

                // The gate's camera, not playing.
                PlayerDevice device = new PlayerDevice();
                Camera camera = new Camera(device);
                device.Cameras.Add(camera);
                root.Devices.Add(device);
                ((StreamSupervisorsEngine)Root.SupervisorsEngine).Supervisors.List.Single().CameraIdList = new List<int> { camera.QuasarenId };
                Assert.True(WaitFor(() => Counter("Fired").CounterValue == 11));
            });
        }

        [Fact]
        public void ASleeperScenarioFiresWhenItsEventIsRaised()
        {
            AfterARestart(ior =>
            {
                Scenario(Sleeper.Instance, 1, out _).KeyList.Values.OfType<MaskElementInputUserIsSleeping>().Single().Enabled = true;
            }, root =>
            {
                root.UserIsSleepingEvt.SetOnChangesState();
                Assert.True(WaitFor(() => Counter("Fired").CounterValue == 1));
            });
        }

        [Fact]
        public void AThermalScenarioFiresOnItsAlarmAndNotWhileIdle()
        {
            Started(root =>
            {
                Camera camera = new Camera(new PlayerDevice()) { Thermal = new[] { new ThermalAnalytics() } };
                InputsSignal signal = Scenario(camera, 1, out _);
                signal.KeyList.Values.OfType<MaskElementInputElementList>().SelectMany(l => l.KeyList.Values).OfType<MaskElement_Input_ThermalActionElement>().Single().Enabled = true;
                Thread.Sleep(2500);
                Assert.Equal(0, Counter("Fired").CounterValue);

                // The camera reports the thermal alarm (as its frames do): it fires once.
                camera.Thermal[0].SetSet(true, 0);
                Assert.True(WaitFor(() => Counter("Fired").CounterValue == 1));
                Thread.Sleep(2500);
                Assert.Equal(1, Counter("Fired").CounterValue);
            });
        }

        [Fact]
        public void ACounterActionsValueIsShownOnTheCountersCamera()
        {
            Started(root =>
            {
                Camera camera = AddCamera(root);
                Counter("Fired").CameraIdList = new List<int> { camera.QuasarenId };
                OnFailedLogin(root, 1);

                Assert.False(Program.Accept(null));

                Assert.True(WaitFor(() => { lock (camera.PosBuffer) return camera.PosBuffer.FirstOrDefault()?.Line == "Fired: 1"; }));
            });
        }

        /// <summary>
        /// A counter action that takes its value from an analytics count (as the editor saves it
        /// when the scenario has an analytics input) fired by a failed login, which has no
        /// analytics data: the action's own value is added.
        /// </summary>
        [Fact]
        public void ACounterActionOnAnAnalyticsCountAddsItsOwnValueForANonAnalyticsTrigger()
        {
            Started(root =>
            {
                OutputAction action = OnFailedLogin(root, 1).OutputBlock.OutputActions.Single();
                action.Config.CounterConfig.OperationType = ActionCounterOutputOperationType.UseOptionalParameterFromTriggerData;
                action.Config.CounterConfig.Parameter = new ParamInfo { PropertyDetail = typeof(Quasaren.VssCommon.VideoEvents.Data.RegionStatistics).GetProperty("EnterCount") };

                Assert.False(Program.Accept(null));

                Assert.True(WaitFor(() => Counter("Fired").CounterValue == 1));
            });
        }

        [Fact]
        public void ACameraPopupOpensItsVideoWindow()
        {
            Started(root =>
            {
                FormQuasaren main = new FormQuasaren { WindowState = FormWindowState.Normal };
                Root.WindowMain = main;
                try
                {
                    Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                    main.Show();
                    Camera camera = AddCamera(root);
                    OutputAction popup = new OutputAction(QUASARENEventOutput.SwitchOn, 1);
                    popup.Config.CameraIdList = new List<int> { camera.QuasarenId };
                    popup.Config.VideoWindow = VideoWindow.A3_Video_Form;
                    OnFailedLogin(root, 1).OutputBlock.Add(popup);
                    Assert.Null(Root.Windows.Video3Form);

                    Assert.False(Program.Accept(null));

                    // Placing the camera in its tile takes the vendor's decoder library (VideoSetup),
                    // which the test runner's shadow copy doesn't find beside the library.
                    Assert.True(WaitFor(() => Root.Windows.Video3Form is FormVideoPtz_3 window && window.Visible));
                }
                finally
                {
                    Root.Windows.Video3Form?.Close();
                    Root.Windows.Video3Form = null;
                    Root.WindowMain = null;
                    main.Close();
                    root.CurrentLogin = null;
                }
            });
        }
    }
}

using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NWatch;
using Quasaren.Common.Enums;
using Xunit;

namespace Quasaren.Tests.NWatch
{
    /// <summary>
    /// The watchdog's alive check: the main program's messages (FormInterprocessCom: started, then
    /// a keep-alive every 5 s) keep it "Running OK", and silence past WarningPeriodSeconds shows it
    /// pending (past NoResponsePeriodSeconds it would be restarted).
    /// Under Mono NWatchForm's constructor stops at the MessagesChannel (user32's
    /// RegisterWindowMessage), after InitializeComponent: the form is built that far, its settings are
    /// given as FormMain_Load loads them, and each message is handed to Decoder as WndProc hands it on.
    /// The form is never shown: its WndProc needs the window messages Mono lacks.
    /// </summary>
    public class NWatchAliveTests
    {
        [Fact]
        public void KeepAlivesKeepTheProgramRunningAndSilenceShowsItPending()
        {
            NWatchForm form = (NWatchForm)FormatterServices.GetUninitializedObject(typeof(NWatchForm));
            TargetInvocationException stop = Assert.Throws<TargetInvocationException>(() => typeof(NWatchForm).GetConstructor(Type.EmptyTypes).Invoke(form, null));
            Assert.IsType<EntryPointNotFoundException>(stop.InnerException);
            try
            {
                Field(form, "config").SetValue(form, new global::NWatch.Configuration
                {
                    NoResponsePeriodSeconds = 60,
                    WarningPeriodSeconds = 1,
                    QUASARENExeName = "QuasarenVss.exe",
                });
                Label state = (Label)Field(form, "labelState").GetValue(form);

                Receive(form, AppNotification.APPStarted);
                Assert.Equal("Running OK", state.Text);

                // 1.5 s without a message (three 500 ms ticks) is past WarningPeriodSeconds.
                Tick(form, 3);
                Assert.Equal("pending: No response", state.Text);
                // The keep-alive FormInterprocessCom's timer posts (wparam 1).
                Receive(form, (AppNotification)1);
                Assert.Equal("Running OK", state.Text);

                // The keep-alive set the silence back to nothing: 1 s later it is still running.
                Tick(form, 2);
                Assert.Equal("Running OK", state.Text);
            }
            finally
            {
                form.Dispose();
            }
        }

        static FieldInfo Field(NWatchForm form, string name)
        {
            return typeof(NWatchForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        static void Receive(NWatchForm form, AppNotification notification)
        {
            Message m = new Message { WParam = (IntPtr)(int)notification };
            typeof(NWatchForm).GetMethod("Decoder", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { m });
        }

        static void Tick(NWatchForm form, int count)
        {
            MethodInfo tick = typeof(NWatchForm).GetMethod("timer_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            for (int i = 0; i < count; i++)
                tick.Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }
}

using System.Reflection;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Xunit;

namespace Quasaren.Tests.NBaseGUI
{
    public class NMessageBoxTests
    {
        /// <summary>
        /// A left click at (5,5) as window messages, as the user's mouse gives it.
        /// </summary>
        private static void Click(Control control)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x0201, (IntPtr)1, (IntPtr)((5 << 16) | 5)) });
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x0202, IntPtr.Zero, (IntPtr)((5 << 16) | 5)) });
        }

        [Fact]
        public void OkOfTheDefaultBoxAnswersOk()
        {
            var box = new NMessageBox();
            var timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                var buttons = (YesNoCancel)typeof(NMessageBox).GetField("yesNoCancelButtons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                var ok = (CtrlNPicture)typeof(YesNoCancel).GetField("ctrlNPicture_Yes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(buttons);
                Click(ok);
            };
            timer.Start();

            DialogResult answer = box.Show("Export finished", "Information");

            Assert.Equal(DialogResult.OK, answer);
        }
    }
}

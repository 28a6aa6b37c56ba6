using System.Reflection;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Xunit;

namespace Quasaren.Tests.NBaseGUI
{
    public class FormEmailAddressInputTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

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
        public void OkGivesTheTypedAddressOnlyOnceItIsValid()
        {
            FormEmailAddressInput form = FormEmailAddressInput.Instance;
            var ok = Field<CtrlNPicture>(form, "nButtonOk");
            bool okEnabledForBadAddress = true;

            var timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                var box = Field<NTextBox>(form, "textBoxEmail");
                box.Text = "operator@";
                okEnabledForBadAddress = ok.Enabled;
                box.Text = "Operator@Example.COM";
                Click(ok);
            };
            timer.Start();

            string address = "old@example.com";
            bool confirmed = form.GetEmailAddress(ref address);

            Assert.False(okEnabledForBadAddress);
            Assert.True(confirmed);
            Assert.Equal("operator@example.com", address);
        }

        [Fact]
        public void EnterKeepsTheDialogOpenForAPrefilledBadAddress()
        {
            FormEmailAddressInput form = FormEmailAddressInput.Instance;

            var timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                var box = Field<NTextBox>(form, "textBoxEmail");
                MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                onKeyDown.Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
                if (!Field<bool>(form, "result"))
                    Click(Field<CtrlNPicture>(form, "nButtonCancel"));
            };
            timer.Start();

            string address = "operator@example";
            bool confirmed = form.GetEmailAddress(ref address);

            Assert.False(confirmed);
        }
    }
}

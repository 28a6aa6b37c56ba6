using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Xunit;

namespace Quasaren.Tests.NBaseGUI
{
    public class CtrlNPictureTests
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;

        /// <summary>
        /// Sends the button the window messages of a left click at (5,5).
        /// </summary>
        private static void Send(Control control, int msg)
        {
            Message m = Message.Create(control.Handle, msg, (IntPtr)(msg == WM_LBUTTONDOWN ? 1 : 0), (IntPtr)((5 << 16) | 5));
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { m });
        }

        [Fact]
        public void ClickRaisesClickAndThePressedState()
        {
            using (var form = new Form())
            {
                var button = new CtrlNPicture { Text = "Save", Status = CtrlNPicture.ctrlState.Normal };
                form.Controls.Add(button);
                form.Show();

                int clicks = 0;
                var states = new List<CtrlNPicture.ctrlState>();
                button.Click += (s, e) => clicks++;
                button.StateChanged += (s, e) => states.Add(e.State);

                Send(button, WM_LBUTTONDOWN);
                Send(button, WM_LBUTTONUP);

                Assert.Equal(1, clicks);
                Assert.Equal(CtrlNPicture.ctrlState.selected, states[0]);
                Assert.Equal(CtrlNPicture.ctrlState.over, button.Status);
            }
        }

        [Fact]
        public void DisablingShowsTheDisabledLookAndEnablingTheNormalOne()
        {
            var button = new CtrlNPicture();
            button.Enabled = false;
            Assert.Equal(CtrlNPicture.ctrlState.disabled, button.Status);
            button.Enabled = true;
            Assert.Equal(CtrlNPicture.ctrlState.enabled, button.Status);
        }

        [Fact]
        public void FilePrefixBoxDropsCharactersAFileNameCannotHold()
        {
            var box = new NTextBoxWithCharFilter();
            box.Text = "cam:1/a*b";
            Assert.Equal("cam1ab", box.Text);
        }

        [Fact]
        public void IpBoxAcceptsOnlyAFourPartAddress()
        {
            var box = new NTextBoxIP { Text = "192.168.1.20" };
            Assert.True(box.IsIPv4());
            box.Text = "192.168.1.256";
            Assert.False(box.IsIPv4());
            box.Text = "192.168.1";
            Assert.False(box.IsIPv4());
        }

        [Fact]
        public void ColourSurvivesXmlSettings()
        {
            var serializer = new XmlSerializer(typeof(Colour));
            var writer = new StringWriter();
            serializer.Serialize(writer, (Colour)System.Drawing.Color.FromArgb(10, 20, 30, 40));

            Colour read = (Colour)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(System.Drawing.Color.FromArgb(10, 20, 30, 40).ToArgb(), ((System.Drawing.Color)read).ToArgb());
        }
    }
}

using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Config.Config_GUI.Controls;
using Quasaren.Config.Config_GUI.Nodes;
using Quasaren.Root;
using Quasaren.Video;
using Xunit;

namespace Quasaren.Tests.ConfigGUI
{
    /// <summary>
    /// The general settings tree's display node opens the display settings page
    /// (CtrlVideoPanelCfg); the video buffer moved on its slider (CtrlVideoBuffer) and saved
    /// from the page is the buffer time of the display configuration the video windows load.
    /// </summary>
    [Collection("Root")]
    public class DisplaySettingsTests
    {
        [Fact]
        public void TheDisplayNodeOpensItsPageAndTheBufferSetThereIsSaved()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                Assert.Equal(100, DisplayConfig.LoadConfig().BufferTime);

                Configure page = new Configure();
                using (Form form = new Form())
                {
                    form.Controls.Add(page);
                    form.Show();
                    TreeNode[] nodes = page.Tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).ToArray();
                    Panel panel = (Panel)page.Controls.Find("panel_control", true).Single();

                    page.Tree.SelectedNode = nodes.OfType<DisplaySettingsNode>().Single();
                    CtrlVideoPanelCfg display = Assert.IsType<CtrlVideoPanelCfg>(panel.Controls.Cast<Control>().Single());
                    TrackBar buffer = (TrackBar)display.Controls.Find("trackBarBuffer", true).Single();
                    Assert.Equal(100, buffer.Value);
                    Assert.False(page.IsChanged());

                    // The user drags the slider: the track bar sets its value and raises Scroll.
                    buffer.Value = 40;
                    typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(buffer, new object[] { EventArgs.Empty });
                    Assert.Equal("40", display.Controls.Find("labelBuffer", true).Single().Text);
                    Assert.True(page.IsChanged());
                    Assert.True(page.Save());
                }

                Assert.Equal(40, DisplayConfig.LoadConfig().BufferTime);
            }
            finally
            {
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}

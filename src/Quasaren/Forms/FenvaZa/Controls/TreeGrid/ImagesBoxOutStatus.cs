/*
 * Shows one digital output as an image button in a tree grid row and lets the user switch it. The
 * picture depends on the output's device: on or off while an IP device is connected, unknown
 * otherwise, and the off picture is a dimmed copy built from it. A right click opens an on/off
 * menu for users whose group may change alarm outputs, and the chosen item finds the output's
 * index on its device and asks the device to set it. A left click shows the output's name in the
 * grid's floating hint. The picture fields are static, so the image getters rebuild them on every
 * read.
 */
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Text;
    using Quasaren.Globalizator;
    using Quasaren.Forms.NBase_GUI.Controls.Menu;
    using Quasaren.Common.Base.DIO;
    using Quasaren.Common.Static;
    using Quasaren.Forms.FenvaZa.Properties;

    public class ImagesBoxOutStatus : ImagesBoxOut
    {
        /// <summary>
        /// Strings are immutable, so assigning a new text here later only affects menu items
        /// created after that assignment.
        /// </summary>
        public static string text_imagesBoxAlarmOutputOn = StaticTexts.text_outputOn;
        public static string text_imagesBoxAlarmOutputOff = StaticTexts.text_outputOff;

        /// <summary>
        /// Loaded once by the static constructor and shared by all instances; SetImageActive copies
        /// one of them into imgActive.
        /// </summary>
        private static Image imgOutputOn = null;
        private static Image imgOutputOff = null;
        private static Image imgOutputUnknown = null;
        /// <summary>
        /// Shared by all instances, so each call to SetImageActive or SetImageOff overwrites these
        /// for whichever output it ran on.
        /// </summary>
        protected static Image imgActive = null;
        protected static Image imgOff = null;
        protected static Image imgIdle = null;
        public ToolTip toolTip = new ToolTip();

        private NContextMenu nContextMenuOutput = new NContextMenu();
        protected NToolStripMenuItem nToolStripMenuItemOn = new NToolStripMenuItem(text_imagesBoxAlarmOutputOn, null);
        protected NToolStripMenuItem nToolStripMenuItemOff = new NToolStripMenuItem(text_imagesBoxAlarmOutputOff, null);




        static ImagesBoxOutStatus()
        {
            imgOutputOff = Resources.mos_unactive;
            imgOutputOn = Resources.mos_normal;
            imgOutputUnknown = Resources.mos_unknown;
        }

        public ImagesBoxOutStatus(DIO output) : base(output)
        {
            nContextMenuOutput.Items.Add(nToolStripMenuItemOn);
            nContextMenuOutput.Items.Add(nToolStripMenuItemOff);

            // Dispose detaches these with new but equal delegates, which matches and removes these
            // subscriptions.
            nToolStripMenuItemOn.Click += new EventHandler(nToolStripMenuItemOn_Click);
            nToolStripMenuItemOff.Click += new EventHandler(nToolStripMenuItemOff_Click);


            // Force the ToolTip text to be displayed whether or not the form is active.
            toolTip.ShowAlways = true;

            toolTip.ToolTipTitle = "asdfsd";
            toolTip.Active = true;
        }

        internal override void OnMouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(sender, e);
        }

        internal override void OnMouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(sender, e);
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens only when the logged-in user's owner group has
                // AlarmOutputsCanChange set; otherwise a right click does nothing beyond the base
                // handling.
                if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AlarmOutputsCanChange)
                    nContextMenuOutput.Show(Control.MousePosition);
            }
            else if (e.Button == MouseButtons.Left)
            {
                // The sender is expected to be a grid cell; if it is not one, or its grid is not a
                // TreeGridView, no hint is shown.
                TreeGridView tgv = null;
                DataGridViewCell cell = sender as DataGridViewCell;
                if (cell != null)
                    tgv = cell.DataGridView as TreeGridView;
                if (tgv != null)
                {
                    // Any hint that is already open is hidden before the shared hint form is
                    // reused.
                    tgv.HideFormHint();
                    tgv.SafeFormHint.DrawMyImage = null;
                    // Remote outputs show their remote path, and local ones show a one-based
                    // number, so Id 0 reads as the output text followed by 1.
                    tgv.SafeFormHint.TextHint = ((output is RemoteDO) ? (output as RemoteDO).RemotePath : StaticTexts.text_output + " " + (output.Id + 1).ToString());
                    // The hint is placed 5 pixels right of and 25 pixels above the cursor, with a
                    // 20-pixel height for one line.
                    tgv.SafeFormHint.Location = new Point(Control.MousePosition.X + 5, Control.MousePosition.Y - 25);
                    tgv.SafeFormHint.Height = 20;
                    tgv.SafeFormHint.Show();
                    tgv.SafeFormHint.Opacity = 0.9;
                }
            }
        }

        public void nToolStripMenuItemOn_Click(object sender, EventArgs e)
        {
            SetOutput(true);
        }

        private void nToolStripMenuItemOff_Click(object sender, EventArgs e)
        {
            SetOutput(false);
        }

        private void SetOutput(bool on)
        {
            try
            {
                // If the device is not an IDevice, nothing happens.
                Quasaren.Common.Interfaces.Devices.IDevice dev = this.output.Dev as Quasaren.Common.Interfaces.Devices.IDevice;
                if (dev != null)
                {
                    bool found = false;
                    int _n = 0;
                    // This is a linear search by reference: the casts to object force an identity
                    // comparison, so an overloaded == cannot match a different but equal output.
                    // _n ends at this output's index.
                    while (!found && _n < dev.OutputsCount)
                        if ((object)dev.DIO.Outputs[_n] == (object)this.output) found = true; else _n++;
                    dev.SetOutput(_n, on);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged as a warning and not rethrown, so a menu click does not
                // throw.
                Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System.Warning("SetOutput: " + ex);
            }
        }

        internal override void OnMouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(sender, e);
        }

        public void SetImageActive()
        {
            state = EImagesBoxState.Active;
            // Only a connected IP device gives a known value; a disconnected device or a non-IP
            // one shows the unknown picture.
            if (output.Dev is Quasaren.Common.Interfaces.Devices.IP.IDeviceIP && ((Quasaren.Common.Interfaces.Devices.IP.IDeviceIP)output.Dev).IsConnected)
            {
                bool activ = output.Value;
                if (activ)
                    imgActive = imgOutputOn;
                else
                    imgActive = imgOutputOff;
            }
            else
                imgActive = imgOutputUnknown;
        }

        public void SetImageOff()
        {
            Image oldOff = imgOff;
            // The off bitmap is built from whatever imgActive holds right now, so SetImageActive
            // must run first.
            imgOff = ImageGridButton.MakeOffBitmap(imgActive);
            // The previous off bitmap is released once it has been replaced.
            if (oldOff != null && oldOff != imgOff)
                oldOff.Dispose();
        }

        protected override Image ImageOff
        {
            get
            {
                // SetImageActive forces state to Active, so the state is saved and then restored,
                // and reading this property leaves state unchanged.
                EImagesBoxState prevState = state;
                SetImageActive();
                state = prevState;
                SetImageOff();
                return imgOff;
            }
        }

        protected override Image ImageActive
        {
            get
            {
                // This is recomputed on every read because imgActive is shared and may still hold
                // another output's picture. Reading it also sets state to Active.
                SetImageActive();
                return imgActive;
            }
        }

        protected override void Dispose(bool disposing)
        {
            nToolStripMenuItemOn.Click -= new EventHandler(nToolStripMenuItemOn_Click);
            nToolStripMenuItemOff.Click -= new EventHandler(nToolStripMenuItemOff_Click);

            // The menu is torn down on the thread that owns it; Invoke blocks until that thread
            // has cleared and disposed it.
            if (nContextMenuOutput.InvokeRequired)
            {
                nContextMenuOutput.Invoke(new Action(() =>
                {
                    nContextMenuOutput.Items.Clear();
                    nContextMenuOutput.Dispose();
                }));
            }
            else
            {
                nContextMenuOutput.Items.Clear();
                nContextMenuOutput.Dispose();
            }

            nToolStripMenuItemOn.Dispose();
            nToolStripMenuItemOff.Dispose();

            toolTip.Dispose();

            base.Dispose(disposing);

        }
    }
}

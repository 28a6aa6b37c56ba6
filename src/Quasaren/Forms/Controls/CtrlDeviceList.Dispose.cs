/*
 * Triggers an IO alarm from the context menu on the selected camera rows, and tears the control
 * down on disposal. Dispose stops refreshing and unhooks the grid, node-collection and menu
 * handlers before the designer components are disposed.
 */
using Quasaren.Common.Enums.Devices.Alarm;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using System;
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    public partial class CtrlDeviceList : UserControl, IDeviceList, ISelectedElement
    {
        #region Trigger/Alarm
        private void iOAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in treeGridView1.SelectedRows)
            {
                // Rows that are not camera nodes become null here and are skipped.
                TreeGridNodeCamera node = row as TreeGridNodeCamera;
                if (node != null && node.Camera != null)
                {
                    CameraChannel camera = node.Camera as CameraChannel;
                    // Only channels that report this alarm capability and are currently connected
                    // get the alarm; the others are skipped silently.
                    if (camera != null && camera.HasAudioLightIOAlarm && camera.IsDeviceConnected)
                        camera.ActivateTvDeviceAlarm(TvAlarmType.IO);
                }
            }
        }
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Cleanup runs only on explicit disposal with designer components present.
            if (disposing && components != null)
            {
                StopRefresh();
                treeGridView1.Nodes.CollectionModified -= Nodes_CollectionModified;
                this.treeGridView1.SelectionChanged -= new System.EventHandler(this.treeGridView1_SelectionChanged);
                cMenu.VisibleChanged -= nContextMenu1_VisibleChanged;

                // The cast below expects cMenu to hold an NToolStripMenuItem under
                // menuItemColumns.Name; otherwise disposal throws here.
                treeGridView1.ContextMenuStrip = null;
                ((NToolStripMenuItem)cMenu.Items[menuItemColumns.Name]).DropDown = null;

                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Builds and trims the device tree's context menus, and starts drag-and-drop of the selected tree
 * nodes. On load the control binds to the global device container if none was assigned, loads user
 * settings and starts a timer. InitializationDependOfMode strips camera play/stop,
 * connect/disconnect and SD items according to the logged-in group's rights and the client, server
 * or test mode. Per-node-type item groups are appended to cMenu by the Attach methods and taken
 * off again by the Detach methods through DetachMenu, which also drops a trailing separator. When
 * cMenu opens on a camera node, the View submenu is rebuilt from each open video form's active
 * window, and picking an item puts the selected camera into that slot through ViewCamera.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Devices.DeviceContainer;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Video;
using Quasaren.Vss.Interfaces;
using Version = Quasaren.Common.Static.Version;
using Quasaren.Common.Enums;

namespace Quasaren.Forms.Controls
{
	// Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
	using Root = global::Quasaren.Common.Root;
	public partial class CtrlDeviceList : UserControl, IDeviceList, ISelectedElement
	{
		#region Constructor

		/// <summary>
		/// Does nothing until a root and a login exist. For non-admin groups, play/stop are removed
		/// from cCameraMenu and also hidden. Connect/disconnect are removed from cDeviceIPMenu only
		/// when the group also lacks the connect/disconnect right.
		/// </summary>
		private void InitializationDependOfMode()
		{
			if ((Root.BaseQuasarenRoot != null) && (Root.BaseQuasarenRoot.CurrentLogin != null))
			{
				if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.GroupType != GroupType.Admin)
				{
					cCameraMenu.Items.Remove(menuItemCameraPlay);
					cCameraMenu.Items.Remove(menuItemCameraStop);
					menuItemCameraPlay.Visible = false;
					menuItemCameraStop.Visible = false;

					if (!Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.DeviceConnectingAndDisconnecting)
					{
						cDeviceIPMenu.Items.Remove(nToolStripMenuItemDisconnect);
						cDeviceIPMenu.Items.Remove(nToolStripMenuItemConnect);
						nToolStripMenuItemConnect.Visible = false;
						nToolStripMenuItemDisconnect.Visible = false;
					}
				}

				// SD items survive only when server mode and test mode are both on; any other
				// combination removes them.
				if ((!Root.IsServerMode) || (!Version.TestMode))
				{
					cMenu.Items.Remove(nToolStripMenuItem_SD);
					cMenu.Items.Remove(nToolStripMenuItem_SDDownload);
				}

				// Repeats the play/stop removal without the group check, so admins in client mode
				// lose these items too.
				if (Root.IsClientMode)
				{
					//For client don't add tools menu
					cCameraMenu.Items.Remove(menuItemCameraPlay);
					cCameraMenu.Items.Remove(menuItemCameraStop);
					menuItemCameraPlay.Visible = false;
					menuItemCameraStop.Visible = false;
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Only fills Devices when nothing was assigned before load; the setter then rebuilds
			// the nodes.
			if ((this.Devices == null) && (Root.BaseQuasarenRoot != null))
				this.Devices = Root.BaseQuasarenRoot.Devices;

			// Settings are loaded before the timer starts, so an exception from
			// LoadUserFormsSettings is swallowed and the timer is not started.
			try
			{
				LoadUserFormsSettings();

				timer1.Start();

			}
			catch
			{ }
		}


		/// <summary>
		/// After a change to the top-level node collection, each top-level node is told again that
		/// it belongs to the grid, under a lock on that collection.
		/// </summary>
		private void Nodes_CollectionModified(object sender, EventArgs e)
		{
			lock (treeGridView1.Nodes)
			{
				foreach (TreeGridNode node in treeGridView1.Nodes)
					node.OnAddedToTreeGridView();
			}

		}
		#endregion

		//--------------------------------------------------------
		#region Properties

		#region IsRebuildNeeded

		protected bool IsRebuildNeeded
		{
			// True only when the container changed since timeNodesBuild and that change is more
			// than a second old. For example, with a change at 10:00:00.200, a check at
			// 10:00:00.900 gives false and one at 10:00:01.300 gives true, so a burst of changes
			// leads to one rebuild.
			get
			{
				if (Root.BaseQuasarenRoot != null)
					if (timeNodesBuild != Root.BaseQuasarenRoot.Devices.TimeLastModification)
					{
						if (Root.BaseQuasarenRoot.Devices.TimeLastModification.AddMilliseconds(1000) < DateTime.Now)
							return true;
					}

				return false;
			}
		}
		#endregion
		#region Devices

		public IDevicesContainer Devices
		{
			get { return devices; }

			set
			{
				// Any container that is not a DevicesContainer is stored as null, and the getter
				// then returns null. The nodes are recreated on every set, including a set to
				// null.
				devices = value as DevicesContainer;

				RecreateNodes();
			}
		}
		#endregion
		#endregion

		//--------------------------------------------------------
		#region Events

		protected virtual void treeGridView1_DragBegin(object sender, DragEventArgs e)
		{
			try
			{
				if (treeGridView1.SelectedRows.Count > 0)
				{
					List<TreeGridNode> selectedNodes = GetSelectedNodes();
					List<ICamera> cameras = new List<ICamera>();
					List<IDevice> devices = new List<IDevice>();
					List<IDevicePartition> alarmPartitions = new List<IDevicePartition>();
					List<IDeviceZone> alarmZones = new List<IDeviceZone>();
					List<IDeviceOutput> alarmOutputs = new List<IDeviceOutput>();
					List<IDeviceCentral> alarmCentrals = new List<IDeviceCentral>();

					// Sorting by row index makes the dragged lists follow on-screen order rather
					// than the order of selection.
					selectedNodes.Sort(TreeGridNode.CompareTreeNodeByRowIndex);

					foreach (TreeGridNode node in selectedNodes)
					{
						// The first matching test wins, so each node lands in one list at most.
						// INodeDevice is tested last, after the camera and alarm node types.
						if (node is INodeCamera)
						{
							cameras.Add(((INodeCamera)node).Camera);
						}
						else if (node is TreeGridNodeAlarmZones)
						{
							TreeGridNodeAlarmZones anodeAlarmZones = (TreeGridNodeAlarmZones)node;
							// Zone, partition and output nodes add only the element whose image
							// has focus; an index of -1 means none, so such a node adds nothing.
							if (anodeAlarmZones.CellState.ImageIndexFocus > -1)
								alarmZones.Add(anodeAlarmZones.DeviceZoneCollection.DeviceZoneList[anodeAlarmZones.CellState.ImageIndexFocus]);
						}
						else if (node is TreeGridNodeAlarmPartitions)
						{
							TreeGridNodeAlarmPartitions anodeAlarmPartitions = (TreeGridNodeAlarmPartitions)node;
							if (anodeAlarmPartitions.CellState.ImageIndexFocus > -1)
								alarmPartitions.Add(anodeAlarmPartitions.PartitionCollection.DevicePartitionList[anodeAlarmPartitions.CellState.ImageIndexFocus]);
						}
						else if (node is TreeGridNodeAlarmOutputs)
						{
							TreeGridNodeAlarmOutputs anodeAlarmOutputs = (TreeGridNodeAlarmOutputs)node;
							if (anodeAlarmOutputs.CellState.ImageIndexFocus > -1)
								alarmOutputs.Add(anodeAlarmOutputs.DeviceOutputCollection.DeviceOutputList[anodeAlarmOutputs.CellState.ImageIndexFocus]);
						}
						else if (node is TreeGridNodeAlarmCentral)
						{
							TreeGridNodeAlarmCentral central = (TreeGridNodeAlarmCentral)node;
							alarmCentrals.Add((IDeviceCentral)central.Device);
						}
						else if (node is INodeDevice)
						{
							devices.Add(((INodeDevice)node).Device);
						}
					}

					DragDropEffects ddeIsMove = DragDropEffects.Move | DragDropEffects.Link;

					// Only one kind is dragged, in the order cameras, zones, partitions, outputs,
					// centrals, devices. Selecting a camera and a device therefore drags only the
					// camera.
					if (cameras.Count > 0)
						DoDragDrop(new CameraDragBox(cameras), ddeIsMove);
					else if (alarmZones.Count > 0)
						DoDragDrop(new DragBoxElement<IDeviceZone>(alarmZones), ddeIsMove);
					else if (alarmPartitions.Count > 0)
						DoDragDrop(new DragBoxElement<IDevicePartition>(alarmPartitions), ddeIsMove);
					else if (alarmOutputs.Count > 0)
						DoDragDrop(new DragBoxElement<IDeviceOutput>(alarmOutputs), ddeIsMove);
					else if (alarmCentrals.Count > 0)
						DoDragDrop(new DragBoxElement<IDeviceCentral>(alarmCentrals), ddeIsMove);
					else if (devices.Count > 0)
						DoDragDrop(new DeviceDragBox(devices), ddeIsMove);
				}
			}
			catch (Exception ex)
			{
				// Any failure during collection or DoDragDrop is shown with the full exception
				// text.
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// The foreach casts every selected row to TreeGridNode; a row of another type would throw
		/// InvalidCastException.
		/// </summary>
		private List<TreeGridNode> GetSelectedNodes()
		{
			List<TreeGridNode> selectedNodes = new List<TreeGridNode>();

			foreach (TreeGridNode row in treeGridView1.SelectedRows)
			{
				selectedNodes.Add(row);
			}
			return selectedNodes;
		}

		/// <summary>
		/// VisibleChanged also fires on hide, so the cMenu.Visible check limits the work to
		/// opening. The View submenu is rebuilt on each opening, only for a camera node whose View
		/// item is visible.
		/// </summary>
		private void nContextMenu1_VisibleChanged(object sender, EventArgs e)
		{
			if (cMenu.Visible)
			{
				if ((SelectedNode is INodeCamera) && (nToolStripMenuItemView.Visible))
				{
					nToolStripMenuItemView.DropDownItems.Clear();
					// Add additional items if there are more that one window in the active modification
					NToolStripMenuItem mnuVideo1 = null;
					NToolStripMenuItem mnuVideo2 = null;
					NToolStripMenuItem mnuVideo3 = null;
					NToolStripMenuItem mnuVideo4 = null;
					NToolStripMenuItem mnuVideo5 = null;
					NToolStripMenuItem mnuVideo6 = null;
					int nCountForms = 0;

					// With no video form open, View is hidden and nothing is built.
					if ((Root.FormVideoPrimary == null)
						&& (Root.FormVideoSecondary == null)
						&& (Root.FormVideo3 == null)
						&& (Root.FormVideo4 == null)
						&& (Root.FormVideo5 == null)
						&& (Root.FormVideo6 == null))
					{
						nToolStripMenuItemView.Visible = false;
						return;
					}
					if (Root.FormVideoPrimary != null)
					{
						mnuVideo1 = new NToolStripMenuItem(Root.FormVideoPrimary.Text);
						CreateViewCameraItems(mnuVideo1, Root.FormVideoPrimary, itemVideo1View_Click);
						nCountForms++;
					}
					if (Root.FormVideoSecondary != null)
					{
						mnuVideo2 = new NToolStripMenuItem(Root.FormVideoSecondary.Text);
						CreateViewCameraItems(mnuVideo2, Root.FormVideoSecondary, itemVideo2View_Click);
						nCountForms++;
					}
					if (Root.FormVideo3 != null)
					{
						mnuVideo3 = new NToolStripMenuItem(Root.FormVideo3.Text);
						CreateViewCameraItems(mnuVideo3, Root.FormVideo3, itemVideo3View_Click);
						nCountForms++;
					}
					if (Root.FormVideo4 != null)
					{
						mnuVideo4 = new NToolStripMenuItem(Root.FormVideo4.Text);
						CreateViewCameraItems(mnuVideo4, Root.FormVideo4, itemVideo4View_Click);
						nCountForms++;
					}
					if (Root.FormVideo5 != null)
					{
						mnuVideo5 = new NToolStripMenuItem(Root.FormVideo5.Text);
						CreateViewCameraItems(mnuVideo5, Root.FormVideo5, itemVideo5View_Click);
						nCountForms++;
					}
					if (Root.FormVideo6 != null)
					{
						mnuVideo6 = new NToolStripMenuItem(Root.FormVideo6.Text);
						CreateViewCameraItems(mnuVideo6, Root.FormVideo6, itemVideo6View_Click);
						nCountForms++;
					}

					// Show views
					if (nCountForms > 1)
					{
						if (mnuVideo1 != null)
							nToolStripMenuItemView.DropDownItems.Add(mnuVideo1);
						if (mnuVideo2 != null)
							nToolStripMenuItemView.DropDownItems.Add(mnuVideo2);
						if (mnuVideo3 != null)
							nToolStripMenuItemView.DropDownItems.Add(mnuVideo3);
						if (mnuVideo4 != null)
							nToolStripMenuItemView.DropDownItems.Add(mnuVideo4);
						if (mnuVideo5 != null)
							nToolStripMenuItemView.DropDownItems.Add(mnuVideo5);
						if (mnuVideo6 != null)
							nToolStripMenuItemView.DropDownItems.Add(mnuVideo6);

						nToolStripMenuItemView.Visible = true;
					}
					else
					{
						if (mnuVideo1 != null)
						{
							// Index 0 is taken each pass because adding an item to another
							// collection removes it from its old owner, so Count falls until the
							// loop ends.
							while (mnuVideo1.DropDownItems.Count > 0)
								nToolStripMenuItemView.DropDownItems.Add(mnuVideo1.DropDownItems[0]);

							nToolStripMenuItemView.Visible = true;
						}
						else if (mnuVideo2 != null)
						{
							while (mnuVideo2.DropDownItems.Count > 0)
								nToolStripMenuItemView.DropDownItems.Add(mnuVideo2.DropDownItems[0]);

							nToolStripMenuItemView.Visible = true;
						}
						else if (mnuVideo3 != null)
						{
							while (mnuVideo3.DropDownItems.Count > 0)
								nToolStripMenuItemView.DropDownItems.Add(mnuVideo3.DropDownItems[0]);

							nToolStripMenuItemView.Visible = true;
						}
						else if (mnuVideo4 != null)
						{
							while (mnuVideo4.DropDownItems.Count > 0)
								nToolStripMenuItemView.DropDownItems.Add(mnuVideo4.DropDownItems[0]);

							nToolStripMenuItemView.Visible = true;
						}
						else if (mnuVideo5 != null)
						{
							while (mnuVideo5.DropDownItems.Count > 0)
								nToolStripMenuItemView.DropDownItems.Add(mnuVideo5.DropDownItems[0]);

							nToolStripMenuItemView.Visible = true;
						}
						else if (mnuVideo6 != null)
						{
							while (mnuVideo6.DropDownItems.Count > 0)
								nToolStripMenuItemView.DropDownItems.Add(mnuVideo6.DropDownItems[0]);

							nToolStripMenuItemView.Visible = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds one item per camera slot of the form's active window, and an empty slot gets the
		/// dash label. The label number is cam.Index + 1, while Tag holds the 0-based position
		/// inside the window that ViewCamera relies on. A window with slots of Index 4 to 7 gives
		/// labels "5:" to "8:" and tags 0 to 3.
		/// </summary>
		private void CreateViewCameraItems(NToolStripMenuItem mnuVideo, FormVideoPtzController videoForm, EventHandler itemClick)
		{
			int cameraIndex = 0;
			foreach (CamParams cam in videoForm.VideoPtzControl10.WindowActive.Cameras)
			{
				string camName = @"- - -";
				if (cam.Icamera != null)
				{
					// For IP devices the device address is added to the label.
					if (cam.Icamera.Device is IDeviceIP)
						camName = String.Format("{0} ({1}, {2})", cam.Icamera.Name, cam.Icamera.Device.Name, ((IDeviceIP)cam.Icamera.Device).Address.GetAddress());
					else
						camName = String.Format("{0} ({1})", cam.Icamera.Name, cam.Icamera.Device.Name);
				}

				NToolStripMenuItem item = new NToolStripMenuItem((cam.Index + 1).ToString() + ": " + camName);
				item.Tag = cameraIndex;
				item.Click += itemClick;
				mnuVideo.DropDownItems.Add(item);
				cameraIndex++;
			}
		}

		/// <summary>
		/// Each handler is bound to one form slot, and the form is read from Root at click time
		/// rather than when the menu was built.
		/// </summary>
		private void itemVideo1View_Click(object sender, EventArgs e)
		{
			NToolStripMenuItem item = sender as NToolStripMenuItem;
			ViewCamera(item, Root.FormVideoPrimary);
		}

		private void itemVideo2View_Click(object sender, EventArgs e)
		{
			NToolStripMenuItem item = sender as NToolStripMenuItem;
			ViewCamera(item, Root.FormVideoSecondary);
		}

		private void itemVideo3View_Click(object sender, EventArgs e)
		{
			NToolStripMenuItem item = sender as NToolStripMenuItem;
			ViewCamera(item, Root.FormVideo3);
		}

		private void itemVideo4View_Click(object sender, EventArgs e)
		{
			NToolStripMenuItem item = sender as NToolStripMenuItem;
			ViewCamera(item, Root.FormVideo4);
		}

		private void itemVideo5View_Click(object sender, EventArgs e)
		{
			NToolStripMenuItem item = sender as NToolStripMenuItem;
			ViewCamera(item, Root.FormVideo5);
		}

		private void itemVideo6View_Click(object sender, EventArgs e)
		{
			NToolStripMenuItem item = sender as NToolStripMenuItem;
			ViewCamera(item, Root.FormVideo6);
		}

		/// <summary>
		/// Takes the camera from the first selected row and does nothing if that row is not a
		/// camera node, if item is null or if the form is null.
		/// </summary>
		private void ViewCamera(NToolStripMenuItem item, FormVideoPtzController videoForm)
		{
			ICamera camera = null;
			if (treeGridView1.SelectedRows.Count > 0)
			{
				INodeCamera curNode = treeGridView1.SelectedRows[0] as INodeCamera;
				if (curNode != null)
					camera = curNode.Camera;
			}
			if ((item != null) && (camera != null))
			{
				int idx = (int)item.Tag;
				if (videoForm != null)
				{
					// The slot number is the Index of the active window's first camera plus the
					// tag. With a first Index of 4 and a tag of 2, camera slot 6 is changed, which
					// is the one labelled "7:".
					int windNumber = videoForm.VideoPtzControl10.WindowActive.Cameras[0].Index + idx;

					videoForm.VideoPtzControl10.ChangeCamera(windNumber, camera);
				}

			}
		}

		/// <summary>
		/// Adds a separator and then the alarm-system items, and hides connect/disconnect for this
		/// node type.
		/// </summary>
		protected void AttachAlarmSystemMenu()
		{
			cMenu.Items.Add(menuItemDeviceSeparator);
			cMenu.Items.AddRange(_MenuAlarmSystem);
			menuItemDeviceSeparator.Visible = true;
			nToolStripMenuItemConnect.Visible = false;
			nToolStripMenuItemDisconnect.Visible = false;
		}

		protected void DetachAlarmSystemMenu()
		{
			nToolStripMenuItemView.Visible = false;
			DetachMenu(_MenuAlarmSystem);
		}

		protected void AttachAlarmCentralMenu()
		{
			// The alarm-central items are attached only when the group may reset alarms; the PGM
			// item then follows the right to change outputs.
			if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AlarmCanReset)
			{
				cMenu.Items.Add(menuItemDeviceSeparator);
				cMenu.Items.AddRange(_MenuAlarmCentral);
				menuItemDeviceSeparator.Visible = true;
				nToolStripMenuItemConnect.Visible = false;
				nToolStripMenuItemDisconnect.Visible = false;

				activatePGMToolStripMenuItem.Visible = Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AlarmOutputsCanChange;
			}
		}

		protected void DetachAlarmCentralMenu()
		{
			nToolStripMenuItemView.Visible = false;
			DetachMenu(_MenuAlarmCentral);
		}



		/// <summary>
		/// The camera separator is added but kept hidden, and play/stop stay hidden here.
		/// </summary>
		protected void AttachCameraMenu()
		{
			cMenu.Items.Add(menuItemCameraSeparator);
			cMenu.Items.AddRange(_CameraMenuItems);
			menuItemCameraSeparator.Visible = false;

			menuItemCameraPlay.Visible = false;
			menuItemCameraStop.Visible = false;

			// In test mode a fresh separator and the test camera items follow; DetachCameraMenu
			// removes the test items under the same test-mode check.
			if (Version.TestMode)
			{
				cMenu.Items.Add(new NToolStripSeparator());
				cMenu.Items.AddRange(_MenuTestCam);
			}
		}

		protected void DetachCameraMenu()
		{
			nToolStripMenuItemView.Visible = false;
			DetachMenu(_CameraMenuItems);
			if (Version.TestMode)
				DetachMenu(_MenuTestCam);
		}

		protected void AttachDeviceIPMenu()
		{
			cMenu.Items.Add(menuItemDeviceSeparator);
			cMenu.Items.AddRange(_DeviceIPMenu);
			menuItemDeviceSeparator.Visible = true;

			nToolStripMenuItemConnect.Visible = false;
			nToolStripMenuItemDisconnect.Visible = false;
		}

		protected void DetachDeviceIPMenu()
		{
			DetachMenu(_DeviceIPMenu);
		}

		protected void AttachFileContainerMenu()
		{
			// Adds a new separator on every attach, and DetachMenu removes it only while it is the
			// last item.
			cMenu.Items.Add(new NToolStripSeparator());
			cMenu.Items.AddRange(_MenuMediaPlayer);
		}

		protected void DetachFileContainerMenu()
		{
			DetachMenu(_MenuMediaPlayer);
		}

		protected void AttachMediaFileMenu()
		{
			cMenu.Items.AddRange(_MenuMediaFile);
		}

		protected void DetachMediaFileMenu()
		{
			DetachMenu(_MenuMediaFile);
		}

		/// <summary>
		/// Reuses the media-file items, only in ConfigMode; DetachQuasarenStreamMenu takes them
		/// off.
		/// </summary>
		protected void AttachDynamicStreamMenu()
		{
			if (ConfigMode)
				cMenu.Items.AddRange(_MenuMediaFile);
		}

		protected void DetachQuasarenStreamMenu()
		{
			DetachMenu(_MenuMediaFile);
		}

		/// <summary>
		/// Removes the given items from cMenu, then drops at most one trailing separator. Starting
		/// from [Open, separator, A, B], detaching A and B leaves [Open, separator] and then
		/// [Open].
		/// </summary>
		protected void DetachMenu(IEnumerable<ToolStripItem> items)
		{
			foreach (ToolStripItem item in items)
				cMenu.Items.Remove(item);
			// delete separator if it is last item
			int nCountMenuItems = cMenu.Items.Count;
			if (nCountMenuItems > 0)
			{
				if (cMenu.Items[nCountMenuItems - 1] is NToolStripSeparator)
					cMenu.Items.RemoveAt(nCountMenuItems - 1);
			}
		}

		protected void DetachMenu(NContextMenu menu)
		{
			// Copies the menu's items into an array before any removal starts, then detaches them
			// as one group.
			DetachMenu(menu.Items.Cast<ToolStripItem>().ToArray());
		}
		#endregion
	}
}

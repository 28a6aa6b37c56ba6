/*
 * Shows a list of cameras in a grid and reports which one the user picks. Setting CameraList wraps
 * the given list in a BindingList and calls OnCameraListSet, which maps columns to camera
 * properties and binds the grid through bs; until then the grid is empty. A row selection looks up
 * the camera by row index, stores it in SelectedCamera and raises SelectedCameraChanged. Holding
 * the left button while moving the mouse starts a link drag of the selected camera, wrapped in
 * CameraDragBox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces.Devices;
namespace Quasaren.Forms.Controls {
	public class CtrCameraStreams : UserControl {
		public event System.EventHandler SelectedCameraChanged;
		public ICamera SelectedCamera {
			get {
				return selectedCamera;
			}

			// Raises SelectedCameraChanged on every assignment, even when the same camera is set
			// again.
			set {
				selectedCamera = value;
				OnSelectedCameraChanged(new System.EventArgs());
			}
		}

		///<summary>Releases the unmanaged resources used by the Control and its child controls and optionally releases the managed resources.</summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///  Механизм задержки при перетаскивании
		/// </summary>
		public static int DRAG_DELAY = 5;
		/// <summary>
		///  Признак перетаскивания
		/// </summary>
		protected bool bDrag = false;
		/// <summary>
		///  Счетчик задержки
		/// </summary>
		protected int cntDragDelay = 0;
		/// <summary>
		/// Список камер для отображения.
		/// </summary>
		protected System.ComponentModel.BindingList<ICamera> cameraList;

		/// <summary>
		///  OnSelectedCameraChanged - вызов события
		/// </summary>
		protected virtual void OnSelectedCameraChanged(System.EventArgs e) {
			if (SelectedCameraChanged != null)
				SelectedCameraChanged(this, e);
		}

		/// <summary>
		///  Привязывает список камер к таблице.
		///  Нужно вызывать для отображения.
		/// </summary>
		public List<ICamera> CameraList {
			get {
				// Returns null before the first set; otherwise returns a new List, so changes to
				// it do not reach the grid.
				if(cameraList == null) return null;
				else return new List<ICamera>(cameraList);
			}

			set {
				// A null value is ignored, which keeps the previous list and binding in place.
				if(value != null) {
					cameraList = new System.ComponentModel.BindingList<ICamera>(value);
					OnCameraListSet();
				}
			}
		}

		/// <summary>
		/// Дочерние классы могут переопределить логику привязывания камер к таблице.
		/// </summary>
		protected virtual void OnCameraListSet() {
			colCamera.DataPropertyName = "Name";
			colRec.DataPropertyName = "IsRecording";
			colDesc.DataPropertyName = "Description";
			colDevice.DataPropertyName = "Device";

			// Turned off so that only the designer's columns appear.
			nDataGridView1.AutoGenerateColumns = false;
			bs.DataSource = cameraList;
			nDataGridView1.DataSource = bs;
			nDataGridView1.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
		}

		protected System.Windows.Forms.BindingSource bs = new BindingSource();

		protected ICamera selectedCamera;

		private System.ComponentModel.IContainer components = null;
		private NDataGridViewCameraList nDataGridView1;
		private DataGridViewTextBoxColumn colCamera;
		private DataGridViewCheckBoxColumn colRec;
		private DataGridViewTextBoxColumn colDevice;
		private DataGridViewTextBoxColumn colWatchers;
		private DataGridViewTextBoxColumn colDesc;

		public CtrCameraStreams() {
			InitializeComponent();
			nDataGridView1.SelectionChanged += new EventHandler(nDataGridView1_SelectionChanged);
			bs.DataMemberChanged += new EventHandler(bs_DataMemberChanged);
		}


		private void bs_DataMemberChanged(object sender, System.EventArgs e) {
		}

		private void nDataGridView1_SelectionChanged(object sender, System.EventArgs e) {
			// MultiSelect is off, so at most one row is selected, and its index is used as the
			// index into cameraList.
			if(nDataGridView1.SelectedRows.Count > 0)
				SelectedCamera = cameraList[nDataGridView1.SelectedRows[0].Index];
		}

		private void nDataGridView1_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			// Pushes the pending cell value into the camera, then rereads values and schema so the
			// grid shows the updated state.
			bs.CurrencyManager.EndCurrentEdit();
			bs.ResetBindings(true);
		}

		private void nDataGridView1_CurrentCellDirtyStateChanged(object sender, System.EventArgs e) {
			// Commits as soon as the cell is dirty, so a checkbox toggle reaches the data on the
			// click itself.
			nDataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}


		/// <summary>
		/// Each move with the left button held counts once. With DRAG_DELAY at 5, the drag starts
		/// on the sixth such move. bDrag blocks further drags until a move without the left button
		/// resets both values.
		/// </summary>
		private void nDataGridView1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(e.Button == System.Windows.Forms.MouseButtons.Left) {
				cntDragDelay++;
			} else {
				cntDragDelay = 0;
				bDrag = false;
			}
			if(cntDragDelay > DRAG_DELAY)
				if(!bDrag)
					if(selectedCamera != null) {
						bDrag = true;
						// DoDragDrop returns only when the drag operation ends.
						DoDragDrop(new CameraDragBox(selectedCamera), System.Windows.Forms.DragDropEffects.Link);
					}
		}

		private void InitializeComponent() {
			this.nDataGridView1 = new NDataGridViewCameraList();
			this.colCamera = new DataGridViewTextBoxColumn();
			this.colRec = new DataGridViewCheckBoxColumn();
			this.colDevice = new DataGridViewTextBoxColumn();
			this.colWatchers = new DataGridViewTextBoxColumn();
			this.colDesc = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.nDataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// nDataGridView1
			// 
			this.nDataGridView1.AllowDrop = true;
			this.nDataGridView1.AllowUserToAddRows = false;
			this.nDataGridView1.AllowUserToDeleteRows = false;
			this.nDataGridView1.AllowUserToResizeRows = false;
			this.nDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.nDataGridView1.BackgroundColor = System.Drawing.Color.White;
			this.nDataGridView1.BorderStyle = BorderStyle.None;
			this.nDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.nDataGridView1.Columns.AddRange(new DataGridViewColumn[] {
				this.colCamera,
				this.colRec,
				this.colDevice,
				this.colWatchers,
				this.colDesc});
			this.nDataGridView1.Dock = DockStyle.Fill;
			this.nDataGridView1.Location = new System.Drawing.Point(0, 0);
			this.nDataGridView1.MultiSelect = false;
			this.nDataGridView1.Name = "nDataGridView1";
			this.nDataGridView1.RowHeadersVisible = false;
			this.nDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.nDataGridView1.Size = new System.Drawing.Size(401, 245);
			this.nDataGridView1.TabIndex = 0;
			this.nDataGridView1.MouseMove += new MouseEventHandler(this.nDataGridView1_MouseMove);
			this.nDataGridView1.CurrentCellDirtyStateChanged += new EventHandler(this.nDataGridView1_CurrentCellDirtyStateChanged);
			this.nDataGridView1.SelectionChanged += new EventHandler(this.nDataGridView1_SelectionChanged);
			this.nDataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.nDataGridView1_CellContentClick);
			// 
			// colCamera
			// 
			this.colCamera.HeaderText = "Camera";
			this.colCamera.Name = "colCamera";
			// 
			// colRec
			// 
			this.colRec.HeaderText = "Recording";
			this.colRec.Name = "colRec";
			this.colRec.Resizable = DataGridViewTriState.True;
			this.colRec.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// colDevice
			// 
			this.colDevice.HeaderText = "Owner device";
			this.colDevice.Name = "colDevice";
			this.colDevice.Resizable = DataGridViewTriState.True;
			// 
			// colWatchers
			// 
			this.colWatchers.HeaderText = "Watchers";
			this.colWatchers.Name = "colWatchers";
			// 
			// colDesc
			// 
			this.colDesc.HeaderText = "Description";
			this.colDesc.Name = "colDesc";
			// 
			// CtrCameraStreams
			// 
			this.Controls.Add(this.nDataGridView1);
			this.Name = "CtrCameraStreams";
			this.Size = new System.Drawing.Size(401, 245);
			((System.ComponentModel.ISupportInitialize)(this.nDataGridView1)).EndInit();
			this.ResumeLayout(false);
		}

	}
}

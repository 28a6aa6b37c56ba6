/*
 * Lets the user assign controller buttons to functions through a grid that has one row per
 * ControllerButtonFunction value. InitController stores the live controller once. AttachController
 * subscribes to its button presses, builds the rows and clones the controller into a working copy.
 * While a single row is selected, each button press moves that row's function onto the pressed
 * button in the copy, and the grid is redrawn from the copy. Save writes the copy into the live
 * controller and stamps the save time, Reset copies the live controller back, and DetachController
 * unsubscribes and empties the grid. InitController has to come before AttachController.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Controller;
using Quasaren.Common;
using Quasaren.Common.Controller.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;


namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Edits go to controllerCopy, and controller changes only on Save. Reset copies controller
    /// back over the edits.
    /// </summary>
    public class ControllerConfig : UserControl, Common.Interfaces.IClose, Common.Interfaces.ISave
    {
        /// <summary>
        /// The live controller that Save writes into. The attribute excludes this field from
        /// field-based serialization.
        /// </summary>
        [NonSerializedAttribute]
        private Controller.Controller controller = null;
        /// <summary>
        /// LoadConfig replaces this with a clone, so the instance created in InitController is used
        /// only until the first attach.
        /// </summary>
        private Controller.Controller controllerCopy = null;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// FunctionID and ButtonID are hidden columns. Rows are read and written through the column
        /// Name strings, so renaming a column breaks those lookups.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Function;
        private System.Windows.Forms.DataGridViewTextBoxColumn ButtonID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Button;
        private CtrlNPicture ctrlNPicture1;
        private CtrlNPicture ctrlNPicture2;
        private System.ComponentModel.IContainer components = null;

        public ControllerConfig()
        {
            this.InitializeComponent();
            ctrlNPicture1.BackColor = BasePalette.DimGray;
            ctrlNPicture2.BackColor = BasePalette.DimGray;
        }

        /// <summary>
        /// Returns true only when it stores the controller. Any exception also gives false.
        /// </summary>
        public bool InitController(Controller.Controller controller)
        {
            try
            {
                // Only the first controller given is ever kept, and later calls return false
                // without changing anything.
                if (this.controller != null)
                {
                    return false;
                }

                this.controller = controller;
                // A copy left from an earlier call is kept rather than replaced.
                if (controllerCopy == null)
                    controllerCopy = new Controller.Controller();
                // The copy is disabled so it holds edits without acting on button presses.
                controllerCopy.Enabled = false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when subscribing, building the rows and loading all succeed. If
        /// DataGridInit or LoadConfig throws, the handler stays subscribed even though this returns
        /// false.
        /// </summary>
        public bool AttachController()
        {
            try
            {
                // If InitController was never called, controller is null here. The exception is
                // caught and this returns false.
                controller.ButtonDown += new ControllerKeyboardHandler(controller_ButtonDown);
                // Each call adds another handler, so attaching twice makes every button press run
                // twice.
                DataGridInit();
                LoadConfig();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removing a newly built delegate works because delegates compare equal by target and
        /// method. With the rows cleared, later redraws have no rows to fill.
        /// </summary>
        public bool DetachController()
        {
            try
            {
                if (controller == null)
                {
                    return false;
                }

                controller.ButtonDown -= new ControllerKeyboardHandler(controller_ButtonDown);
                dataGridView1.Rows.Clear();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Needs controller to be set, because Clone is called on it directly. The copy is rebuilt
        /// from the live controller on every call, so edits not yet saved are lost.
        /// </summary>
        public void LoadConfig()
        {
            controllerCopy = (Controller.Controller)controller.Clone();
            // If Clone gives null, a new empty copy is made only when Root.Controller exists.
            // Otherwise the copy stays null and the grid reload below throws.
            if (controllerCopy == null)
            {
                if (Root.Controller != null)
                    controllerCopy = new Controller.Controller();
            }
            DataGridReloadButtons();
        }
        /// <summary>
        /// Only stamps the live controller with the current time. Save calls it only when the copy
        /// was written in successfully.
        /// </summary>
        public void SaveConfig()
        {
            controller.TimeLastSave = DateTime.Now;
        }

        /// <summary>
        /// Rows are cleared first, so a repeated attach does not duplicate them.
        /// </summary>
        private void DataGridInit()
        {
            dataGridView1.Rows.Clear();
            string[] str = Enum.GetNames(typeof(ControllerButtonFunction));
            foreach (string functionName in str)
            {
                // One row per enum value: the hidden FunctionID column keeps the numeric value and
                // the second column the name. For example, a member with value 3 gives the row {
                // 3, name, -1, "" }, where -1 means no button.
                int ind=(int)Enum.Parse(typeof(ControllerButtonFunction), functionName);
                dataGridView1.Rows.Add(new object[] { ind, functionName, -1, "" });
            }
        }

        /// <summary>
        /// Puts every row back to the unassigned markers, -1 for the button id and an empty name,
        /// before the buttons are written in again.
        /// </summary>
        private void DataGridClear()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                row.Cells["ButtonID"].Value = -1;
                row.Cells["Button"].Value = "";
            }
        }

        /// <summary>
        /// For example, a button with Index 2 and function value 3 sets the row whose FunctionID is
        /// 3 to ButtonID 2 and "Button:2". If two buttons carry the same function, the later one in
        /// Buttons wins.
        /// </summary>
        private void DataGridReloadButtons()
        {
            DataGridClear();
            foreach (Controller.Button button in controllerCopy.Buttons)
            {
                // Function 0 means the button is unassigned, so it fills no row.
                if (button.Function != 0)
                {
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if ((int)button.Function == (int)row.Cells["FunctionID"].Value)
                        {
                            row.Cells["ButtonID"].Value = button.Index;
                            row.Cells["Button"].Value = "Button:" + button.Index;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any earlier holder of the selected function is cleared first, so the press leaves that
        /// function on at most one button in the copy. The grid is redrawn even when no single row
        /// is selected.
        /// </summary>
        private void controller_ButtonDown(object sender, ButtonEventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 1)
            {
                try
                {
                    ControllerButtonFunction func = (ControllerButtonFunction)dataGridView1.SelectedRows[0].Cells["FunctionID"].Value;
                    foreach (Controller.Button button in controllerCopy.Buttons)
                    {
                        if (button.Function == func)
                            button.Function = 0;
                    }
                    // The button index is used as a list position. An index out of range throws,
                    // the catch skips the assignment, and the grid is redrawn unchanged.
                    controllerCopy.Buttons[e.button.Index].Function = func;
                }
                catch (Exception)
                {
                }
            }

            DataGridReloadButtons();
        }

        /// <summary>
        /// Attach button: subscribes to the controller and loads the grid.
        /// </summary>
        private void ctrlNPicture1_Click(object sender, EventArgs e)
        {
            AttachController();
        }

        /// <summary>
        /// Detach button: unsubscribes and empties the grid.
        /// </summary>
        private void ctrlNPicture2_Click(object sender, EventArgs e)
        {
            DetachController();
        }

        #region IClose Members

        /// <summary>
        /// Before InitController, controller is null and this call throws.
        /// </summary>
        public bool IsChanged()
        {
           // This depends on Controller.Equals comparing contents, since the copy is a separate
           // object.
           return !controller.Equals(controllerCopy);
        }

        /// <summary>
        /// Returns the result of copying the live controller over the copy.
        /// </summary>
        public bool Reset()
        {
            try
            {
                return Controller.Controller.SetSourceIntoDestination(controller, controllerCopy);
                
            }
            finally
            {
                // The grid is redrawn even if the copy-back throws, so the display always follows
                // controllerCopy.
                DataGridReloadButtons();
            }
        }

        /// <summary>
        /// Always returns null, and the setter ignores its value.
        /// </summary>
        public TreeNode Node
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string GetInfoChange()
        {
            return "";
        }

        #endregion

        #region ISave Members

        /// <summary>
        /// Returns true even when SetSourceIntoDestination reports false, in which case SaveConfig
        /// is skipped. An exception, such as controller being null, gives false.
        /// </summary>
        public bool Save()
        {
            try
            {
                // The live controller is disabled while the copy is written into it, so presses
                // are not handled against a half-updated button map.
                controller.Enabled = false;
                try
                {
                    if (Controller.Controller.SetSourceIntoDestination(controllerCopy, controller))
                        SaveConfig();
                }
                finally
                {
                    // This runs even if the copy throws, so the controller is always re-enabled.
                    controller.Enabled = true;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only with single full-row selection, so the user can pick a row but
        /// never edit it. Button presses are what change the assignments.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            FunctionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Function = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ButtonID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Button = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ctrlNPicture1 = new CtrlNPicture();
            ctrlNPicture2 = new CtrlNPicture();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            FunctionID,
            Function,
            ButtonID,
            Button});
            dataGridView1.Location = new System.Drawing.Point(0, 0);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new System.Drawing.Size(380, 217);
            dataGridView1.TabIndex = 0;
            // 
            // FunctionID
            // 
            FunctionID.HeaderText = "FunctionID";
            FunctionID.Name = "FunctionID";
            FunctionID.ReadOnly = true;
            FunctionID.Visible = false;
            FunctionID.Width = 65;
            // 
            // Function
            // 
            Function.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Function.HeaderText = "Function";
            Function.Name = "Function";
            Function.ReadOnly = true;
            // 
            // ButtonID
            // 
            ButtonID.HeaderText = "ButtonID";
            ButtonID.Name = "ButtonID";
            ButtonID.ReadOnly = true;
            ButtonID.Visible = false;
            ButtonID.Width = 74;
            // 
            // Button
            // 
            Button.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Button.HeaderText = "Button";
            Button.Name = "Button";
            Button.ReadOnly = true;
            // 
            // ctrlNPicture1
            // 
            ctrlNPicture1.BackColor = BasePalette.DimGray;
            ctrlNPicture1.Location = new System.Drawing.Point(12, 223);
            ctrlNPicture1.Name = "ctrlNPicture1";
            ctrlNPicture1.Size = new System.Drawing.Size(103, 22);
            ctrlNPicture1.Status = CtrlNPicture.ctrlState.Delabled;
            ctrlNPicture1.TabIndex = 1;
            ctrlNPicture1.Text = "Attach config";
            ctrlNPicture1.ToolTipString = "";
            ctrlNPicture1.Click += new System.EventHandler(ctrlNPicture1_Click);
            // 
            // ctrlNPicture2
            // 
            ctrlNPicture2.BackColor = BasePalette.DimGray;
            ctrlNPicture2.Location = new System.Drawing.Point(266, 223);
            ctrlNPicture2.Name = "ctrlNPicture2";
            ctrlNPicture2.Size = new System.Drawing.Size(103, 22);
            ctrlNPicture2.Status = CtrlNPicture.ctrlState.Delabled;
            ctrlNPicture2.TabIndex = 2;
            ctrlNPicture2.Text = "Detach config";
            ctrlNPicture2.ToolTipString = "";
            ctrlNPicture2.Click += new System.EventHandler(ctrlNPicture2_Click);
            // 
            // ControllerConfig
            // 
            Controls.Add(ctrlNPicture2);
            Controls.Add(ctrlNPicture1);
            Controls.Add(dataGridView1);
            Name = "ControllerConfig";
            Size = new System.Drawing.Size(381, 255);
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            ResumeLayout(false);
        }
    }

}

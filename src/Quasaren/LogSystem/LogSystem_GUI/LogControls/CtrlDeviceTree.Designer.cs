using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.LogSystem.LogSystem_GUI.LogControls;

public partial class CtrlDeviceTree
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    private DataGridViewCheckBoxColumn Column1;
    private TreeGridView treeGridView_devices;
    private TreeGridColumn ColumnName;
    private TreeGridTextAndImageColumn Column2;
    private TreeGridTextBoxColumn Column3;
    private DataGridViewCheckBoxColumn Column_checkbox;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle_ColumnHearder = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle_cells_default = new System.Windows.Forms.DataGridViewCellStyle();
        this.treeGridView_devices = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
        this.ColumnName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
        this.Column2 = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextAndImageColumn();
        this.Column3 = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
        this.Column_checkbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).BeginInit();
        SuspendLayout();
        // 
        // treeGridView_devices
        // 
        this.treeGridView_devices.AllowUserToAddRows = false;
        this.treeGridView_devices.AllowUserToDeleteRows = false;
        this.treeGridView_devices.AllowUserToResizeColumns = false;
        this.treeGridView_devices.AllowUserToResizeRows = false;
        this.treeGridView_devices.BackgroundColor = System.Drawing.Color.White;
        this.treeGridView_devices.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        dataGridViewCellStyle_ColumnHearder.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle_ColumnHearder.BackColor = BasePalette.BlackLight;
        dataGridViewCellStyle_ColumnHearder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        dataGridViewCellStyle_ColumnHearder.ForeColor = BasePalette.TextLight;
        dataGridViewCellStyle_ColumnHearder.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle_ColumnHearder.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle_ColumnHearder.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.treeGridView_devices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle_ColumnHearder;
        this.treeGridView_devices.ColumnHeadersVisible = false;
        this.treeGridView_devices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColumnName, Column2, Column3, Column_checkbox });
        dataGridViewCellStyle_cells_default.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle_cells_default.BackColor = BasePalette.GrayLight;
        dataGridViewCellStyle_cells_default.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        dataGridViewCellStyle_cells_default.ForeColor = BasePalette.TextDark;
        dataGridViewCellStyle_cells_default.SelectionBackColor = BasePalette.extra29;
        dataGridViewCellStyle_cells_default.SelectionForeColor = BasePalette.TextDark;
        dataGridViewCellStyle_cells_default.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.treeGridView_devices.DefaultCellStyle = dataGridViewCellStyle_cells_default;
        this.treeGridView_devices.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeGridView_devices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.treeGridView_devices.EnableHeadersVisualStyles = false;
        this.treeGridView_devices.GridColor = BasePalette.TextOrange;
        this.treeGridView_devices.Location = new System.Drawing.Point(0, 0);
        this.treeGridView_devices.Name = "treeGridView_devices";
        this.treeGridView_devices.RowHeadersVisible = false;
        this.treeGridView_devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.treeGridView_devices.Size = new System.Drawing.Size(309, 346);
        this.treeGridView_devices.TabIndex = 1;
        this.treeGridView_devices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_devices_CellClick);
        this.treeGridView_devices.Click += new System.EventHandler(this.treeGridView_devices_Click);
        // 
        // ColumnName
        // 
        this.ColumnName.DefaultNodeImage = null;
        this.ColumnName.HeaderText = "Name";
        this.ColumnName.Name = "ColumnName";
        this.ColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // Column2
        // 
        this.Column2.HeaderText = "Column2";
        this.Column2.Image = null;
        this.Column2.Name = "Column2";
        this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.Column2.Visible = false;
        this.Column2.Width = 50;
        // 
        // Column3
        // 
        this.Column3.HeaderText = "Column3";
        this.Column3.Name = "Column3";
        this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.Column3.Visible = false;
        this.Column3.Width = 50;
        // 
        // Column_checkbox
        // 
        this.Column_checkbox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
        this.Column_checkbox.FalseValue = "false";
        this.Column_checkbox.HeaderText = "Column4";
        this.Column_checkbox.IndeterminateValue = "false";
        this.Column_checkbox.Name = "Column_checkbox";
        this.Column_checkbox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.Column_checkbox.TrueValue = "true";
        this.Column_checkbox.Width = 5;
        // 
        // Column1
        // 
        this.Column1.HeaderText = "Column1";
        this.Column1.Name = "Column1";
        this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        // 
        // CtrlDeviceTree
        // 
        this.Controls.Add(this.treeGridView_devices);
        this.Name = "CtrlDeviceTree";
        this.Size = new System.Drawing.Size(309, 346);
        ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).EndInit();
        ResumeLayout(false);
    }

    #endregion

}

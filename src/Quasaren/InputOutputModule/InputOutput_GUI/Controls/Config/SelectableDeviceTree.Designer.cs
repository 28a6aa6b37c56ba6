using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;

partial class SelectableDeviceTree
{
    private System.ComponentModel.IContainer components;
    private TreeGridView treeGridView1;
    private DataGridViewCheckBoxColumn colCheckBox;
    private TreeGridColumn colName;
    private TreeGridTextBoxColumn colDescription;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var headerStyle = new DataGridViewCellStyle();
        var cellStyle = new DataGridViewCellStyle();
        treeGridView1 = new TreeGridView();
        colCheckBox = new DataGridViewCheckBoxColumn();
        colName = new TreeGridColumn();
        colDescription = new TreeGridTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)treeGridView1).BeginInit();
        SuspendLayout();
        // 
        // treeGridView1
        // 
        treeGridView1.AllowAllNodesSelection = false;
        treeGridView1.AllowSelectObjectInApp = true;
        treeGridView1.AllowUserToAddRows = false;
        treeGridView1.AllowUserToDeleteRows = false;
        treeGridView1.AllowUserToResizeColumns = false;
        treeGridView1.BackgroundColor = Color.FromArgb(230, 230, 230);
        treeGridView1.BorderStyleChild = null;
        treeGridView1.BorderStyleRoot = null;
        treeGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        headerStyle.BackColor = Color.FromArgb(40, 40, 40);
        headerStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
        headerStyle.ForeColor = Color.FromArgb(215, 215, 215);
        headerStyle.SelectionBackColor = SystemColors.Highlight;
        headerStyle.SelectionForeColor = SystemColors.HighlightText;
        headerStyle.WrapMode = DataGridViewTriState.True;
        treeGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
        treeGridView1.ColumnHeadersHeight = 34;
        treeGridView1.ColumnHeadersVisible = false;
        treeGridView1.Columns.AddRange(new DataGridViewColumn[] { colCheckBox, colName, colDescription });
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        cellStyle.BackColor = Color.FromArgb(230, 230, 230);
        cellStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
        cellStyle.ForeColor = Color.FromArgb(50, 50, 50);
        cellStyle.SelectionBackColor = Color.FromArgb(200, 200, 200);
        cellStyle.SelectionForeColor = Color.FromArgb(50, 50, 50);
        cellStyle.WrapMode = DataGridViewTriState.False;
        treeGridView1.DefaultCellStyle = cellStyle;
        treeGridView1.Dock = DockStyle.Fill;
        treeGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
        treeGridView1.EnableHeadersVisualStyles = false;
        treeGridView1.GridColor = Color.FromArgb(0, 0, 0);
        treeGridView1.Location = new Point(0, 0);
        treeGridView1.MultiSelect = false;
        treeGridView1.Name = "treeGridView1";
        treeGridView1.OnDrag = false;
        treeGridView1.ReadOnly = true;
        treeGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        treeGridView1.RowHeadersVisible = false;
        treeGridView1.RowHeadersWidth = 62;
        treeGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        treeGridView1.ShowFormHint = false;
        treeGridView1.Size = new Size(508, 527);
        treeGridView1.TabIndex = 0;
        treeGridView1.CellClick += treeGridView1_CellClick;
        // 
        // colCheckBox
        // 
        colCheckBox.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        colCheckBox.FillWeight = 30F;
        colCheckBox.HeaderText = "Select";
        colCheckBox.MinimumWidth = 8;
        colCheckBox.Name = "colCheckBox";
        colCheckBox.ReadOnly = true;
        colCheckBox.Width = 30;
        // 
        // colName
        // 
        colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colName.DefaultNodeImage = null;
        colName.HeaderText = "Stream";
        colName.MinimumWidth = 8;
        colName.Name = "colName";
        colName.ReadOnly = true;
        colName.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // colDescription
        // 
        colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        colDescription.HeaderText = "Column4";
        colDescription.MinimumWidth = 8;
        colDescription.Name = "colDescription";
        colDescription.ReadOnly = true;
        colDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
        colDescription.Visible = false;
        colDescription.Width = 150;
        // 
        // SelectableDeviceTree
        // 
        AutoScaleDimensions = new SizeF(9F, 20F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(treeGridView1);
        Name = "SelectableDeviceTree";
        Size = new Size(508, 527);
        ((System.ComponentModel.ISupportInitialize)treeGridView1).EndInit();
        ResumeLayout(false);
    }
}

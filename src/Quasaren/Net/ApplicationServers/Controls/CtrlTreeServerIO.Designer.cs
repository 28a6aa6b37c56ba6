using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.Net.ApplicationServers.Controls;

public partial class CtrlTreeServerIO
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private TreeGridView treeGridView;
    private System.Windows.Forms.Timer timer;

    #region Component Designer generated code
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

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle cellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.treeGridView = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.ColumnInputNb = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.ColumnPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnAuth = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // treeGridView
            // 
            this.treeGridView.AllowAllNodesSelection = false;
            this.treeGridView.AllowSelectObjectInApp = true;
            this.treeGridView.AllowUserToAddRows = false;
            this.treeGridView.AllowUserToDeleteRows = false;
            this.treeGridView.AllowUserToResizeRows = false;
            this.treeGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.treeGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeGridView.BorderStyleChild = null;
            this.treeGridView.BorderStyleRoot = null;
            this.treeGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            cellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            cellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            cellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView.ColumnHeadersDefaultCellStyle = cellStyle1;
            this.treeGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.treeGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnInputNb,
            this.ColumnPath,
            this.ColumnDesc,
            this.ColumnOn,
            this.ColumnAuth});
            cellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            cellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            cellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            cellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            cellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            cellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView.DefaultCellStyle = cellStyle2;
            this.treeGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.treeGridView.EnableHeadersVisualStyles = false;
            this.treeGridView.GridColor = System.Drawing.Color.Black;
            this.treeGridView.Location = new System.Drawing.Point(0, 0);
            this.treeGridView.Name = "treeGridView";
            this.treeGridView.OnDrag = true;
            this.treeGridView.RowHeadersVisible = false;
            this.treeGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView.ShowFormHint = true;
            this.treeGridView.Size = new System.Drawing.Size(690, 437);
            this.treeGridView.TabIndex = 5;
            this.treeGridView.SelectionChanged += new System.EventHandler(this.treeGridView_SelectionChanged);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // ColumnInputNb
            // 
            this.ColumnInputNb.DefaultNodeImage = null;
            this.ColumnInputNb.HeaderText = "I/O number";
            this.ColumnInputNb.Name = "ColumnInputNb";
            this.ColumnInputNb.ReadOnly = true;
            this.ColumnInputNb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnInputNb.Width = 150;
            // 
            // ColumnPath
            // 
            this.ColumnPath.HeaderText = "Path";
            this.ColumnPath.Name = "ColumnPath";
            this.ColumnPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnPath.Width = 150;
            // 
            // ColumnDesc
            // 
            this.ColumnDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnDesc.HeaderText = "Description";
            this.ColumnDesc.Name = "ColumnDesc";
            this.ColumnDesc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnOn
            // 
            this.ColumnOn.HeaderText = "On";
            this.ColumnOn.Name = "ColumnOn";
            this.ColumnOn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnAuth
            // 
            this.ColumnAuth.HeaderText = "Authorization";
            this.ColumnAuth.Name = "ColumnAuth";
            this.ColumnAuth.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CtrlTreeServerIO
            // 
            this.AllowDrop = true;
            this.Controls.Add(this.treeGridView);
            this.Name = "CtrlTreeServerIO";
            this.Size = new System.Drawing.Size(690, 437);
            this.Load += new System.EventHandler(this.CtrlTreeServerIO_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).EndInit();
            this.ResumeLayout(false);

    }

    private TreeGridColumn ColumnInputNb;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPath;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDesc;
    private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnOn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnAuth;

    #endregion
}

using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_GUI.Controls
{
    partial class PlaybackClientList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.treeGridView1 = new TreeGridView();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeGridView1
            // 
            this.treeGridView1.AllowUserToAddRows = false;
            this.treeGridView1.AllowUserToDeleteRows = false;
            this.treeGridView1.AllowUserToResizeRows = false;
            this.treeGridView1.BackgroundColor = Color.GhostWhite;
            this.treeGridView1.BorderStyle = BorderStyle.None;
            this.treeGridView1.BorderStyleChild = null;
            this.treeGridView1.BorderStyleRoot = null;
            this.treeGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = BasePalette.BlackLight;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = BasePalette.TextLight;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.treeGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.treeGridView1.ColumnHeadersHeight = 17;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = BasePalette.GrayLight;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = BasePalette.TextDark;
            dataGridViewCellStyle2.SelectionBackColor = BasePalette.extra29;
            dataGridViewCellStyle2.SelectionForeColor = BasePalette.TextDark;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.treeGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.treeGridView1.Dock = DockStyle.Fill;
            this.treeGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.treeGridView1.EnableHeadersVisualStyles = false;
            this.treeGridView1.GridColor = Color.Black;
            this.treeGridView1.Location = new Point(0, 0);
            this.treeGridView1.Name = "treeGridView1";
            this.treeGridView1.OnDrag = true;
            this.treeGridView1.RowHeadersVisible = false;
            this.treeGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView1.ShowFormHint = true;
            this.treeGridView1.Size = new Size(530, 444);
            this.treeGridView1.TabIndex = 2;
            // 
            // PlaybackClientList
            // 
            this.Controls.Add(this.treeGridView1);
            this.Name = "PlaybackClientList";
            this.Size = new Size(530, 444);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private TreeGridView treeGridView1;
    }
}

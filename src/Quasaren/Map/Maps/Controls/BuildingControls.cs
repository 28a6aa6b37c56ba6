/*
 * Provides a transparent, bordered control that the user drags with the left mouse button, copying
 * its position and size into a Building as it moves. MouseDown fixes the press origin (screen
 * cursor and Left/Top), MouseMove first copies the bounds into the Building and then calls
 * MoveObject to shift the control, and MouseUp ends the drag and repaints the parent. The "Set
 * bitmap" context menu item opens a file dialog, and its FileOk handler sets the chosen image as
 * the Building's background.
 */
using Quasaren.Map.Maps.Common;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace Quasaren.Map.Maps.Controls
{
    /// <summary>
    /// Transparent user control that the user can drag to move. It writes its bounds back into the
    /// bound Building.
    /// </summary>
    public class BuildingControls : UserControl
    {
        private Building building;
        /// <summary>
        /// Plain get/set with no side effects. While it is null, mouse moves still drag the control
        /// but copy nothing.
        /// </summary>
        public Building Building
        {
            get
            {
                return building;
            }

            set
            {
                building = value;
            }
        }
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem_setBitmap;
        private NOpenFileDialog openFileDialog1;

        public BuildingControls()
        {
            InitializeComponent();
            BackColor = BasePalette.Transparent;
        }

        private bool isMouseDown = false;
        /// <summary>
        /// lastPositionX/Y hold the last cursor coordinate seen and are used only to skip an axis
        /// that has not changed. downPosition and downLeft/downTop stay fixed for the whole drag as
        /// the origin for deltas.
        /// </summary>
        private int lastPositionX = 0;
        private int lastPositionY = 0;
        private int downPositionX = 0;
        private int downPositionY = 0;
        private int downLeft = 0;
        private int downTop = 0;

        /// <summary>
        /// Records the screen cursor and the control position at press time. Moves are computed
        /// from these, which avoids drift as Left and Top change.
        /// </summary>
        private void BuildingControls_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            // Control.MousePosition is in screen coordinates, which do not shift as the control
            // moves, unlike e.Location, which is relative to this control.
            lastPositionX = Control.MousePosition.X;
            lastPositionY = Control.MousePosition.Y;
            downPositionX = Control.MousePosition.X;
            downPositionY = Control.MousePosition.Y;
            downLeft = Left;
            downTop = Top;
        }

        private void BuildingControls_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            // Asks the parent to repaint once the drag ends.
            Parent.Invalidate();
        }

        /// <summary>
        /// Example: pressed at screen X 100 with Left at 40; the cursor now at 130 gives Left = 40
        /// + 30 = 70.
        /// </summary>
        private void MoveObject(int newX, int newY)
        {
            // Each axis is handled separately, so a purely vertical drag never rewrites Left.
            if (newX != lastPositionX)
            {
                int deltaX = newX - downPositionX;
                lastPositionX = newX;
                Left = downLeft + deltaX;
            }
            if (newY != lastPositionY)
            {
                int deltaY = newY - downPositionY;
                lastPositionY = newY;
                Top = downTop + deltaY;
            }
        }

        /// <summary>
        /// Bounds are copied before the move, so Building lags by one move event. The final
        /// position is stored by the next event after release.
        /// </summary>
        private void BuildingControls_MouseMove(object sender, MouseEventArgs e)
        {
            if (building != null)
            {
                building.X = Left;
                building.Y = Top;
                building.Width = Width;
                building.Height = Height;
            }

            // Only the left button drags. A move with no button pressed still copies the current
            // bounds into Building.
            if (e.Button == MouseButtons.Left)
            {
                MoveObject(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void toolStripMenuItem_setBitmap_Click(object sender, EventArgs e)
        {
            // The result is not checked here; the image is loaded in the FileOk handler, which
            // runs only when the user confirms a file.
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Resizes the control to the chosen image's pixel size.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!ImageConverterUtils.TryFromFile(openFileDialog1.FileName, out System.Drawing.Image image))
            {
                // Cancelling keeps the dialog open when the file cannot be read as an image, and
                // the Building and size stay as they were.
                e.Cancel = true;
                return;
            }
            building.BackGroundImage = image;
            Width = building.BackGroundImage.Width;
            Height = building.BackGroundImage.Height;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem_setBitmap = new ToolStripMenuItem();
            this.openFileDialog1 = new NOpenFileDialog();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();

            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem_setBitmap});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(126, 26);
            this.toolStripMenuItem_setBitmap.Name = "toolStripMenuItem_setBitmap";
            this.toolStripMenuItem_setBitmap.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_setBitmap.Text = "Set bitmap";
            this.toolStripMenuItem_setBitmap.Click += new EventHandler(this.toolStripMenuItem_setBitmap_Click);

            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);

            this.BackColor = BasePalette.Transparent;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "BuildingControls";
            this.Size = new System.Drawing.Size(262, 214);
            this.MouseDown += new MouseEventHandler(this.BuildingControls_MouseDown);
            this.MouseMove += new MouseEventHandler(this.BuildingControls_MouseMove);
            this.MouseUp += new MouseEventHandler(this.BuildingControls_MouseUp);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

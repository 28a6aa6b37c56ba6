using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// The tree column's cell: indents its text by the node's level and draws the node's image,
    /// the tree lines and the +/- glyph; a click on the glyph expands or collapses the node.
    /// </summary>
    public class TreeGridCell : DataGridViewTextBoxCell
    {
        private const int INDENT_WIDTH = 20;
        private const int INDENT_MARGIN = 5;
        private const int GLYPH_SIZE = 8;
        private int glyphWidth;
        internal bool IsSited;
        private Padding _previousPadding;
        private int _imageWidth = 0, _imageHeight = 0, _imageHeightOffset = 0;

        public TreeGridCell()
        {
            glyphWidth = 15;
            IsSited = false;
        }

        public override object Clone()
        {
            TreeGridCell c = (TreeGridCell)base.Clone();
            c.glyphWidth = glyphWidth;
            return c;
        }

        /// <summary>
        /// Text of the cell; written to Value only when it changes, so equal refreshes do not
        /// repaint.
        /// </summary>
        public string Text
        {
            get { return Value == null ? null : Value.ToString(); }
            set
            {
                if (Text != value)
                    Value = value;
            }
        }

        internal protected virtual void UnSited()
        {
            IsSited = false;
            Style.Padding = _previousPadding;
        }

        internal protected virtual void Sited()
        {
            IsSited = true;
            _previousPadding = Style.Padding;
            UpdateStyle();
        }

        /// <summary>
        /// Sets the left padding so the text starts after the indent, the glyph and the image.
        /// </summary>
        internal protected virtual void UpdateStyle()
        {
            if (!IsSited)
                return;
            TreeGridNode node = OwningNode;
            if (node == null)
                return;

            int level = Level;
            Padding p = _previousPadding;

            Image image = node.Image;
            if (image != null)
            {
                _imageWidth = image.Width + 2;
                _imageHeight = image.Height + 2;
            }
            else
            {
                _imageWidth = glyphWidth;
                _imageHeight = 0;
            }

            int rowHeight = node.Height;
            if (rowHeight < _imageHeight)
            {
                Style.Padding = new Padding(p.Left + (level * INDENT_WIDTH) + _imageWidth + INDENT_MARGIN,
                    p.Top + (_imageHeight / 2), p.Right, p.Bottom + (_imageHeight / 2));
                _imageHeightOffset = 2;
            }
            else
            {
                Style.Padding = new Padding(p.Left + (level * INDENT_WIDTH) + _imageWidth + INDENT_MARGIN,
                    p.Top, p.Right, p.Bottom);
                _imageHeightOffset = 0;
            }
        }

        public int Level
        {
            get
            {
                TreeGridNode row = OwningNode;
                if (row != null)
                    return row.Level;
                return -1;
            }
        }

        protected virtual int GlyphMargin
        {
            get { return ((Level - 1) * INDENT_WIDTH) + INDENT_MARGIN; }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            TreeGridNode node = OwningNode;
            if (node == null)
                return;

            Image image = node.Image;
            if (IsSited && (_imageHeight == 0) != (image == null))
                UpdateStyle();

            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            Rectangle glyphRect = new Rectangle(cellBounds.X + GlyphMargin, cellBounds.Y, INDENT_WIDTH, cellBounds.Height - 1);

            if (image != null)
            {
                Point pp;
                if (_imageHeight > cellBounds.Height)
                    pp = new Point(glyphRect.X + glyphWidth, cellBounds.Y + _imageHeightOffset);
                else
                    pp = new Point(glyphRect.X + glyphWidth, (cellBounds.Height / 2 - _imageHeight / 2) + cellBounds.Y);

                System.Drawing.Drawing2D.GraphicsContainer gc = graphics.BeginContainer();
                graphics.SetClip(cellBounds);
                graphics.DrawImageUnscaled(image, pp);
                graphics.EndContainer(gc);
            }

            TreeGridView grid = node._grid;
            if (grid == null)
                return;

            int midY = glyphRect.Top + glyphRect.Height / 2;
            int glyphX = glyphRect.X + (glyphWidth - GLYPH_SIZE) / 2;

            if (grid.ShowLines)
            {
                using (Pen linePen = new Pen(SystemColors.ControlDark, 1.0f))
                {
                    linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    int lineX = glyphX + GLYPH_SIZE / 2;
                    bool isLastSibling = node.IsLastSibling;
                    bool isFirstSibling = node.IsFirstSibling;
                    if (node.Level == 1)
                    {
                        if (isFirstSibling && isLastSibling)
                            graphics.DrawLine(linePen, lineX, midY, glyphRect.Right, midY);
                        else if (isFirstSibling)
                        {
                            graphics.DrawLine(linePen, lineX, midY, glyphRect.Right, midY);
                            graphics.DrawLine(linePen, lineX, midY, lineX, cellBounds.Bottom);
                        }
                        else if (isLastSibling)
                        {
                            graphics.DrawLine(linePen, lineX, midY, glyphRect.Right, midY);
                            graphics.DrawLine(linePen, lineX, cellBounds.Top, lineX, midY);
                        }
                        else
                        {
                            graphics.DrawLine(linePen, lineX, midY, glyphRect.Right, midY);
                            graphics.DrawLine(linePen, lineX, cellBounds.Top, lineX, cellBounds.Bottom);
                        }
                    }
                    else
                    {
                        graphics.DrawLine(linePen, lineX, midY, glyphRect.Right, midY);
                        graphics.DrawLine(linePen, lineX, cellBounds.Top, lineX, isLastSibling ? midY : cellBounds.Bottom);

                        // The vertical lines of the parents that still have siblings below.
                        TreeGridNode previousNode = node.Parent;
                        int horizontalStop = lineX - INDENT_WIDTH;
                        while (previousNode != null && !previousNode.IsRoot)
                        {
                            if (previousNode.HasChildren && !previousNode.IsLastSibling)
                                graphics.DrawLine(linePen, horizontalStop, cellBounds.Top, horizontalStop, cellBounds.Bottom);
                            previousNode = previousNode.Parent;
                            horizontalStop = horizontalStop - INDENT_WIDTH;
                        }
                    }
                }
            }

            if (node.HasChildren)
            {
                Rectangle box = new Rectangle(glyphX, midY - GLYPH_SIZE / 2, GLYPH_SIZE, GLYPH_SIZE);
                graphics.FillRectangle(SystemBrushes.Window, box);
                graphics.DrawRectangle(SystemPens.ControlDark, box);
                graphics.DrawLine(SystemPens.ControlText, box.Left + 2, midY, box.Right - 2, midY);
                if (!node.IsExpanded)
                    graphics.DrawLine(SystemPens.ControlText, box.Left + GLYPH_SIZE / 2, box.Top + 2, box.Left + GLYPH_SIZE / 2, box.Bottom - 2);
            }
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseUp(e);
            TreeGridNode node = OwningNode;
            if (node != null && node._grid != null)
                node._grid._inExpandCollapseMouseCapture = false;
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // A click left of the text (on the indent, glyph or image) toggles the node.
            if (e.Location.X > InheritedStyle.Padding.Left)
            {
                base.OnMouseDown(e);
            }
            else
            {
                TreeGridNode node = OwningNode;
                if (node != null && node._grid != null)
                {
                    node._grid._inExpandCollapseMouseCapture = true;
                    if (node.IsExpanded)
                        node.Collapse();
                    else
                        node.Expand();
                }
            }
        }

        public TreeGridNode OwningNode
        {
            get { return base.OwningRow as TreeGridNode; }
        }
    }
}

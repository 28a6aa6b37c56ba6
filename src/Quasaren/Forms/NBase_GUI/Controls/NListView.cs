/*
 * Owner-drawn list view with full-row selection and a palette-based look. Each item background and
 * each sub-item's text is painted here, after BeginDrawItem and BeginDrawSubItem handlers get a
 * chance to change the chosen colour. Column headers get a dark fill, centred text and separator
 * lines. Hover repaints are limited through item Tags: the item under the mouse is invalidated
 * once and tagged, and any invalidation of the control clears every tag. Because this control
 * overwrites item Tag values, callers should not store their own data there.
 */
namespace Quasaren.Forms.NBase_GUI.Controls {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class NListView : ListView {
        private ListViewItem mouseBeginSel;
        private int sortColumn = 0;
        /// <summary>
        /// Private keys for the two custom events in the component's Events list.
        /// </summary>
        private object eBeginDrawSubItem = new object();
        private object eBeginDrawItem = new object();
       
        public NListView() {
            // Required so that the DrawItem, DrawSubItem and DrawColumnHeader handlers below are
            // used in place of the system drawing.
            OwnerDraw = true;
            FullRowSelect = true;
            DrawItem += new DrawListViewItemEventHandler(NListView_DrawItem);
            DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(NListView_DrawColumnHeader);
            DrawSubItem += new DrawListViewSubItemEventHandler(NListView_DrawSubItem);
            MouseMove += new MouseEventHandler(NListView_MouseMove);
            Invalidated += new InvalidateEventHandler(NListView_Invalidated);
            ColumnWidthChanged += new ColumnWidthChangedEventHandler(NListView_ColumnWidthChanged);
            MouseDown += new MouseEventHandler(NListView_MouseDown);
            MouseUp += new MouseEventHandler(NListView_MouseUp);

            // Double buffering lessens flicker from the frequent per-item invalidations on mouse
            // move.
            this.DoubleBuffered = true;
            BackColor = CalsavexPalette.BasePalette.GrayLight;
            ForeColor = CalsavexPalette.BasePalette.TextDark;
        }

        //Definição de eventos personalizados dentro da aplicação
        public event DrawNListViewSubItemEventHandler BeginDrawSubItem {
            // Handlers are kept in the component's Events list under a private key, and each add
            // or remove locks on that key.
            add {
                lock (this.eBeginDrawSubItem) {
                    this.Events.AddHandler(this.eBeginDrawSubItem, value);
                }
            }
            remove {
                lock (this.eBeginDrawSubItem) {
                    this.Events.RemoveHandler(this.eBeginDrawSubItem, value);
                }
            }
        }

        /// <summary>
        /// Raised from DrawSubItem before the text is drawn; a handler may change TextColor, and
        /// the new value is used for the text.
        /// </summary>
        protected virtual void OnBeginDrawSubItem(DrawNListSubViewItemEventArgs e) {
            DrawNListViewSubItemEventHandler handler = this.Events[this.eBeginDrawSubItem] as DrawNListViewSubItemEventHandler;
            if (handler != null) {
                handler(this, e);
            }
        }

        public event DrawNListViewItemEventHandler BeginDrawItem {
            add {
                lock (this.eBeginDrawItem) {
                    this.Events.AddHandler(this.eBeginDrawItem, value);
                }
            }
            remove {
                lock (this.eBeginDrawItem) {
                    this.Events.RemoveHandler(this.eBeginDrawItem, value);
                }
            }
        }

        /// <summary>
        /// Raised from DrawItem before the background is filled; a handler may replace BackColor.
        /// </summary>
        protected virtual void OnBeginDrawItem(DrawNListViewItemEventArgs e) {
            DrawNListViewItemEventHandler handler = this.Events[this.eBeginDrawItem] as DrawNListViewItemEventHandler;
            if (handler != null) {
                handler(this, e);
            }
        }
        
        //Funções básicas de redimensionamento do listview e dos scrolls
        private void NListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e) {
            // Repaints the whole control so headers and cells follow the new column widths.
            Invalidate();
        }

        /// <summary>
        /// Any invalidation, including the per-item one from MouseMove, clears every item's Tag,
        /// which lets each item be repainted again on hover.
        /// </summary>
        private void NListView_Invalidated(object sender, InvalidateEventArgs e) {
            //chnage mode to tag free mode
            foreach (ListViewItem item in Items) {
                if (item == null) return;
                item.Tag = null;
            }
        }

        /// <summary>
        /// Hovering an untagged item first calls Invalidate on its bounds, which runs the
        /// Invalidated handler and clears all tags. Only then is this item tagged. Further moves
        /// over the same item do nothing until the pointer reaches another item or the control is
        /// invalidated again.
        /// </summary>
        private void NListView_MouseMove(object sender, MouseEventArgs e) {
            ListViewItem item = GetItemAt(e.X, e.Y);
            if (item != null && item.Tag == null) {
                Invalidate(item.Bounds);
                item.Tag = "tagged";   //Freeze redraw of items...performance issue
            }
        }

        private void NListView_MouseDown(object sender, MouseEventArgs e) {
            mouseBeginSel = GetItemAt(e.X, e.Y);
        }

        private void NListView_MouseUp(object sender, MouseEventArgs e) {
        }


        private void NListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
            using (StringFormat sf = new StringFormat()) {
                // Left alignment needs no case because StringFormat defaults to Near.
                switch (e.Header.TextAlign) {
                    case HorizontalAlignment.Center: sf.Alignment = StringAlignment.Center; break;
                    case HorizontalAlignment.Right: sf.Alignment = StringAlignment.Far; break;
                }
                // Text stays on one line, is cut at a character boundary and is centred vertically
                // in the cell.
                sf.FormatFlags = sf.FormatFlags | StringFormatFlags.NoWrap;
                sf.Trimming = StringTrimming.Character;
                sf.LineAlignment = StringAlignment.Center;

                Color textColor = CalsavexPalette.BasePalette.TextDark;
                // Selected rows use light text against the darker selected background set in
                // DrawItem.
                if (e.Item.Selected) textColor = CalsavexPalette.BasePalette.TextLight;
                
                DrawNListSubViewItemEventArgs currentArgs = new DrawNListSubViewItemEventArgs(e);
                currentArgs.TextColor = textColor;
                
                OnBeginDrawSubItem(currentArgs);
                using (Pen textPen = new Pen(currentArgs.TextColor)) {
                    // For a solid pen, Brush gives a brush of the pen's colour, so the text is
                    // painted in the colour as adjusted by handlers.
                    e.Graphics.DrawString(e.SubItem.Text, Font, textPen.Brush, e.Bounds, sf);
                }
            }
        }


        private void NListView_DrawItem(object sender, DrawListViewItemEventArgs e) {
            // Only the background is filled here; text is left to the sub-item handler.
            DrawNListViewItemEventArgs currentArgs = new DrawNListViewItemEventArgs(e);
            if (e.Item != null && e.Item.Selected) {
                currentArgs.BackColor = CalsavexPalette.BasePalette.GraphiteLight;
            }
            else { 
                currentArgs.BackColor = CalsavexPalette.BasePalette.GrayLight;
            }
               
            OnBeginDrawItem(currentArgs);

            using (Pen backPen = new Pen(currentArgs.BackColor)) {
                e.Graphics.FillRectangle(backPen.Brush, e.Bounds);
            }
        }
    

        private void NListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
            using (StringFormat sf = new StringFormat()) {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = sf.FormatFlags | StringFormatFlags.NoWrap;
                sf.FormatFlags = sf.FormatFlags | StringFormatFlags.NoClip;

                using (Pen linePen = new Pen(CalsavexPalette.BasePalette.Graphite)) {
                    using (Pen backPen = new Pen(CalsavexPalette.BasePalette.BlackLight)) {
                        using (Pen textPen = new Pen(CalsavexPalette.BasePalette.TextLight)) {
                            // Turns off system header drawing. The header is filled, then each
                            // column after the first gets a vertical line at its left edge, then
                            // the caption is drawn centred.
                            e.DrawDefault = false;
                            e.Graphics.FillRectangle(backPen.Brush, e.Bounds);
                            if (e.ColumnIndex > 0)
                                e.Graphics.DrawLine(linePen, e.Bounds.Location, new Point(e.Bounds.Location.X, e.Bounds.Location.Y + e.Bounds.Height));
                            e.Graphics.DrawString(e.Header.Text, Font, textPen.Brush, e.Bounds, sf);

                        }
                    }
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e) {
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e) {
            base.OnColumnClick(e);
        }

        /// <summary>
        /// Clears to black before the base paint; exceptions during painting are swallowed.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            try {
                e.Graphics.Clear(Color.Black);
                base.OnPaint(e);
            } catch {
                //ignore
            }
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }
    }
}

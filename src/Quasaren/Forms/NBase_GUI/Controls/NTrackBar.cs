/*
 * Draws a horizontal bar over a scale of item slots, with an arrow at the selected index and a
 * thin line at a reset index, and lets the user pick a slot with the mouse. Mouse X is turned into
 * a percent of the scale width, that percent is turned into an index through PositionPercent, and
 * the clamping Position setter raises PositionChanged and repaints. Resizing the scale replaces
 * the items array and clamps the position again. A right click jumps back to PositionInit and
 * raises ResetPosition. The mouse handlers and OnPaint share isPosChanging, which chooses the
 * arrow colour while dragging.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// Control with trackbar that navigate across Items.
    /// </summary>
    [DesignTimeVisible(true)]
    [DefaultEvent("PositionChanged")]
    public class NTrackBar : UserControl
    {
        #region Properties

        /// <summary>
        /// Position changed event
        /// </summary>
        public event EventHandler PositionChanged;

        /// <summary>
        /// Occurs when scale is resized.
        /// </summary>
        public event EventHandler ScaleSizeChanged;
        /// <summary>
        /// Raised after a right click has moved Position back to PositionInit, whether or not the
        /// index actually changed.
        /// </summary>
        public event EventHandler ResetPosition;

        private int position;
        /// <summary>
        /// The array length is the scale size that every clamp uses; it starts with 100 empty
        /// slots, so CurrentItem reads null until those slots are filled.
        /// </summary>
        private object[] items = new object[100];
        /// <summary>
        /// Index restored by a right click; the PositionInit setter clamps it into the items range
        /// in the same way as Position.
        /// </summary>
        private int positionInit = 0;

        private Color colorLine = BasePalette.GrayLight;

        /// <summary>
        /// Color of position marker
        /// </summary>
        private Color colorPosition = BasePalette.Black;
        /// <summary>
        /// Arrow colour used instead of ColorPosition while the left button drags the marker.
        /// </summary>
        private Color colorPositionSel = BasePalette.Orange;

        /// <summary>
        /// Pixel gap between each control edge and each end of the bar; painting and mouse hit
        /// testing both use it, so clicks map onto the drawn bar.
        /// </summary>
        private int marginX = 6;

        /// <summary>
        /// Bar thickness in pixels; OnPaint centres the bar vertically.
        /// </summary>
        private int heightLine = 4;

        /// <summary>
        /// Set by a left press inside the scale and cleared on mouse up or leave; mouse moves
        /// change the position only while it is set.
        /// </summary>
        private bool isPosChanging = false;

        private IContainer components = null;

        public Color ColorLine
        {
            get { return colorLine; }
            set { colorLine = value; }
        }
        public Color ColorPosition
        {
            get { return colorPosition; }
            set { colorPosition = value; }
        }

        public Color ColorPositionSel
        {
            get { return colorPositionSel; }
            set { colorPositionSel = value; }
        }
        /// <summary>
        /// Scale items
        /// </summary>
        public object[] Items
        {
            get { return items; }
            protected set { items = value; }
        }

        /// <summary>
        /// Currently selected scale item
        /// </summary>
        public object CurrentItem
        {
            get
            {
                // A missing array or an out-of-range index yields null instead of throwing; an
                // unfilled slot also reads as null.
                if (items != null)
                    if (Position < items.Length && Position >= 0)
                        return items[Position];
                return null;
            }
        }

        /// <summary>
        /// Currently selected scale position
        /// </summary>
        public int Position
        {
            get
            {
                return position;
            }
            set
            {
                // Clamps into 0..Length-1, so on a 100-item scale 150 becomes 99 and -3 becomes 0.
                if (value >= items.Length)
                    value = items.Length - 1;
                if (value < 0)
                    value = 0;

                // PositionChanged and the repaint fire only on a real change, so assigning the
                // same index again raises nothing.
                if (position != value)
                {
                    position = value;
                    OnPositionChanged();
                }

            }
        }

        /// <summary>
        /// Currently selected scale position
        ///  da se ta oznaka pokaze na slidebaru kot v scaling na hand
        /// </summary>
        public int PositionInit
        {
            get
            {
                return positionInit;
            }
            set
            {
                // Same clamping as Position, but no event or repaint follows, so the marker line
                // moves on the next paint.
                if (value >= items.Length)
                    value = items.Length - 1;
                if (value < 0)
                    value = 0;

                positionInit = value;
            }
        }

        /// <summary>
        /// Scale size in percent (0 - first postition, 100 - last position
        /// </summary>
        protected double PositionPercent
        {
            get
            {
                // The index is divided by the last index: with 100 items, position 99 gives 100
                // and position 50 gives about 50.5.
                if (items != null && items.Length != 0)
                {
                    return GetPositionInPercent(position, items.Length - 1);
                }

                return 0;
            }
            set
            {
                if (value >= 0 && value <= 100)
                {
                    // The setter multiplies by Length rather than Length-1: 50% of 100 items gives
                    // index 50, and 100% gives 100, which the Position setter clamps to 99. Values
                    // outside 0..100 are ignored.
                    if (items != null && items.Length != 0)
                        Position = (int)((value * items.Length) / 100.0);
                }
            }
        }

        /// <summary>
        /// Begin of scale on X coordinate in height of the marker
        /// </summary>
        protected int ScaleBegin
        {
            get
            {
                // With the default margin of 6 and a width of 200, the scale runs from X 6 to 194,
                // which is a width of 188.
                return ClientRectangle.X + marginX;
            }
        }

        /// <summary>
        /// End of scale on X coordinate in height of the marker
        /// </summary>
        protected int ScaleEnd
        {
            get
            {
                return ClientRectangle.Width - marginX;
            }
        }

        /// <summary>
        /// (End-Begin)
        /// </summary>
        protected int ScaleWidth
        {
            get
            {
                return ScaleEnd - ScaleBegin;
            }
        }

        /// <summary>
        /// Total scale size
        /// </summary>
        public int ScaleSize
        {
            get
            {
                return items.Length;
            }
            set
            {
                // A size of zero or less, or the current size, is ignored.
                if (value != items.Length && value > 0)
                {
                    // The new array starts empty, so any items stored before are dropped.
                    items = new object[value];
                    // Runs the Position setter again so the index is clamped into the new length,
                    // which raises PositionChanged if the index had to move.
                    Position = position;
                    OnScaleSizeChanged();
                }
            }
        }

        #endregion

        #region Constructors


        /// <summary>
        /// Default constructor
        /// </summary>
        public NTrackBar()
        {
            InitializeComponent();
            // Paints through an off-screen buffer, so the frequent repaints during a drag do not
            // flicker.
            DoubleBuffered = true;
        }

        #region Events for Form Designer

        protected virtual void OnPositionChanged()
        {
            if (PositionChanged != null)
                PositionChanged(this, new EventArgs());

            // Repaints so the arrow follows every position change, including changes set from
            // code.
            this.Invalidate();
        }

        protected virtual void OnScaleSizeChanged()
        {
            if (ScaleSizeChanged != null)
                ScaleSizeChanged(this, new EventArgs());
        }

        protected virtual void OnResetPosition()
        {
            if (ResetPosition != null)
                ResetPosition(this, new EventArgs());
        }

        #endregion
        #endregion

        #region Methods

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            Rectangle drawArea = ClientRectangle;
            // Shrinks the client area down to the bar: for 200 by 20, Inflate(-6, -8) gives X 6, Y
            // 8, width 188 and height 4.
            drawArea.Inflate(-marginX, -(drawArea.Height - heightLine) / 2);
            Color clr = ColorPosition;


            // Only the arrow changes colour while dragging; the reset marker keeps ColorPosition
            // through blackP.
            if (isPosChanging) clr = ColorPositionSel;

            using (Pen back = new Pen(colorLine))
            {
                using (Pen arrow = new Pen(clr))
                {
                    using (Pen blackP = new Pen(ColorPosition))
                    {
                        g.FillRectangle(back.Brush, drawArea);

                        // da se ta oznaka pokaze na slidebaru kot v scaling na hand
                        if (positionInit > -1)
                        {
                            // The reset marker uses the same percent mapping as the arrow, so
                            // positionInit 0 sits on the left edge of the bar.
                            int xOffset = (int)(drawArea.X + (GetPositionInPercent(positionInit, items.Length - 1) / 100 * drawArea.Width));
                            g.DrawLine(blackP, xOffset, drawArea.Top, xOffset, drawArea.Bottom - 1);
                        }

                        //izris puscice
                        int size = 4;
                        // The compound assignment also moves drawArea.Y up by 6 (from 8 to 2 in
                        // the default size), and that value becomes the row of the arrow's base.
                        int pointerTop = drawArea.Y += -6;
                        // Row of the bar's top edge, where the arrow tip points; it is 8 in the
                        // default size because drawArea.Height is still 4 here.
                        int arrowTop = (ClientRectangle.Height - drawArea.Height) / 2;
                        // Pixel offset of the selected index along the bar: position 50 of 100
                        // items is 50.5% of 188, which truncates to 94.
                        int offset = (int)((PositionPercent / 100) * drawArea.Width);

                        // A downward triangle with its tip on the top of the bar and a base 2*size
                        // wide, 6 pixels above the tip.
                        Point[] points =
                            {
                            new Point(drawArea.X + offset, ClientRectangle.Y + arrowTop),
                            new Point(drawArea.X + offset - size, ClientRectangle.Y + pointerTop),
                            new Point(drawArea.X + offset + size, ClientRectangle.Y + pointerTop),
                        };

                        // Filled and then outlined in the same colour.
                        g.FillPolygon(arrow.Brush, points);
                        g.DrawPolygon(arrow, points);

                    }
                }
            }
        }


        /// <summary>
        /// Calculates position percentage
        /// </summary>
        /// <param name="position">Scale position</param>
        /// <param name="width">Total scale width</param>
        /// <returns>Position on the scale on 100% scale.</returns>
        protected double GetPositionInPercent(int position, int width)
        {
            // A width of zero or less, as with a one-item scale or a control narrower than both
            // margins, maps every position to 0 instead of dividing by zero.
            if (width > 0)
            {
                if (position < 0)
                    return 0;
                else if (position > width)
                    return 100;
                else
                    return ((position * 1.0d) / width) * 100;
            }
            else
                return 0;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Only a drag that began with a left press inside the scale moves the marker; moves
            // outside the scale are ignored rather than clamped to an end.
            if (e.Button == MouseButtons.Left && isPosChanging)
                if (e.X >= ScaleBegin && e.X <= ScaleEnd)
                {
                    // Pixel to percent: X 100 on the default scale gives 94 of 188, which is 50%,
                    // and then index 50 on 100 items.
                    double newPos = GetPositionInPercent(e.X - ScaleBegin, ScaleWidth);
                    PositionPercent = newPos;
                }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
                if (e.X >= ScaleBegin && e.X <= ScaleEnd)
                {
                    // Set before the position changes, so the repaint triggered by
                    // OnPositionChanged draws the arrow in ColorPositionSel.
                    isPosChanging = true;
                    double newPos = GetPositionInPercent(e.X - ScaleBegin, ScaleWidth);
                    PositionPercent = newPos;
                }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Repaints so the arrow gets its normal colour back even when the position did not
            // change.
            isPosChanging = false;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving the control ends the drag, so coming back with the button still held does
            // not resume it.
            isPosChanging = false;
            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Right)
            {
                if (positionInit > -1)
                {
                    // Position raises PositionChanged only if the index differs, but ResetPosition
                    // below fires on every right click.
                    Position = positionInit;
                    OnResetPosition();
                }
            }
        }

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
            this.SuspendLayout();
            this.Name = "NTrackBar";
            this.Size = new Size(200, 20);
            this.ResumeLayout(false);
        }


        #endregion
    }
}

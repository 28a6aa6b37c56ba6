/*
 * One cell of a schedule bar that paints itself onto a Graphics. The owner sets its position,
 * size, a DefaultStates value and the hover, click, enabled and text flags, then calls Draw. Draw
 * looks up the brush for that state in Common.Root.DefaultScheduleState. It fills the cell either
 * as one rectangle or, for slow states, as two triangles split along the diagonal, then adds the
 * text, a dark overlay when disabled, the borders and a click marker. The position and size
 * setters also update the rectangle used for the border and text.
 */
using System.Drawing;
using System.Windows.Forms;

using Quasaren.Common.Enums;



namespace Quasaren.Forms.FenvaZa.DataElements
{
    public class BarElement
    {
        #region --- Property ---
        //--- Property ---
        private bool enabled = true;
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        
        protected int id = -1;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private bool clickMouse = false;
        public bool ClickMouse
        {
            get { return clickMouse; }
            set { clickMouse = value; }
        }

        /// <summary>
        /// Draw overwrites this for every state it resolves, and the unresolved path never reads
        /// it, so a value set from outside has no effect on drawing.
        /// </summary>
        private bool isSlow = false;
        public bool IsSlow
        {
            get { return isSlow; }
            set { isSlow = value; }
        }
        

        /// <summary>
        /// 12 pixels, measured in pixels rather than points.
        /// </summary>
        protected Font elementFont = new Font("Arial", 12, GraphicsUnit.Pixel);
        /// <summary>
        /// When true, Draw adds a line along the right edge with the 2-pixel pen p.
        /// </summary>
        public bool rightBorderBold = false;

        private Common.Enums.DefaultStates defaultState;

        protected Color textColor = Color.Black;
        protected Pen p = new Pen(Brushes.Black, 2);
        /// <summary>
        /// Must be true for drawText to paint elementText.
        /// </summary>
        public bool isText = false;
        protected string elementText = "";
        public string ElementText
        {
            get { return elementText; }
            set { elementText = value; }
        }
      
        
        public Common.Enums.DefaultStates DefaultState
        {
            get
            {
                return defaultState;
            }

            set
            {
                defaultState = value;
            }
        }

        //--- Kwadrat ---
        protected StringFormat stringFormat;
        /// <summary>
        /// Assigning Rec does not update positionX, positionY, width or height. The fills and
        /// triangles use those fields, while the border and text use rec, so set position and size
        /// through the individual setters to keep the two in step.
        /// </summary>
        protected Rectangle rec;
        public Rectangle Rec
        {
            get { return rec; }
            set { rec = value; }
        }
        /// <summary>
        /// Position and size all start at -1 until the owner sets them.
        /// </summary>
        protected int positionX = -1;
        public int PositionX
        {
            get { return positionX; }
            set { positionX = value; rec.X = value; }
        }
        protected int positionY = -1;
        public int PositionY
        {
            get { return positionY; }
            set { positionY = value; rec.Y = value; }
        }
        protected int width = -1;
        public int Width
        {
            get { return width; }
            set { width = value; rec.Width = value; }
        }
        protected int height = -1;
        public int Height
        {
            get { return height; }
            set { height = value; rec.Height = value; }
        }
        protected bool isMouseOver = false;
        public bool IsMouseOver
        {
            get { return isMouseOver; }
            set { isMouseOver = value; }
        }

        #endregion --- Property ---


        #region --- Konstruktor ---
        //--- Konstruktor ---
        public BarElement()
        {
            rec = new Rectangle();
            // Only horizontal alignment is centred; line alignment keeps the StringFormat default,
            // so text sits at the top of rec.
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            
        }
        //--- Destruktor ---
        ~BarElement()
        {
        }
        #endregion --- Konstruktor ---

        /// <summary>
        /// Shared by all elements: black at alpha 100 of 255, about 39 percent opacity. It darkens
        /// a disabled cell.
        /// </summary>
        static SolidBrush BrushDisabled = new SolidBrush(Color.FromArgb(100, 0, 0, 0));
        public void Draw(Graphics g)
        {
            Brush b1 = Brushes.White;
            // b2 fills the lower-right triangle and stays white unless the state is
            // RecordSlowContinuousOnEvent.
            Brush b2 = Brushes.White;

            // ss stays null when the root state object or its state list is missing, or when
            // defaultState matches no case; Draw then uses the light gray fallback.
            Common.Base.Schedule.ScheduleStates ss = null;
            //--- Gdy element z bazy default ---
            if (Common.Root.DefaultScheduleState != null)
            {
                if (Common.Root.DefaultScheduleState.DefScheduleStates != null)
                {
                    // Each plain case clears isSlow and each Slow case sets it, so the resolved
                    // state alone picks the solid or diagonal fill.
                    switch (defaultState)
                    {
                        case DefaultStates.Record:
                            ss = Common.Root.DefaultScheduleState.DefScheduleStates.Record;
                            isSlow = false;
                            break;

                        case DefaultStates.Alarm:
                            ss = Common.Root.DefaultScheduleState.DefScheduleStates.Alarm;
                            isSlow = false;
                            break;

                        case DefaultStates.MotionDetection:
                            ss = Common.Root.DefaultScheduleState.DefScheduleStates.MotionDetection;
                            isSlow = false;
                            break;

                        case DefaultStates.AlarmAndMotionDetection:
                            ss = Common.Root.DefaultScheduleState.DefScheduleStates.AlarmAndMotionDetection;
                            isSlow = false;
                            break;

                        case DefaultStates.Empty:
                            ss = Common.Root.DefaultScheduleState.DefScheduleStates.Empty;
                            isSlow = false;
                            break;
                        case DefaultStates.RecordSlow:
                            ss = Common.Root.DefaultScheduleState.DefScheduleStates.RecordSlow;
                            isSlow = true;
                            break;

                        case DefaultStates.AlarmSlow:
                            ss = Common.Root.DefaultScheduleState.DefScheduleStates.AlarmSlow;
                            isSlow = true;
                            break;

                        case DefaultStates.MotiondetectionSlow:
                            ss = Common.Root.DefaultScheduleState.DefScheduleStates.MotionDetectionSlow;
                            isSlow = true;
                            break;

                        case DefaultStates.AlarmAndMotionDetectionSlow:
                            ss = Common.Root.DefaultScheduleState.DefScheduleStates.AlarmAndMotionDetectionSlow;
                            isSlow = true;
                            break;

                        case DefaultStates.RecordSlowContinuousOnEvent:
                            ss = Common.Root.DefaultScheduleState.DefScheduleStates.RecordSlowContinuousOnEvent;
                            isSlow = true;

                            // Here the upper-left half shows this state's brush and the
                            // lower-right half shows the Record brush, instead of white.
                            b2 = Common.Root.DefaultScheduleState.DefScheduleStates.Record.StateBrush;
                            break;

                    }

                }
            }

            // The fallback draws gray fill, border and text but never the disabled overlay.
            if (ss == null)
            {
                //--- Wypelnianie ---
                g.FillRectangle(Brushes.LightGray, positionX, positionY, width, height);
                //--- Kontur ---
                if (!isMouseOver)
                    g.DrawRectangle(Pens.Black, rec);
                //--- Tekst ---
                drawText(g);
            }
            else
            {
                if (isSlow)
                {
                    b1 = ss.StateBrush;
                    // Upper-left triangle: top-left, bottom-left, top-right. For a cell at (10,5)
                    // sized 20x8 the points are (10,5), (10,13), (30,5).
                    Point[] curvePoints1 =
                     {
                         new Point(positionX, positionY),
                         new Point(positionX, positionY + height),
                         new Point(positionX + width, positionY)
                    };
                    g.FillPolygon(b1, curvePoints1);



                    // Lower-right triangle: bottom-left, bottom-right, top-right. The same cell
                    // gives (10,13), (30,13), (30,5), so the two triangles meet on the diagonal.
                    Point[] curvePoints2 =
                        {
                         new Point(positionX, positionY + height),
                         new Point(positionX + width, positionY + height),
                         new Point(positionX + width, positionY)
                    };
                    g.FillPolygon(b2, curvePoints2);
                }
                else
                {
                    //--- Wypelnianie ---
                    g.FillRectangle(ss.StateBrush, positionX, positionY, width, height);
                }//else - isSlow
                //--- Tekst ---
                drawText(g);
                //--- Kontur ---

                if (!Enabled)
                    g.FillRectangle(BrushDisabled, positionX, positionY, width, height);
                // The black border is drawn after the text and the disabled overlay, so it is not
                // dimmed. It is skipped while hovered, and the pink outline below takes its place.
                if (!isMouseOver)
                    g.DrawRectangle(Pens.Black, rec);
            }



            
            //--- Kontur ---
            if (isMouseOver)
            {
                g.DrawRectangle(new Pen(Color.Pink), rec);
            }
            if (rightBorderBold)
            {
                // The line sits on x = positionX + width, the same column as the border's right
                // side, but 2 pixels wide.
                g.DrawLine(p, positionX + width, positionY, positionX + width, positionY + height);
            }
            if (clickMouse)
            {
                // Click marker: a black triangle pointing down from the top edge to the bottom
                // centre. A cell at (10,5) sized 20x8 gives (10,5), (20,13), (30,5). The centre
                // uses integer division, so a width of 21 still puts it at +10.
                Point[] curvePoints3 =new Point[3];
                curvePoints3[0].X = positionX;
                curvePoints3[0].Y = PositionY;
                curvePoints3[1].X = positionX + width / 2;
                curvePoints3[1].Y = PositionY + height;
                curvePoints3[2].X = positionX + width;
                curvePoints3[2].Y = PositionY;
                g.FillPolygon(Brushes.Black, curvePoints3);
            }
        }

        #region --- Rysowanie tesktu ---
        /// <summary>
        /// Text is black, laid out inside rec with stringFormat, and drawn only when isText is set.
        /// </summary>
        private void drawText(Graphics g)
        {
            if (isText)
            {
                g.DrawString(elementText, elementFont, Brushes.Black, rec, stringFormat);
            }//if (isText) 
        }//private void drawText(Graphics g) 
        #endregion --- Rysowanie tesktu --- 

    }//public class BarElement
}

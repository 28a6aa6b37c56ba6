/*
 * Draws a horizontal strip of 96 cells, each a BarElement with a state, and lets the user set
 * states with the mouse. DrawScheduleBar lays the cells out across the width. OnPaint copies
 * states from the attached ScheduleDay (SD) into the cells before drawing, so SD.States overrides
 * cell state at each repaint. Mouse down records the start cell, and mouse move stores the cursor
 * in client coordinates in point. paintCell then fills every cell from the start to the cursor,
 * writing each change to the cell and to SD.States and raising ScheduleStateChanged.
 * paintCell(pos, state) and paint4Cell let another control set one cell or a block of four from
 * code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.DataElements;
using Quasaren.Common.Enums;
using Quasaren.Common.Base;
using Quasaren.Forms;
using Quasaren.Common;
using Quasaren.Common.Base.Schedule;

namespace Quasaren.TorteDor.Controls
{
	[ToolboxItem(true)]
    public partial class ScheduleBarControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Handlers receive ScheduleBarControlEventArgs built from the current left-button flag.
        /// </summary>
        public delegate void ScheduleHandler(object sender, ScheduleBarControlEventArgs e);
        /// <summary>
        /// The yellow brush and pen draw the hover border, and the old ones draw the resting black
        /// border; both pairs are created once in Init and reused.
        /// </summary>
        private SolidBrush brush,
                            oldBrush;
        private Pen oldPen,
                            pen;
        public bool clicked = false;
        /// <summary>
        /// State written into each cell the left button paints; the label bar also uses it for its
        /// left-button fills.
        /// </summary>
        public DefaultStates clickedElementState = DefaultStates.NotChecked;
        /// <summary>
        /// Fixed at 96 with no setter; it sizes scBar and bounds every index check below.
        /// </summary>
        private int elementCount = 96;
        private Color oldBorderColor;
        private Color borderColor;
        private Point point;
        /// <summary>
        /// Starts empty and is replaced by 96 cells in the constructor; index i is the cell's Id
        /// and its slot in SD.States.
        /// </summary>
        public BarElement[] scBar = new BarElement[0];
        /// <summary>
        /// Set on button press and cleared on release; while either flag is true, mouse moves paint
        /// cells.
        /// </summary>
        public bool leftMouseButton = false;
        public bool rightMouseButton = false;
        /// <summary>
        /// When true, paintCell(pos, state) and paint4Cell ignore their calls; the mouse paths do
        /// not check it.
        /// </summary>
        private bool isHolidayBar = false;
        private int id = -1;
        /// <summary>
        /// Index of the cell under the cursor at mouse down, or -1 when no press is in progress;
        /// paintCell fills from here to the cursor.
        /// </summary>
        private int posBeginEdit = -1;

        public ScheduleBarControl()
        {
            InitializeComponent();

            // Any exception during setup is caught and discarded, so the control is still created
            // and DoubleBuffered is set either way.
            try
            {
                // Pens must exist before any drawing, so Init runs first.
                Init();

                scBar = new BarElement[elementCount];
                for (int i = 0; i < elementCount; i++)
                {
                    BarElement bar = new BarElement();
                    // New cells start as Absence until SD supplies states.
                    bar.DefaultState = DefaultStates.Absence;
                    bar.Id = i;

                    scBar[i] = bar;
                }

                DrawScheduleBar(elementCount);
            }
            catch (Exception ex)
            {
            }

            this.DoubleBuffered = true;
        }

        public int ElementCount
        {
            get { return elementCount; }
        }

        // Создадим событие, которое будет об этом сообщать
        public event System.EventHandler ScheduleStateChanged;
        /// <summary>
        /// Lets another control raise ScheduleStateChanged after paintCell(pos, state) or
        /// paint4Cell, which change cells without raising it.
        /// </summary>
        public void UpdateScheduleStateChanged()
        {
            if (ScheduleStateChanged != null)
                ScheduleStateChanged(this, new EventArgs());
        }

        public bool IsHolidayBar {
            set { isHolidayBar = value; }
        }

        public event ScheduleBarControl.ScheduleHandler ScheduleControlChanged;
        /// <summary>
        /// Raises ScheduleControlChanged with the current left-button flag, or does nothing when no
        /// handler is attached.
        /// </summary>
        public void OnScheduleChanged()
        {
            if (ScheduleControlChanged != null)
            {
                ScheduleControlChanged(this, new ScheduleBarControlEventArgs(this.leftMouseButton));
            }
        }

        public event ScheduleBarControl.ScheduleHandler ScheduleLeftMouseButtonOn;
        /// <summary>
        /// Raised on both left press and left release; the flag is set before each call, so the
        /// args carry true on press and false on release.
        /// </summary>
        public void OnScheduleLeftMouseButtonOn()
        {
            if (ScheduleLeftMouseButtonOn != null)
            {
                ScheduleLeftMouseButtonOn(this, new ScheduleBarControlEventArgs(this.leftMouseButton));
            }
        }

        public ScheduleDay SD
        {
            get {return sD;}
            // Assigning a ScheduleDay re-lays out the cells and invalidates, so the next OnPaint
            // pulls its States; assigning null skips the refresh and the cells keep their last
            // states.
            set {
                sD = value;
                if (sD != null)
                {
                    RefreshAll();
                } 
            }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private ScheduleDay sD;
        private int MouseXPos;
        private int MouseYPos;

        #region Функции
        /// <summary>
        /// Инициализация графических параметров интерфейса
        /// </summary>
        private void Init()
        {
            oldBorderColor = Color.Black;
            borderColor = Color.Yellow;

            brush = new SolidBrush(borderColor);
            pen = new Pen(brush);

            oldBrush = new SolidBrush(oldBorderColor);
            oldPen = new Pen(oldBrush);
        }

        /// <summary>
        /// Разрисовать графическую полосу.
        /// </summary>
        /// <param name="elementCount">
        /// Количество разрисовываемых элементов - данная функция должна отрисовать такое количество элементов.
        /// </param>
        public void DrawScheduleBar(int elementCount)
        {
            // Cells span Width - 1 by Height - 1 pixels.
            int span = this.Width - 1;
            int cellHeight = this.Height - 1;
            // p is the left edge of the next cell; it starts at 0 and each cell begins where the
            // previous one ended, so there are no gaps.
            int p = Convert.ToInt32(0 / scBar.Length);

            // The loop count comes from the parameter while widths divide by scBar.Length, so
            // passing a smaller count lays out only the leading cells at their full-strip
            // positions.
            for (int i = 0; i < elementCount; i++)
            {
                scBar[i].PositionX = p;
                scBar[i].PositionY = 0;
                scBar[i].Height = cellHeight;
                // The integer division is done last to spread the rounding across the strip: with
                // span = 563 and 96 cells, cell 0 ends at 5 and cell 1 at 11, so widths come out as 5
                // or 6 and the cells never drift past the edge.
                int nextx = Convert.ToInt32(span * (i + 1)/ scBar.Length);
                scBar[i].Width = nextx - p;

                p = scBar[i].PositionX + scBar[i].Width;
            }
            // Queues a repaint with the new geometry.
            Invalidate();
        }

        /// <summary>
        /// Перегрузка функции, для заполнения графической полосы.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            int bottom = this.Height - 1;

            Graphics graphics = e.Graphics;
            for (int i = 0; i < scBar.Length; i++)
            {
                if (scBar[i] != null) {
                    scBar[i].rightBorderBold = false; 
                    // Every fourth cell (indexes 3, 7, 11, ...) gets a bold right border,
                    // splitting the strip into groups of four.
                    if ((i + 1) % 4 == 0)
                    {
                        scBar[i].rightBorderBold = true;      
                    }
                    // When SD holds states, they overwrite each cell's state before drawing; a
                    // change made only to a cell is lost at the next repaint unless it is also
                    // written to SD.States.
                    if (SD != null && SD.States != null) { 
                        scBar[i].DefaultState = SD.States[i];
                    }
                }

                scBar[i].Draw(graphics);
            }

            // The black outer border is drawn last, over the cells.
            e.Graphics.DrawRectangle(oldPen, 0, 0, this.Width, bottom);
        }

        /// <summary>
        /// Перегрузка функции - вызывается при движении мыши над компонентом.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Uses the screen cursor converted to client coordinates rather than e.Location, and
            // stores it in point, which paintCell reads.
            MouseXPos = Control.MousePosition.X;
		    MouseYPos = Control.MousePosition.Y;

            point = PointToClient(new Point(MouseXPos, MouseYPos));

            using (Graphics graphics = CreateGraphics())
            {
                // Draws the yellow hover border directly on screen; OnMouseLeave redraws it in
                // black.
                graphics.DrawRectangle(pen, 0, 0, this.Width, this.Height - 1);

                // While a button is held, fills from the press cell to the cursor; exceptions from
                // painting are swallowed so a move never throws.
                if (leftMouseButton || rightMouseButton)
                {
                        try
                        {
                            paintCell();
                        }
                        catch
                        {
                        }
                } else {
                    // With no button held, any leftover start cell is cleared.
                    posBeginEdit = -1;
                }
            }
        }

        /// <summary>
        /// Перегрузка функции обработки события - покидание компонентом мыши.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            using (Graphics graphics = CreateGraphics())
            {
                graphics.DrawRectangle(oldPen, 0, 0, this.Width, this.Height - 1);
            }
        }

        /// <summary>
        /// Перегрузка функции обработки события - нажатия на кнопку мыши.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Start cell of the drag, read by paintCell on later moves.
            posBeginEdit = GetBarIndex(e.Location);
            if (e.Button == MouseButtons.Left)
            {
                leftMouseButton = true;
                this.OnScheduleLeftMouseButtonOn();
            }

            if (e.Button == MouseButtons.Right)
                rightMouseButton = true;
        }

        /// <summary>
        /// Перегрузка функции обработки события - отпускания кнопки мыши.
        /// <param name="e"></param>
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing any button ends the drag range.
            posBeginEdit = -1;
            if (e.Button == MouseButtons.Left)
            {
                leftMouseButton = false;
                this.OnScheduleLeftMouseButtonOn();
            }

            if (e.Button == MouseButtons.Right)
                rightMouseButton = false;
        }

        protected override void OnClick(EventArgs e)
        {
            // Paints only if a button flag is still set when Click is raised.
            if (leftMouseButton || rightMouseButton)
            {
                try
                {
                    paintCell();
                }
                catch
                {
                }
            };
        }

        /// <summary>
        /// Maps an x coordinate to a cell index using a float cell width. For example, width 564
        /// gives span 563 and cellWidth about 5.865; x = 12 gives 12 / 5.865 = 2.05, truncated to
        /// 2, which matches cell 2 laid out from 11 to 17.
        /// </summary>
        private int GetBarIndex(Point pt)
        {
		    float span = this.Width - 1;
		    float cellWidth = span / scBar.Length;
		    int posX = (int)(pt.X/cellWidth);

            return posX;
        }

        /// <summary>
        /// Returns null for an index outside 0 to elementCount - 1.
        /// </summary>
        private BarElement GetBar(Point pt)
        {
            int posX = GetBarIndex(pt);

            if (posX >= 0 && posX < elementCount)
                return scBar[posX];
            else
                return null;
        }

        /// <summary>
        /// Закрасить ячейку.
        /// </summary>
        public void paintCell()
        {
            // Same mapping as GetBarIndex, but from the stored point rather than an event
            // location.
            float span = this.Width- 1;
            float cellWidth = span / scBar.Length;
            int posX = (int)(point.X / cellWidth);
		
			if (posX >= 0 && posX < elementCount) {

                // Orders the range so dragging left also works: a press at 10 with the cursor at 7
                // gives cells 7 to 10. With no recorded press (-1), only the cursor cell is
                // filled.
                int beginPos = posBeginEdit;
                int endPos = posX;
                if (beginPos > endPos) { endPos = posBeginEdit; beginPos = posX; }
                if (beginPos < 0 ) beginPos = endPos;

                for (int resultPos = beginPos; resultPos <= endPos; resultPos++)
                {
                    // Redraws a cell only when its state actually changed, so repeated moves over
                    // already filled cells draw nothing.
                    if (UpdateState(resultPos))
                    {
				        using (Graphics graphics = CreateGraphics()) {
					        scBar[resultPos].Draw(graphics);	
				        }
                    }
                }
			}
        }

        /// <summary>
        /// Requires SD to be non-null. Creates SD.States on the first write, seeded from the
        /// current cell states so untouched cells keep their values.
        /// </summary>
        private void EnsureStates()
        {
            if (SD.States == null)
            {
                SD.States = new DefaultStates[scBar.Length];
                for (int i = 0; i < scBar.Length; i++)
                    SD.States[i] = scBar[i].DefaultState;
            }
        }

        private bool UpdateState(int pos)
        {
            // Left paints clickedElementState and right paints Absence; if both flags are set,
            // right is applied last and wins. Each write goes to the cell and to SD.States, and
            // ScheduleStateChanged fires for each cell whenever SD is set, even if the state did
            // not change.
            DefaultStates prevState = scBar[pos].DefaultState;
            if (this.leftMouseButton)
            {
                scBar[pos].DefaultState = clickedElementState;

                if (SD != null) { 
                    EnsureStates();
                    SD.States[pos] = scBar[pos].DefaultState;
                    if (ScheduleStateChanged != null)
                        ScheduleStateChanged(this, new EventArgs());
                }

            }

            if (this.rightMouseButton)
            {
                scBar[pos].DefaultState = DefaultStates.Absence;

                if (SD != null)
                {
                    EnsureStates();
                    SD.States[pos] = DefaultStates.Absence;
                    if (ScheduleStateChanged != null)
                        ScheduleStateChanged(this, new EventArgs());
                }
            }

            // True only when the cell's state differs from before, which tells paintCell whether
            // to redraw.
            return !(scBar[pos].DefaultState == prevState);
        }

        /// <summary>
        /// Установить в определенной позиции определенный код состояния графика работ.
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="state"></param>
        public void paintCell(int pos, DefaultStates state)
        {
			// Unlike the mouse path, this sets an explicit state, does nothing on a holiday bar or
			// for an out-of-range pos, and raises no event; callers use
			// UpdateScheduleStateChanged.
			if (!isHolidayBar) 
			{				
                if (pos >= 0 && pos < elementCount) 
                {
                    bool isChanged = !(scBar[pos].DefaultState == state);
                    scBar[pos].DefaultState = state;
					
					if (SD != null){ 
						EnsureStates();
						SD.States[pos] = scBar[pos].DefaultState;
					}
					
					if (isChanged) 
					{
					    using (Graphics graphics = CreateGraphics()) 
						{
							scBar[pos].Draw(graphics);	
						}
                    }
                }
			}
        }


        public void paint4Cell(int pos, DefaultStates state)
        {
            // pos counts groups of four cells, so pos 5 covers cells 20 to 23. With 96 cells, any
            // resultPos below 96 is a multiple of four, so resultPos + 3 is at most 95.
            int resultPos = pos * 4;
            if (!isHolidayBar)
            {
                if (resultPos >= 0 && resultPos < elementCount)
                {
                    bool isChanged1 = !(scBar[resultPos].DefaultState == state);
                    bool isChanged2 = !(scBar[resultPos + 1].DefaultState == state);
                    bool isChanged3 = !(scBar[resultPos + 2].DefaultState == state);
                    bool isChanged4 = !(scBar[resultPos + 3].DefaultState == state);

                    scBar[resultPos].DefaultState = state;
                    scBar[resultPos + 1].DefaultState = state;
                    scBar[resultPos + 2].DefaultState = state;
                    scBar[resultPos + 3].DefaultState = state;

                    if (SD != null)
                    {
                        EnsureStates();
                        SD.States[resultPos] = scBar[resultPos].DefaultState;
                        SD.States[resultPos + 1] = scBar[resultPos + 1].DefaultState;
                        SD.States[resultPos + 2] = scBar[resultPos + 2].DefaultState;
                        SD.States[resultPos + 3] = scBar[resultPos + 3].DefaultState;
                    }


                    // One Graphics serves all four redraws, and each cell is drawn only if it
                    // changed.
                    using (Graphics graphics = CreateGraphics())
                    {
                        if (isChanged1) scBar[resultPos].Draw(graphics);
                        if (isChanged2) scBar[resultPos + 1].Draw(graphics);
                        if (isChanged3) scBar[resultPos + 2].Draw(graphics);
                        if (isChanged4) scBar[resultPos + 3].Draw(graphics);
                    }
                }
            }
        }


        /// <summary>
        /// Обновление данных.
        /// </summary>        
        public void RefreshAll()
        {
            DrawScheduleBar(elementCount);
        }

        /// <summary>
        /// Сбросить полосу расписания
        /// </summary>
        public void ResetScheduleBarControl()
        {
            // Sets every cell to Work_in_5, and when SD is attached every SD.States entry too,
            // creating States if it is missing; a disposed control is left alone.
            if (!this.IsDisposed)
            {
                for (int i = 0; i < scBar.Length; i++)
                {
                    if (SD != null)
                    {
                        if (SD.States == null)
                            SD.States = new DefaultStates[scBar.Length];

                        SD.States[i] = DefaultStates.Work_in_5;
                    }
                    scBar[i].DefaultState = DefaultStates.Work_in_5;
                }

                // Repaints the whole strip at once instead of drawing cells one by one.
                Invalidate();
            }
        }


        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Copies Enabled to each cell, then repaints so the cells are drawn with the new flag.
            foreach (BarElement item in this.scBar)
                item.Enabled = this.Enabled;

            this.Invalidate();
        }
        #endregion
    }
}

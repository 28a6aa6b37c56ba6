/*
 * Draws a strip of cells above a set of ScheduleBarControl rows and lets a press or drag on it
 * fill the matching cells in every row in ScheduleBars. Mouse down records the start cell and
 * fills at once. Each move with a button held fills from that start to the cursor. Every covered
 * cell goes through onScheduleLabelBarClicked, or onScheduleLabelBarTextClicked in text mode.
 * Those raise this control's own event, then call paintCell (one cell) or paint4Cell (a group of
 * four) on each row, followed by UpdateScheduleStateChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Quasaren.Forms.FenvaZa.DataElements;
using Quasaren.Common.Enums;
using Quasaren.Common.Base.Schedule;

namespace Quasaren.TorteDor.Controls
{
	[ToolboxItem(true)]
    public partial class ScheduleLabelBar : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Handlers receive ScheduleLabelBarEventArgs built from the cell position.
        /// </summary>
        public delegate void scheduleLabelBarClickedHandler(object sender, ScheduleLabelBarEventArgs e);

        /// <summary>
        /// Колличество элементов графика работ - по умолчанию  - 96, т.к. 24 часа * 4 (т.е. 15 мин)
        /// </summary>
        private int elementCount;
        /// <summary>
        /// Данные, необходимые для отрисовки графика работ.
        /// </summary>
        private BarElement[] slBar = new BarElement[0];

        private bool leftMouseButton = false;
        /// <summary>
        /// In text mode, cells show their index and fills address groups of four cells in the rows.
        /// </summary>
        private bool isText = false;
        /// <summary>
        /// Gives every fourth cell a bold right border, but only outside text mode.
        /// </summary>
        private bool isRightBorder = false;

        private Point point;

        /// <summary>
        /// The rows to fill; a row has to be added here for this strip to affect it.
        /// </summary>
        public List<ScheduleBarControl> ScheduleBars {get;} = new List<ScheduleBarControl>();

        private int MouseXPos;
        private int MouseYPos;
        /// <summary>
        /// Cell under the cursor at mouse down, or -1 after release; fills run from here to the
        /// cursor.
        /// </summary>
        private int posBegin = -1;

        public ScheduleLabelBar()
        {
            InitializeComponent();
					
			// Set before InitLabelBar, which sizes slBar from it.
			elementCount = 96;
            InitLabelBar();

            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Создадим событие, которое будет выбросено когда кто-нибуть сделает щелчок на графике.
        /// </summary>
        public event scheduleLabelBarClickedHandler scheduleLabelBarClicked;
        /// <summary>
        /// Определим функцию возбуждающую событие.
        /// </summary>
        /// <param name="pos"></param>
        public void onScheduleLabelBarClicked(int pos)
        {
            // Raises the event first, then fills the same position in each row.
            ScheduleLabelBarEventArgs e = new ScheduleLabelBarEventArgs(pos);
            if (scheduleLabelBarClicked != null)
            {
                // Событие отсутствует, если ни один Т не начал его прослушивание.
                scheduleLabelBarClicked(this, e);
            }

            foreach (ScheduleBarControl s in ScheduleBars)
            {
                // An error in one row is caught so the remaining rows are still filled.
                try
                {
                    // The right button paints Absence; otherwise each row paints its own
                    // clickedElementState, so one click can set different states in different
                    // rows.
                    if (e.Button == MouseButtons.Right)
                        s.paintCell(e.GetPosition, DefaultStates.Absence);
                    else
                        s.paintCell(e.GetPosition, s.clickedElementState);
                    // paintCell(pos, state) raises nothing itself, so each row's change event is
                    // raised here.
                    s.UpdateScheduleStateChanged();
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Создадим событие, которое будет выбросено когда кто-нибуть сделает щелчок на графике.
        /// </summary>
        public event scheduleLabelBarClickedHandler scheduleLabelBarTextClicked;
        /// <summary>
        /// Определим функцию возбуждающую событие.
        /// </summary>
        /// <param name="pos"></param>
        public void onScheduleLabelBarTextClicked(int pos)
        {
            ScheduleLabelBarEventArgs e = new ScheduleLabelBarEventArgs(pos);
            if (scheduleLabelBarTextClicked != null)
            {
                // Событие отсутствует, если ни один Т не начал его прослушивание.
                scheduleLabelBarTextClicked(this, e);
            }

            // Works like the plain click, but the position is a group index: label cell 3 fills
            // row cells 12 to 15, and rows ignore groups that start at or past their cell count.
            foreach (ScheduleBarControl s in ScheduleBars)
            {
                try
                {
                    if (e.Button == MouseButtons.Right)
                        s.paint4Cell(e.GetPosition, DefaultStates.Absence);
                    else
                        s.paint4Cell(e.GetPosition, s.clickedElementState);
                    s.UpdateScheduleStateChanged();
                }
                catch
                {
                }
            }

        }


        #region Функции
        /// <summary>
        /// Функция очистки полосы графика.
        /// </summary>
        public void InitLabelBar()
        {
            // Rebuilds all cells, so text and border flags are reapplied at the next paint.
            slBar = new BarElement[elementCount];
            for (int i = 0; i < elementCount; i++)
            {
                BarElement bar = new BarElement();
                bar.Id = i;
                slBar[i] = bar;
            }

            DrawScheduleBar(elementCount);
        }

        /// <summary>
        /// A new count takes effect at the next InitLabelBar, which OnLoad calls.
        /// </summary>
        public int ElementCount {
            get {return elementCount;}
            set {elementCount = value;}
        }

        public bool IsText {
            get {return isText;}
            set {isText = value;}
        }

        public bool IsRightBorder {
            get {return isRightBorder;}
            set {isRightBorder = value;}
        }

        /// <summary>
        /// Разрисовать графическую полосу.
        /// </summary>
        /// <param name="elementCount">
        /// Количество разрисовываемых элементов - данная функция должна отрисовать такое количество элементов.
        /// </param>
        protected void DrawScheduleBar(int elementCount)
        {
			int span = this.Width - 1;
			int cellHeight = this.Height - 1;
			int p = Convert.ToInt32(0 / slBar.Length);

			// Uses the same layout as ScheduleBarControl, but the loop is also bounded by
			// slBar.Length, so a count larger than the array stops at its end. Nothing here
			// invalidates.
			for (int i = 0; i < elementCount && i < slBar.Length; i++)
			{
				BarElement item = slBar[i];
				item.PositionX = p;
				item.PositionY = 0;
				item.Height = cellHeight;
				int nextx = Convert.ToInt32(span * (i + 1) / slBar.Length);
				item.Width = nextx - p;

				p = item.PositionX + item.Width;
			}
        }

        /// <summary>
        /// Перегрузка функции - инициализация полосы при загрузке.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Rebuilds the cells once the control is loaded, using the size and ElementCount set
            // by then.
            InitLabelBar();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int j = 0;

            Graphics graphics = e.Graphics;
            for (int i = 0, f = 0; i < slBar.Length; i++)
            {
                slBar[i].rightBorderBold = false;

                if (
                    isText
                )
                {
                    // Each cell's text is its own index, because j advances once per cell: 0, 1,
                    // 2, and so on.
                    slBar[i].isText = true;
                    slBar[i].ElementText = j.ToString();
                    j++;
                }

                f = (i + 1) % 4;

                switch (f)
                {
                    // Indexes 3, 7, 11, and so on close a group of four.
                    case 0:
                        if (!isText && isRightBorder)
                            slBar[i].rightBorderBold = true;
                        break;
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                }

                slBar[i].Draw(graphics);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Records the start cell and fills it immediately, so a plain click affects one cell
            // without any movement.
            posBegin = GetPos(e.Location);

            if (e.Button == MouseButtons.Left)
            {
                leftMouseButton = true;
            }

            fillColumns(false);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Ends the drag range.
            posBegin = -1;
            if (e.Button == MouseButtons.Left)
                leftMouseButton = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Fills only while the left or right button is held. Each move refills the whole range
            // from the press, and rows redraw only cells whose state changed.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                fillColumns(true);
        }


        /// <summary>
        /// Uses the float cell width from ScheduleBarControl.GetBarIndex: width 564 with 96 cells
        /// gives about 5.865 px, so x = 30 maps to cell 5.
        /// </summary>
        private int GetPos(Point pt)
        {
            float span = this.Width - 1;
            float cellWidth = span / slBar.Length;

            int resultPos = (int)(pt.X / cellWidth);

            return resultPos;

        }

	    private void fillColumns(bool move)
        {
            // Mouse Position
            MouseXPos = Control.MousePosition.X;
            MouseYPos = Control.MousePosition.Y;

            point = this.PointToClient(new Point(MouseXPos, MouseYPos));

            int resultPos = GetPos(point);

            if (resultPos >= 0 && resultPos <= this.elementCount)
            {
                // Orders the range, so a press at 8 with the cursor at 5 dispatches 5, 6, 7, 8. A
                // start of -1 falls back to the cursor cell alone.
                int beginPos = posBegin;
                int endPos = resultPos;
                if (beginPos > endPos) { endPos = posBegin; beginPos = resultPos; }
                if (beginPos < 0) beginPos = endPos;

                for (int z = beginPos; z <= endPos; z++)
                {
	                // Text mode dispatches to the four-cell fill and plain mode to the single-cell
	                // fill.
	                if (this.isText)
	                {
 		                onScheduleLabelBarTextClicked(z);
	                }
                    else
	                {
		                onScheduleLabelBarClicked(z);
	                }
                }
            }
        }

        #endregion
 
        /// <summary>
        /// Обновление данных.
        /// </summary>
        public void RefreshAll()
        {
            // Recomputes cell geometry only; it does not invalidate.
            DrawScheduleBar(this.elementCount);
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Enums;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa.DataElements;

namespace Quasaren.Forms.Controls.Playing
{
	[ToolboxItem(true)]
	public partial class BarNavigation : UserControl
	{
		protected int count = 2; // общее количество отрезков (разделений)

		protected BarElement[] arrayParts = new BarElement[0]; // массив отрезков

		protected int posInPart = 0; // позиция времени в отрезке 
		 
		protected BorderStyle borderStylePart = BorderStyle.None; // стиль квадратика

		protected ToolTip tip = new ToolTip(); // подсказка

		private StringFormat sf;

		/// <summary>
		/// Конструктор.
		/// </summary>
		public BarNavigation()
		{
			// Метод, устанавливающий бит внутри элемента управления. 
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			// Runs before any parts exist, since arrayParts starts empty; it only records count
			// and topMargin, and real layout waits for the Count setter or a resize.
			ChangeCountOfParts(count);

			Invalidate();

			sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;

			InitializeComponent();
			label_mouse_over_id.BackColor = BasePalette.Transparent;
			label_selected_element.BackColor = BasePalette.Transparent;
			// The top strip, one font height tall, holds the two labels; the segments are laid out
			// below it and mouse moves inside it are ignored.
			topMargin = Font.Height;
		}

		/// <summary>
		/// Событие при смене активной части.
		/// </summary>
		public event EventHandler SelectedChanged;

		/// <summary>
		/// Событие при смене активной части мышью.
		/// </summary>
		public event EventHandler SelectedChangedByMouse;

		/// <summary>
		/// Общее количество главных частей, из которых формируется график работы.
		/// </summary>
		public int Count
		{
			get { return count; }
			set
			{
				// Zero or negative values are silently ignored, so the bar always keeps its
				// previous segments.
				if (value > 0)
				{
					count = value;
					// Replaces every segment, so states, clicks and hover marks are lost; Id
					// equals the array index.
					arrayParts = new BarElement[count];
					lastPosition = -1;

					for (int i = 0; i < count; i++)
					{
						BarElement r = new BarElement();
						arrayParts[i] = r;
						r.Id = i;
					}

					ChangeCountOfParts(count);
					Refresh();
				}
			}
		}

		/// <summary>
		/// Стиль границы признака на шкале.
		/// </summary>
		public BorderStyle BorderStylePart
		{
			get { return borderStylePart; }
			set
			{
				borderStylePart = value;
				Invalidate();
			}
		}

		private int countMotionDetection = 0;

		private int topMargin = 5;

		/// <summary>
		/// Пересчитывает расположение всех частей графика.
		/// </summary>
		public void RefreshAll()
		{
			ChangeCountOfParts(count);
		}

		/// <summary>
		/// Изменяет состояние определённой части графика.
		/// Врару: на тот случай, если определённый отрезок сохранения записи окажется идентифицирующим детектор движения и тревогу.
		/// </summary>
		/// <param name="partNb">Номер части.</param>
		/// <param name="isRecord">Есть ML-запись.</param>
		/// <param name="countMotionD">Входит детектор движения.</param>
		/// <param name="isAlarm">Входит тревога.</param>
		public void ChangeState(int partNb, bool isRecord, int countMotionD, bool isAlarm)
		{
			// Stores the count from the most recent call for any part, not a per-part total.
			countMotionDetection = countMotionD;
			bool isMotionDetection = false;

			if (countMotionD > 0)
				isMotionDetection = true;

			// Only the upper bound is checked; a negative partNb throws.
			if (partNb < arrayParts.Length)
			{
				// Any state change clears the clicked mark on that part.
				arrayParts[partNb].ClickMouse = false;

				// Alarm and motion take priority over a bare record; when neither flag is set and
				// there is no record, the part falls through to Empty.
				if (isRecord & (!isAlarm & !isMotionDetection))
				{
					arrayParts[partNb].DefaultState = DefaultStates.Mark;
				}
				else if (isMotionDetection & isAlarm)
				{
					arrayParts[partNb].DefaultState = DefaultStates.MarkAlarm;
				}
				else if (isMotionDetection & !isAlarm)
				{
					arrayParts[partNb].DefaultState = DefaultStates.MarkMotDetection;
				}
				else if (!isMotionDetection & isAlarm)
				{
					arrayParts[partNb].DefaultState = DefaultStates.Alarm;
				}
				else
					arrayParts[partNb].DefaultState = DefaultStates.Empty;
			}
		}

		/// <summary>
		/// Счётчик детекторов движения.
		/// </summary>
		public int CountMotionDetection
		{
			get { return countMotionDetection; }
		}

		/// <summary>
		/// Удаление всех признаков.
		/// </summary>
		public void ClearAllStates()
		{
		}

		/// <summary>
		/// Установить фокус на контроле.
		/// </summary>
		public void ResetFocus()
		{
		}

		/// <summary>
		/// Выбор конкретной части графика. Обновление отображения области, ассоциированной с частью.
		/// </summary>
		/// <param name="nb">Номер части.</param>
		/// <returns>Итог выбора.</returns>
		public bool SelectPart(int nb)
		{
			return false;
		}

		private Image imageOff;
		
		public Image ImageOff
		{
			get { return imageOff; }
			set
			{
				imageOff = value;
				if (imageOff != null)
				{
					for (int i = 0; i < arrayParts.Length; i++)
					{
					}
				}
			}
		}

		private Image imageOn;

		public Image ImageOn
		{
			get { return imageOn; }
			set
			{
				imageOn = value;
				if (imageOn != null)
				{
					for (int i = 0; i < arrayParts.Length; i++)
					{
					}
				}
			}
		}

		private int lastPosition = -1;

		private Point LabelPosition = new Point(0, 0);


		protected void ChangeCountOfParts(int cnt)
		{
			count = cnt;

			topMargin = Font.Height;

			// Before the Count setter runs there is nothing to lay out.
			if (arrayParts == null)
				return;

			if (arrayParts.Length == 0)
				return;

			const int picSize = 1;
			int width = Width - picSize;
			// One pixel is held back on the right and bottom, and the label strip on top.
			int height = Height - picSize - topMargin;

			int picWidth = Convert.ToInt32(width / arrayParts.Length);
			int k = Convert.ToInt32((0) / arrayParts.Length);

			for (int i = 0; i < cnt; i++)
			{
				// Each part ends at width*(i+1)/n in integer math, so rounding is spread over all
				// parts and they tile the width with no gaps; for width 474 and 4 parts, the edges
				// are 0, 118, 237, 355, 474.
				int a = Convert.ToInt32(width * i / arrayParts.Length);
				arrayParts[i].PositionX = k;
				arrayParts[i].PositionY = topMargin;
				arrayParts[i].Height = height;

				int x2 = Convert.ToInt32(width * (i + 1) / arrayParts.Length);

				arrayParts[i].Width = x2 - k;
				// The next part starts exactly where this one ended.
				k = arrayParts[i].PositionX + arrayParts[i].Width;
			}
		}

		private string warning = "";

		public string Warning
		{
			get { return warning;}
			set { warning = value;}
		}

		private string firstSelectedText = "N:";

		public string FirstSelectedText
		{
			get { return firstSelectedText; }
			set { firstSelectedText = value; }
		}

		/// <summary>
		/// Вызывается каждый раз, когда нужно отрисовать элемент
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// A disabled bar shows only the warning text centred on a gray fill instead of the
			// segments.
			if (Enabled)
			{
				float width = Width;
				float height = Height - 2;
				float pw = width / arrayParts.Length;
				Graphics g = e.Graphics;

				for (int i = 0; i < arrayParts.Length; i++)
				{
					arrayParts[i].Draw(g);
				}
			}
			else
			{
				e.Graphics.FillRectangle(Brushes.Gray, e.ClipRectangle);
				e.Graphics.DrawString(warning, this.Font, Brushes.Black, ClientRectangle, sf);
			}
		}


		protected override void OnMouseMove(MouseEventArgs e)
		{
			float x = e.X;

			// Pointer positions over the label strip do not change the hover.
			if (e.Y <= topMargin)
				return;

			const float deltaX = 0f;

			float right = Width - 1;

			// Maps x to a part index by scaling over Width-1; for 4 parts on a 475-wide bar, x=300
			// gives 300*4/474 = 2.53, so index 2.
			float v = (x - deltaX) * arrayParts.Length / right;
			int position = (int) v;

			// Repaints only when the pointer moves to a different part.
			if (position == lastPosition)
				return;

			if (position >= 0 && position < arrayParts.Length) // если находится в диапазоне
			{
				BarElement bp = arrayParts[position];
				bp.IsMouseOver = true;

				// Keeps the hover label at least 40 px from the left so it does not cover the
				// selected-part label at the origin.
				if (e.X < 40)
				{
					LabelPosition.X = 40;
				}
				else
				{
					LabelPosition.X = e.X;
				}

				label_mouse_over_id.Location = LabelPosition;

				// Draws straight onto the control rather than invalidating, so only the two
				// affected parts are repainted.
				using (Graphics g = CreateGraphics())
				{
					label_mouse_over_id.Text = bp.Id.ToString();
					if (!label_mouse_over_id.Visible)
						label_mouse_over_id.Visible = true;

					bp.Draw(g);
					// The previous part is unhighlighted after the new one is drawn, and
					// lastPosition is updated only here.
					if (lastPosition != -1)
					{
						bp = arrayParts[lastPosition];
						bp.IsMouseOver = false;
						bp.Draw(g);
					}

					lastPosition = position;
				}
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			// Clears the highlight from the last hovered part and hides its label.
			if (lastPosition != -1) // если мышь уже не в ячейке, 
			{
				// то сбрасываем ей "наведение"
				BarElement bp = arrayParts[lastPosition];
				bp.IsMouseOver = false;

				using (Graphics g = CreateGraphics())
				{
					bp.Draw(g);
				}
			}

			lastPosition = -1;
			label_mouse_over_id.Visible = false;
		}

		protected void BarNavigation_MouseEnter(object sender, EventArgs e)
		{
		}

		protected void BarNavigation_MouseLeave(object sender, EventArgs e)
		{
		}

		protected void BarNavigation_Click(object sender, EventArgs e)
		{
		}

		public delegate void NewClick(int id, double procent, MouseEventArgs e);

		/// <summary>
		/// Событие можно зарегистрировать в того, кого это будет касаться
		/// </summary>
		public event NewClick EventNewClick;

		/// <summary>
		/// Ищем индекс секции в массиве по клику мыши
		/// Делаем такое, чтобы не выбрать пустую секцию
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			float x = e.X;

			const float deltaX = 0f; 

			float right = Width - 1;

			float v = (x - deltaX) * arrayParts.Length / right;
			int position = (int) v;

			// Fractional position inside the clicked part, 0 to 100; for v=2.53 this gives 53.
			double procent = (v - position) * 100;

			// Only the upper bound is checked, and the click mark is set only when a handler is
			// attached to EventNewClick.
			if (position < arrayParts.Length)
			{
				BarElement bp = arrayParts[position];
				
				if (bp != null)
				{
					if (EventNewClick != null)
					{
						bp.ClickMouse = true;
						Invalidate(bp.Rec);
						
						EventNewClick(bp.Id, procent, e);

						// Keeps a single clicked mark: the previously clicked part is cleared once
						// the handler has run.
						if (lastPartClickMouse != null & !ReferenceEquals(lastPartClickMouse, bp))
						{
							lastPartClickMouse.ClickMouse = false;
							Invalidate(lastPartClickMouse.Rec);
						}

						lastPartClickMouse = bp;
					}
				}
				label_selected_element.Text = firstSelectedText + bp.Id.ToString();
			}
		}

		public void SetPosition(int pos)
		{
			if (pos < arrayParts.Length)
			{
				BarElement bp = arrayParts[pos];

				bp.ClickMouse = true;
				Invalidate(bp.Rec);

				// Unlike a mouse click, the previous part is not invalidated here, so its mark
				// stays visible until the next repaint.
				if (lastPartClickMouse != null & !ReferenceEquals(lastPartClickMouse, bp))
				{
					lastPartClickMouse.ClickMouse = false;
				}

				lastPartClickMouse = bp;
				label_selected_element.Text = firstSelectedText + bp.Id.ToString();
			}
		}

		public void OffClickMouse()
		{
			if (lastPartClickMouse != null)
			{
				lastPartClickMouse.ClickMouse = false;
				Invalidate(lastPartClickMouse.Rec);
			}
		}

		public void SetClick(int pos)
		{
			if (pos < arrayParts.Length)
			{
				BarElement bp = arrayParts[pos];

				if (ReferenceEquals(lastPartClick, bp))
				{
					return;
				}

				if (bp != null)
				{
					if (EventNewClick != null)
					{
						Invalidate(bp.Rec);

						if (lastPartClick != null)
						{
							Invalidate(lastPartClick.Rec);
						}
						lastPartClick = bp;
					}
				}
			}
		}

		private BarElement lastPartClick;
		private BarElement lastPartClickMouse;
		
		private void BarNavigation_SizeChanged(object sender, EventArgs e)
		{
			// Resizing recomputes every part rectangle so the parts always tile the current size.
			ChangeCountOfParts(count);
		}
	}

	public enum BarPartStates
	{
		On,
		Off
	}

	public class BarPart
	{
		/// <summary>
		/// The colours are static and shared by all instances, but each BarPart builds its brushes
		/// from them in its constructor, so later colour changes only affect parts created
		/// afterwards.
		/// </summary>
		private static Color cOn = Color.LightGreen;
		private static Color cOff = Color.Silver;
		private static Color cSelected = Color.Red;
		private static Color clickColor = Color.Blue;
		private static Color clickColorMouse = Color.Purple;

		private SolidBrush brushOn;
		private SolidBrush brushOff;
		private SolidBrush brushSelect;
		private SolidBrush brushClick;
		private SolidBrush brushClickMouse;

		private Rectangle rec;
		
		public BarPart()
		{
			brushOn = new SolidBrush(ColorOn);
			brushOff = new SolidBrush(ColorOff);
			brushSelect = new SolidBrush(ColorSelected);
			brushClick = new SolidBrush(clickColor);
			brushClickMouse = new SolidBrush(clickColorMouse);
			rec = new Rectangle();
		}

		private Point ptLastMousePos = new Point(0, 0);
		private bool bMouseHover = false;
		private bool bSel = false;
		private bool clickState = false;
		private bool clickStateMouse = false;
		
		private BarPartStates state = BarPartStates.Off;
		private int id = -1;
		private bool isMotionDetection = false;

		/// <summary>
		/// Устанавливает или возвращает цвет который будет установлен для позиции выделения.
		/// </summary>
		public static Color ColorSelected
		{
			get {return cSelected;}
			set {cSelected = value;}
		}

		/// <summary>
		/// Позиция которая установлена.
		/// </summary>
		public bool Selected
		{
			get { return bSel; }
			set { bSel = value; }
		}

		//Пытаюсь нарисовать флажок
		public bool ClickState
		{
			get { return clickState;}
			set { clickState = value;}
		}

		public bool ClickStateMouse
		{
			get { return clickStateMouse; }
			set { clickStateMouse = value; }
		}

		/// <summary>
		/// Устанавливает или возвращает цвет который будет установлен для части включённой.
		/// </summary>
		public static Color ColorOn
		{
			get { return cOn; }
			set { cOn = value; }
		}

		/// <summary>
		/// Устанавливает или возвращает цвет который будет установлен для части выключенной.
		/// </summary>
		public static Color ColorOff
		{
			get { return cOff; }
			set { cOff = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает содержащейся в части идентификатор.
		/// </summary>
		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает состояние части (Включена или Выключена).
		/// </summary>
		public BarPartStates State
		{
			get { return state; }
			set 
			{
				state = value;
			}
		}

		public bool IsMotionDetection
		{
			get { return isMotionDetection; }
			set { isMotionDetection = value; }
		}

		private int positionX = -1;
		private int positionY = -1;
		private int width = -1;
		private int height = -1;

		/// <summary>
		/// Метод отрисовывающий необходимые позиции или части.
		/// </summary>
		public void Draw(ref Graphics g)
		{
			switch (state)
			{
				case BarPartStates.Off:
					if (ImageOff != null)
					{
						g.DrawImage(ImageOff, positionX, positionY, width, height);
					}
					else
					{
						g.FillRectangle(brushOff, positionX, positionY, width, height);
					}
					break;
				case BarPartStates.On:
					if (ImageOn != null)
					{
						g.DrawImage(ImageOn, positionX, positionY, width, height);
					}
					else
					{
						g.FillRectangle(brushOn, positionX, positionY, width, height);
					}
					break;
			}

			if (Selected)
			{
				// The ellipse uses width for both axes, so it is a circle as wide as the part.
				g.FillEllipse(brushSelect, positionX + 1, positionY + 1, width - 2, width - 2);
			}

			if (ClickState)
			{
				Point[] points =
				{
					new Point(), new Point(), new Point()
				};

				points[0].X = positionX;
				// Triangle in the lower third, pointing up: its base is the bottom edge and its
				// apex is at two thirds of the height.
				points[0].Y = PositionY + height;

				points[1].X = positionX + width / 2;
				points[1].Y = PositionY + (int) (height / 1.5);

				points[2].X = positionX + width;
				points[2].Y = PositionY + height;

				g.FillPolygon(brushClick, points);
			}

			if (ClickStateMouse)
			{
				Point[] points =
				{
					new Point(), new Point(), new Point()
				};

				points[0].X = positionX;
				// Triangle pointing down from the top edge to a third of the height.
				points[0].Y = PositionY;

				points[1].X = positionX + width / 2;
				points[1].Y = PositionY + height / 3;

				points[2].X = positionX + width;
				points[2].Y = PositionY;

				g.FillPolygon(brushClickMouse, points);
			}

			//Рисуем детектор, если он есть
			if (isMotionDetection)
			{
				// A fixed 20 px black band at the top of the part, whatever its height.
				g.FillRectangle(Brushes.Black, positionX, positionY, width, 20);
			}
		}

		/// <summary>
		/// Преобразует заданый процент в координату для отрисовки шкалы.
		/// </summary>
		/// <param name="width">Ширина шкалы.</param>
		/// <param name="percent">Накладываемый процент.</param>
		/// <returns>Число (количество пикселей).</returns>
		private int MakePercentToPosX(int width, int percent)
		{
			// Integer math truncates; width 300 at 33% gives 99.
			return (percent * width) / 100;
		}

		/// <summary>
		/// Преобразует заданое XY указателя мыши в процент длинны.
		/// </summary>
		/// <param name="width">Ширина шкалы.</param>
		/// <param name="pos">XY указателя мыши.</param>
		/// <returns>Число.</returns>
		private int MakePosXToPercent(int width, int pos)
		{
			// Integer math truncates; a zero width throws.
			return (pos * 100) / width;
		}

		public Rectangle Rec
		{
			get { return rec; }
			set { rec = value; }
		}

		public int PositionX
		{
			get { return positionX; }
			// Each position and size setter also updates rec, so Rec always matches the drawn area
			// used for invalidation.
			set { positionX = value; rec.X = value; }
		}

		public int PositionY
		{
			get { return positionY; }
			set { positionY = value; rec.Y = value; }
		}

		public int Width
		{
			get { return width; }
			set { width = value; rec.Width = value; }
		}

		public int Height
		{
			get { return height; }
			set { height = value; rec.Height = value;}
		}

		private Image imageOff;

		public Image ImageOff
		{
			get { return imageOff; }
			set { imageOff = value; }
		}

		private Image imageOn;

		public Image ImageOn
		{
			get { return imageOn; }
			set { imageOn = value; }
		}

		public void SetPlayPosition(int pos)
		{
		}
	}
}

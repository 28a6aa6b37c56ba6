/*
 * Holds one cell's schedule element, selection flag and state, plus two black pens one and two
 * pixels wide; DrawElement draws nothing.
 */
using System.Drawing;
using Quasaren.Common.Base.Schedule;

namespace Quasaren.TorteDor.Controls
{
	public class ScheduleControlElement
	{
		private Pen pen;
		private Pen p;
		private Color borderColor = Color.Black;
		private ScheduleElement scheduleElement;

		public bool bold = false;
		private bool selected = false;

		private ScheduleStates elementState;

		public ScheduleControlElement()
		{
			pen = new Pen(borderColor);
			p = new Pen(borderColor, 2);
		}

		#region Properties

		public ScheduleElement ScheduleElement
		{
			get { return scheduleElement; }
			set { scheduleElement = value; }
		}

		public bool Selected
		{
			get { return selected; }
			set { selected = value; }
		}

		public ScheduleStates ElementState {
			get { return elementState; }
			set {
				elementState = value;
			}
		}


		#endregion Properties

		public void resetScheduleControlElement()
		{
			// Assigning null clears the stored state.
			elementState = null;
		}

		public void DrawElement(ref Graphics graph)
		{
		}
	}
}

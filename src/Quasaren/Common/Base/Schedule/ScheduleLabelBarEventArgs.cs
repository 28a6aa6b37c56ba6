/*
 * Mouse event arguments that also carry a position index on a schedule label bar, with -1 meaning
 * none.
 */
using System.Windows.Forms;

namespace Quasaren.Common.Base.Schedule
{
    public class ScheduleLabelBarEventArgs : MouseEventArgs
    {
        private int pos = -1;

        public int GetPosition
        {
            get { return pos; }
        }

        /// <summary>
        /// Captures the buttons held and the on-screen cursor position at construction time, with
        /// zero clicks and zero wheel delta.
        /// </summary>
        public ScheduleLabelBarEventArgs(int pos) : base(Control.MouseButtons, 0, Control.MousePosition.X, Control.MousePosition.Y, 0)
        {
            this.pos = pos;
        }
    }
}

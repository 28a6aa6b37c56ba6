/*
 * Holds one mouse position as a Point that callers read and replace through MousePoint.
 */
using System.Drawing;

namespace Quasaren.Forms.Controls
{
    public class Mouse
    {
        private Point mousePoint = new Point();
        public Point MousePoint
        {
            get { return this.mousePoint; }
            set { this.mousePoint = value; }
        }

        public void SetCoordinates()
        {
        }
    }
}

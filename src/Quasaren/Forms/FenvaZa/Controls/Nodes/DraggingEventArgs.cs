/*
 * Copies button, clicks, position and wheel delta from an existing MouseEventArgs.
 */
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.Nodes
{
    public class DraggingEventArgs : MouseEventArgs
    {
        public DraggingEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
    }
}

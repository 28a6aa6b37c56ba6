using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.Controls.Playing;
using Xunit;

namespace Quasaren.Tests.QuasarenForms
{
    /// <summary>
    /// The playback navigation bar follows the pointer over its parts, also after it is given
    /// fewer parts.
    /// </summary>
    public class BarNavigationTests
    {
        class Bar : BarNavigation
        {
            public void PointAt(int x) => OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, Height - 2, 0));
            public void Leave() => OnMouseLeave(EventArgs.Empty);
        }

        [Fact]
        public void ThePointerLeavesTheBarAfterItGotFewerParts()
        {
            using (Bar bar = new Bar { Size = new Size(400, 40) })
            {
                bar.Count = 8;
                bar.PointAt(390);
                bar.Count = 2;
                bar.Leave();
            }
        }
    }
}

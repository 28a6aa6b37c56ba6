/*
 * Subclass of ViewBaseElement that sends a double-click to the element chosen by the last
 * MouseDown and logs picture box resizes to the console.
 */
using System;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Map.Maps.Common;
using static Quasaren.Map.Maps.Common.Delegates;
using Quasaren.Map.Maps.Elements;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Map.Maps.Controls
{
    //This class is for showing a Element and set the Actions for the subelements. It´s an enhanced variance
    //of the cass ViewBaseElement.
    public class ViewBaseElementViewer : ViewBaseElement
    {
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_map)).BeginInit();
            this.SuspendLayout();
            this.pictureBox_map.Resize += new EventHandler(this.pictureBox_map_Resize);
            // 
            // ViewBaseElementViewer
            // 
            this.BackColor = CalsavexPalette.BasePalette.GrayLight;
            this.Name = "ViewBaseElementViewer";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_map)).EndInit();
            this.ResumeLayout(false);
        }

        private void pictureBox_map_Resize(object sender, EventArgs e)
        {
            Console.WriteLine("New resize");
        }
        /// <summary>
        /// Does nothing if no MouseDown has selected an element yet; otherwise calls that element's
        /// DoubleClick.
        /// </summary>
        protected override void DoubleClick(object sender, EventArgs e)
        {
            if (selectedElement != null)
            {
                selectedElement.DoubleClick();
            }
        }
    }
}

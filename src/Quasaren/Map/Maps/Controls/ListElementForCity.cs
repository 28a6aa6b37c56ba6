/*
 * Shows a single Building entry in a list and lets the user drag it out. The constructor creates
 * the Building and wraps it in a ListItemElement, and pressing the mouse on that item starts a
 * drag that carries the stored Building.
 */
using System.Windows.Forms;
using Quasaren.Map.Maps.Common;
using Quasaren.Map.Maps.Elements;

namespace Quasaren.Map.Maps.Controls
{
   public partial class ListElementForCity : UserControl
   {
      private Building building;
      public ListElementForCity()
      {
         InitializeComponent();
         imageList1.TransparentColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
         InitializeBuilding();
      }

      private void InitializeBuilding()
      {
         building = new Building();
         var item = new ListItemElement();
         item.BaseElement = building;
         listView_city.Items.Add(item);
      }

      private void listView_city_DragEnter(object sender, DragEventArgs e)
      {
         e.Effect = DragDropEffects.Move;
      }

      private void listView_city_DragOver(object sender, DragEventArgs e)
      {
         e.Effect = DragDropEffects.Move;
      }

      private void listView_city_MouseDown(object sender, MouseEventArgs e)
      {
            ListViewItem item = listView_city.GetItemAt(e.X, e.Y);
            // GetItemAt returns null over empty space, which fails this test, so only a press on
            // an item starts a drag.
            if (item is ListItemElement)
            {
                ListItemElement itemE = (ListItemElement)item;
                this.DoDragDrop(itemE.BaseElement, DragDropEffects.Copy | DragDropEffects.Move);
            }
      }
   }
}

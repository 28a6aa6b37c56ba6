/*
 * Builds the palette of map element types that can be dragged onto a map. The constructor creates
 * one prototype of each of eight element classes, wraps each in a ListItemElement with an image
 * index, and adds it to listView_elements. Pressing the mouse on an item starts a drag whose data
 * is that item's prototype element.
 */
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Globalizator;
using Quasaren.Map.Maps.Elements;
using Quasaren.Map.ResourcesMap;

namespace Quasaren.Map.Maps.Controls
{
   //place the panel with list elements
   public partial class ListElements : UserControl
   {
      private CameraElement camera;
      private ServerElement server;
      private LinkElement link;
      private InputElement input;
      private OutputElement outPut;
      private ZoneElement zone;
      private PartitionElement partition;
      private CentralElement central;
      private string text_InPut = "InPut";
      private string text_OutPut = "OutPut";
      private string text_Camera = "Camera";
      private string text_Link = "Link";

      public ListElements()
      {
         // String translation runs before InitializeCamera copies text_Link, text_InPut and
         // text_OutPut into the element names.
         Globalizator.Globalizator.TranslateStrings(this, "");
         InitializeComponent();
         imageList1.TransparentColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
         
         InitializeCamera();       
      }

      private void InitializeCamera()
      {
         camera = new CameraElement();
         server = new ServerElement();
         link = new LinkElement();
         // Only the link, input and output prototypes get a background image and a name here; the
         // others keep whatever their constructors give them.
         link.BackGroundImage = General.Link();
         link.BaseName = text_Link;
         input = new InputElement();
         input.BackGroundImage = General.InputOn();
         input.BaseName = text_InPut;
         outPut = new OutputElement();
         outPut.BackGroundImage = General.OutPutOn();
         outPut.BaseName = text_OutPut;
         zone = new ZoneElement();
         central = new CentralElement();
         partition = new PartitionElement();
        
         // The second argument is a position in imageList1, not the list order: the server is
         // added second but uses image 7.
         AddElementToList(camera, 0);
         AddElementToList(server, 7);
         AddElementToList(link, 1);
         AddElementToList(input, 2);
         AddElementToList(outPut, 3);
         AddElementToList(zone, 4);
         AddElementToList(central, 5);
         AddElementToList(partition, 6);
         
      }

      private void AddElementToList(BaseElements element, int index)
      {
         // Text is copied from BaseName at this moment, so a name assigned later is not shown.
         var item = new ListItemElement()
         {
            Text = element.BaseName,
            BaseElement = element,
            ImageIndex = index
         };

         listView_elements.Items.Add(item);
      }

      private void listView_elements_DragEnter(object sender, DragEventArgs e)
      {
         e.Effect = DragDropEffects.Move;
      }

      private void listView_elements_DragOver(object sender, DragEventArgs e)
      {
         e.Effect = DragDropEffects.Move;
      }

      private void listView_elements_DragDrop(object sender, DragEventArgs e)
      {
         e.Effect = DragDropEffects.Link;
      }

      private void listView_elements_MouseDown(object sender, MouseEventArgs e)
      {
         // A press over empty space gives null and starts no drag; a hit passes the stored
         // prototype itself as the drag data.
         ListViewItem item = listView_elements.GetItemAt(e.X, e.Y);
         if (item is ListItemElement)
         {
            ListItemElement itemE = (ListItemElement)item;
            this.DoDragDrop(itemE.BaseElement, DragDropEffects.Copy | DragDropEffects.Move);
         }
      }      
   }
}

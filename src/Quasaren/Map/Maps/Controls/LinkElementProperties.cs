/*
 * Edits the link target of a map element inside the shared element property panel. The constructor
 * builds and colors the controls, and SetPrivateValues copies the linked element's bitmap and name
 * into pictureBox_link and label_linkName. Two handlers change the target: dropping a BaseNode
 * sets LinkTo to that node's element, and the Clean button sets it to null. Both then call
 * SetPrivateValues, so the display follows the data. Every path reads the selected element through
 * Link, so Element must hold a LinkElement whenever they run.
 */
using System;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Globalizator;
using Quasaren.Map.Maps.Common;
using Quasaren.Map.Maps.Elements;
using Quasaren.Map.Maps.Node;
using Quasaren.Map.ResourcesMap;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Map.Maps.Controls
{
   public partial class LinkElementProperties : SelectedElementProperties
   {
      private NGroupBox groupBox_link;
      protected PictureBox pictureBox_link;
      protected CtrlNPicture ctrlNPicture_clean;
      private Panel panel1;
      private Label label_linkName;
      private string text_Link = "Link";

      public LinkElementProperties()
      {
         // String translation runs before text_Link is copied into label_Label, and
         // TranslateControls runs last, after InitializeComponent has created every control.
         Globalizator.Globalizator.TranslateStrings(this, "");
         InitializeComponent();
         groupBox_Map.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
         label_Label.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
         groupBox_Icon.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
         groupBox_fontEdit.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
         groupBox_name.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
         groupBox_link.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
         label_linkName.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
         ctrlNPicture_clean.BackColor = CalsavexPalette.BasePalette.DimGray;
         pictureBox_link.BackColor = CalsavexPalette.BasePalette.DimGray;

         label_Label.Text = text_Link;
         Globalizator.Globalizator.TranslateControls(this);
      }

      public LinkElement Link
      {
         // This is a direct cast: a non-LinkElement Element throws InvalidCastException, and a
         // null Element yields null, which the callers below then dereference.
         get { return (LinkElement)Element; }
      }

      private void groupBox_link_DragDrop(object sender, DragEventArgs e)
      {

      }

      protected override void SetPrivateValues()
      {

         if (Link.LinkTo != null)
         {
            pictureBox_link.BackgroundImage = Link.LinkTo.GetBitmap();
            label_linkName.Text = Link.LinkTo.BaseName;
            pictureBox_link.Invalidate();
         }
         else
         {
            pictureBox_link.BackgroundImage = null;
            label_linkName.Text = "";
         }
      }

      private void LinkElementProperties_DragOver(object sender, DragEventArgs e)
      {
         // Copy is accepted for any dragged data; the drop handler decides what it actually uses.
         e.Effect = DragDropEffects.Copy;
      }

      private void LinkElementProperties_DragEnter(object sender, DragEventArgs e)
      {
         e.Effect = DragDropEffects.Copy;
      }

      private void LinkElementProperties_DragDrop(object sender, DragEventArgs e)
      {
         if (Element == null)
            return;
         object obj = e.Data.GetData(typeof(BaseNode));
         if (obj is BaseNode)
         {
            BaseNode node = (BaseNode)obj;
            Link.LinkTo = node.Element;
            SetPrivateValues();
         }
      }

      private void pictureBox_link_Paint(object sender, PaintEventArgs e)
      {

      }

      private void ctrlNPicture_clean_Click(object sender, EventArgs e)
      {
         Link.LinkTo = null;
         SetPrivateValues();
         OnEventRefreshPicture();
      }
   }
}

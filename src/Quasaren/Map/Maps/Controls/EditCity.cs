/*
 * Edits one city element through a MapEdit surface that fills a scrolling panel. Assigning Node
 * passes the node's element to CurrentCity, which hands it to the map editor and switches the
 * control's Enabled state. Mouse handlers pick a building under the pointer and drag it by offsets
 * measured from the press point. File-dialog handlers load background images onto the city or onto
 * the selected building. New-element events from the map editor are re-raised outward through
 * EventNewElement.
 */
namespace Quasaren.Map.Maps.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Quasaren.Forms.FileDialog;
    using static Quasaren.Map.Maps.Common.Delegates;
    using Quasaren.Map.Maps.Elements;
    using Quasaren.Map.Maps.Node;
    using Quasaren.Globalizator;
    using Quasaren.Forms.NBase_GUI.CalsavexPalette;

    /// <summary>
    /// Class EditCity.
    /// </summary>
    public class EditCity : UserControl
    {
        /// <summary>
        /// City being edited. When it is null, SetEnable disables the whole control, which in
        /// WinForms also disables every child control.
        /// </summary>
        private BaseElements currentCity;
        private BaseNode node;
        /// <summary>
        /// Building found at the last mouse press. Null when nothing was hit; then dragging and the
        /// building-picture dialog do nothing.
        /// </summary>
        private BaseElements selectedBuilding;

        private Panel panel_display;
        private NOpenFileDialog openFileDialog_bitmap;
        private NOpenFileDialog openFileDialog1;
        private MapEdit mapEdit1;
        private ImageList imageList1;

        private IContainer components = null;

        /// <summary>
        /// Event new element.
        /// </summary>
        public event DelegateNewElement EventNewElement;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditCity" /> class.
        /// </summary>
        public EditCity()
        {
            InitializeComponent();
            this.imageList1.TransparentColor = BasePalette.Transparent;

            // Runs after InitializeComponent so the child controls exist when their texts are
            // translated.
            Globalizator.TranslateControls(this);
        }

        /// <summary>
        /// Gets or sets the current city.
        /// </summary>
        /// <value>The current city.</value>
        protected BaseElements CurrentCity
        {
            get
            {
                return this.currentCity;
            }

            set
            {
                this.currentCity = value;
                // SetElement takes its argument by ref and a property or field access can't be
                // passed that way, so a local is used. Any reassignment SetElement makes lands
                // only in this local and is not copied back to currentCity.
                BaseElements linked = this.currentCity;
                this.mapEdit1.SetElement(ref linked);
                // Called after the editor has the element, so the enabled state matches the
                // element just assigned.
                this.SetEnable();
                this.SetValues();
            }
        }

        /// <summary>
        /// Gets or sets the node.
        /// </summary>
        /// <value>The node.</value>
        public BaseNode Node
        {
            get
            {
                return this.node;
            }

            set
            {
                this.node = value;
                // A null node is stored, but the editor and CurrentCity keep their previous
                // element.
                if (this.node != null)
                {
                    this.mapEdit1.Node = this.node;
                    this.CurrentCity = this.node.Element;
                }
            }
        }

        #region Privtae methods
        private void SetValues()
        {
        }

        /// <summary>
        /// Sets the enable.
        /// </summary>
        private void SetEnable()
        {
            if (this.currentCity == null)
            {
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
            }
        }

        private void ctrlNPicture_addBitmap_Click(object sender, EventArgs e)
        {
            this.openFileDialog_bitmap.ShowDialog();
        }

        /// <summary>
        /// Opens the file dialog_bitmap_ file ok.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CancelEventArgs" /> instance containing the event data.</param>
        private void openFileDialog_bitmap_FileOk(object sender, CancelEventArgs e)
        {
            // Setting Cancel when the image fails to load keeps the dialog open for another
            // choice. The city is not null-checked here.
            if (Common.ImageConverterUtils.TryFromFile(this.openFileDialog_bitmap.FileName, out Image image))
                this.currentCity.BackGroundImage = image;
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Edits the city load.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void EditCity_Load(object sender, EventArgs e)
        {
            // Re-checks on load, so a control whose Node was never set starts disabled.
            this.SetEnable();
        }

        /// <summary>
        /// Adds the new building.
        /// </summary>
        private void AddNewBuilding()
        {
            // Adds a level to the city and a matching child node under the current node, keeping
            // the element tree and node tree in step. Both currentCity and node must already be
            // set.
            LevelElement linked = new LevelElement();
            this.currentCity.AddLavel(linked);
            BaseNode node = new BaseNode();
            node.Element = linked;
            this.node.Nodes.Add(node);
        }

        private void ctrlNPicture_add_Click(object sender, EventArgs e)
        {
            this.AddNewBuilding();
        }

        private void SetBuilding(int x, int y)
        {
            int position_X = x;
            int position_Y = y;
            // May yield null when no building lies at the point; the mouse-down handler checks for
            // that.
            this.selectedBuilding = this.currentCity.Find(position_X, position_Y);
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetBuilding(e.X, e.Y);
            if (this.selectedBuilding == null)
            {
                return;
            }

            // Stores the press point and the building's position at that moment, so each move is
            // computed from the press rather than added step by step.
            this.isMouseDown = true;
            this.lastPositionX = e.X;
            this.lastPositionY = e.Y;
            this.downPositionX = e.X;
            this.downPositionY = e.Y;
            this.downLeft = this.selectedBuilding.X;
            this.downTop = this.selectedBuilding.Y;
        }

        private void MoveObject(int newX, int newY)
        {
            if (this.selectedBuilding == null)
            {
                return;
            }

            if (newX != this.lastPositionX)
            {
                // Example: a press at X 100 on a building at X 20, then the pointer at 130, gives
                // 20 + (130 - 100) = 50.
                int distanceX = newX - this.downPositionX;
                this.lastPositionX = newX;
                this.selectedBuilding.X = this.downLeft + distanceX;
            }

            if (newY != this.lastPositionY)
            {
                int distanceY = newY - this.downPositionY;
                this.lastPositionY = newY;
                this.selectedBuilding.Y = this.downTop + distanceY;
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Only left-button drags move the building picked at the last press.
            if (e.Button == MouseButtons.Left)
            {
                this.MoveObject(e.X, e.Y);
            }
        }

        private bool isMouseDown = false;

        /// <summary>
        /// Last pointer values applied, used to skip an axis that has not changed.
        /// </summary>
        private int lastPositionX = 0;
        private int lastPositionY = 0;

        /// <summary>
        /// Pointer position at the press.
        /// </summary>
        private int downPositionX = 0;
        private int downPositionY = 0;

        /// <summary>
        /// Building position at the press.
        /// </summary>
        private int downLeft = 0;
        private int downTop = 0;

        private void ctrlNPicture_SetPistureBuilding_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Opens the file dialog1_ file ok.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CancelEventArgs" /> instance containing the event data.</param>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // With no building selected, the dialog closes without any change and without
            // cancelling.
            if (this.selectedBuilding == null)
            {
                return;
            }

            if (Common.ImageConverterUtils.TryFromFile(this.openFileDialog1.FileName, out Image image))
                this.selectedBuilding.BackGroundImage = image;
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Texts the box_city name_ text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void textBox_cityName_TextChanged(object sender, EventArgs e)
        {
        }

        private void ctrlNPicture_addLavel_Click(object sender, EventArgs e)
        {
            this.AddNewBuilding();
        }

        /// <summary>
        /// Tries the refresh.
        /// </summary>
        public void TryRefresh()
        {
            this.mapEdit1.TryRefresh();
        }

        /// <summary>
        /// Called when [event new element].
        /// </summary>
        /// <param name="element">The element.</param>
        protected void OnEventNewElement(BaseElements element)
        {
            // The null check keeps raising the event from throwing when nobody has subscribed.
            if (this.EventNewElement != null)
            {
                this.EventNewElement(element);
            }
        }

        private void mapEdit1_EventNewElement(BaseElements element)
        {
            // Forwards new elements from the map editor to this control's subscribers.
            this.OnEventNewElement(element);
        }

        #endregion//Privtae methods

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns imageList1, so disposing it releases that list.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Nests mapEdit1 inside panel_display, both filling the control, and wires the editor's
        /// new-element event, both dialogs' FileOk handlers and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditCity));
            this.imageList1 = new ImageList(this.components);
            this.panel_display = new Panel();
            this.mapEdit1 = new MapEdit();
            this.openFileDialog_bitmap = new NOpenFileDialog();
            this.openFileDialog1 = new NOpenFileDialog();
            this.panel_display.SuspendLayout();
            this.SuspendLayout();
            //
            // imageList1
            //
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = BasePalette.Transparent;
            this.imageList1.Images.SetKeyName(0, "AddBuild_Over.PNG");
            //
            // panel_display
            //
            this.panel_display.AutoScroll = true;
            this.panel_display.BackColor = System.Drawing.Color.White;
            this.panel_display.Controls.Add(this.mapEdit1);
            this.panel_display.Dock = DockStyle.Fill;
            this.panel_display.Location = new System.Drawing.Point(0, 0);
            this.panel_display.Name = "panel_display";
            this.panel_display.Size = new System.Drawing.Size(622, 357);
            this.panel_display.TabIndex = 1;
            //
            // mapEdit1
            //
            this.mapEdit1.AllowDrop = true;
            this.mapEdit1.AutoScroll = true;
            this.mapEdit1.DeplyPaint = 1;
            this.mapEdit1.Dock = DockStyle.Fill;
            this.mapEdit1.EditMap = null;
            this.mapEdit1.Location = new System.Drawing.Point(0, 0);
            this.mapEdit1.Name = "mapEdit1";
            this.mapEdit1.Node = null;
            this.mapEdit1.Size = new System.Drawing.Size(622, 357);
            this.mapEdit1.TabIndex = 0;
            this.mapEdit1.EventNewElement += new DelegateNewElement(this.mapEdit1_EventNewElement);
            //
            // openFileDialog_bitmap
            //
            this.openFileDialog_bitmap.FileOk += new CancelEventHandler(this.openFileDialog_bitmap_FileOk);
            //
            // openFileDialog1
            //
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new CancelEventHandler(this.openFileDialog1_FileOk);
            //
            // EditCity
            //
            this.Controls.Add(this.panel_display);
            this.Name = "EditCity";
            this.Size = new System.Drawing.Size(622, 357);
            this.Load += new EventHandler(this.EditCity_Load);
            this.panel_display.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lets a user lay out a map: it draws a root element tree in a picture box, selects and drags or
 * resizes the item under the mouse, and shows a matching properties panel on the left. A mouse
 * down picks the item with Find on the root and records the start position, size and grab zone.
 * Mouse moves then change X/Y, IconWidth or IconHeight by the distance from that start point, and
 * each change redraws through the Paint handler. Drag and drop either adds a new item of a dragged
 * type to the root's CalsavexElements, or binds a dragged device to the item under the pointer.
 * DragEnter caches the dragged payload in fields that DragOver and the Set*InDragAndDrop helpers
 * read and clear. SetElement must be called before any editing, since most handlers return early
 * while the root field is null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Devices.Alarm;
using Quasaren.Map.Maps.Elements;
using Quasaren.Map.Maps.Forms;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Map.Maps.Controls
{
    public partial class MapEdit : Quasaren.Forms.FenvaZa.ControlBase
    {
        /// <summary>
        /// Root of the map being edited. Reading it when no root was set creates and keeps an empty
        /// BaseElements, so after the first read the element field is never null.
        /// </summary>
        public BaseElements Element
        {
            get
            {
                if(element==null)element = new BaseElements();
                return element;
            }
        }
        /// <summary>
        /// Tree node the map belongs to; it is handed to each properties panel and written back to
        /// after a delete.
        /// </summary>
        private Quasaren.Map.Maps.Node.BaseNode node;
        public Quasaren.Map.Maps.Node.BaseNode Node
        {
            get { return node; }
            // Passes the node to whichever properties panel is current, because SetNew* methods
            // repoint selectedElementProperties_element at the shown panel.
            set { node = value;
                selectedElementProperties_element.Node = node;
            }
        }

        

        #region Members

        /// <summary>
        /// Owning edit form, used only by RefreshForm to rebuild its tree grid; may be null.
        /// </summary>
        EditMap editMap;

        /// <summary>
        /// Item picked by the last mouse down; the root itself when the click hit no child. Its
        /// IsSelected flag is kept in step with this field.
        /// </summary>
        BaseElements selectedElement;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the designer controls, translates them, then sets the delete item's text from the
        /// shared static text so it is not left to the translation step.
        /// </summary>
        public MapEdit()
        {
            InitializeComponent();
            Quasaren.Globalizator.Globalizator.TranslateControls(this);
            nToolStripMenuItem_delete.Text = Quasaren.Common.Static.StaticTexts.text_delete;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Lets the owning form register itself so added or linked items show up in its tree grid.
        /// </summary>
        public EditMap EditMap { get { return editMap; } set { editMap = value; } }

        #endregion

        #region Methodes

        /// <summary>
        /// Installs a new root. The picture box is resized with invalidation held off, cleared to
        /// its back colour, redrawn once, and the panel for the root is shown. A null value stores
        /// null and leaves the view as it was.
        /// </summary>
        public void SetElement(ref BaseElements value)
        {
            element = value;
            if (element != null)
            {
                System.Drawing.Graphics g;
                System.Drawing.SolidBrush solidBrush;
                g = this.pictureBox_map.CreateGraphics();
                solidBrush = new System.Drawing.SolidBrush(this.pictureBox_map.BackColor);
                // NewPictureSize reads this flag; holding it true avoids a second redraw before
                // the explicit fill and Invalidate below.
                noInvalidate = true;
                NewPictureSize();
                noInvalidate = false;
                g.FillRectangle(solidBrush, 0, 0, pictureBox_map.Width, pictureBox_map.Height);
                this.pictureBox_map.Invalidate();
                SetControl(value);
            }
        }

        /// <summary>
        /// Selects the item at (x, y): clears the old flag, asks the root for the hit item, falls
        /// back to the root on a miss, marks it and swaps the properties panel to its kind.
        /// </summary>
        void SetBuilding(int x, int y)
        {
            if (selectedElement != null) selectedElement.IsSelected = false;
            selectedElement = element.Find(x, y);
            if (selectedElement == null) selectedElement = element;
            if(selectedElement !=null)selectedElement.IsSelected = true;
            SetControl(selectedElement);
        }

        /// <summary>
        /// Raised on each mouse down with the picked item, which is the root when nothing else was
        /// hit.
        /// </summary>
        public event Quasaren.Map.Maps.Common.Delegates.DelegateNewElement EventNewElement;

        protected void OnEventNewElement(BaseElements element)
        {
            // Checked against null because the event has no subscribers until a listener attaches.
            if (EventNewElement != null) EventNewElement(element);
        }

        #endregion

        #region Event

        /// <summary>
        /// Starts a select, move or resize gesture. All later drag maths in MoveObject and
        /// ChangeWidth/HeightObject is measured from the values stored here.
        /// </summary>
        private void pictureBox_map_MouseDown(object sender, MouseEventArgs e)
        {
            if (element == null) return;
            SetBuilding(e.X, e.Y);
            pictureBox_map.Invalidate();
            if (selectedElement == null) return;
            OnEventNewElement(selectedElement);
            selectedElementProperties_element.Element = selectedElement;
            // The last* pair follows the pointer during the drag, while the down* pair and the
            // start geometry stay fixed until the next mouse down.
            lastPositionX = e.X;
            lastPositionY = e.Y;
            downPositionX = e.X;
            downPositionY = e.Y;
            downLeft = selectedElement.X;
            downTop = selectedElement.Y;
            downPositionWidth = selectedElement.IconWidth;
            downPositionHeight = selectedElement.IconHeight;
            // Which part of the item was grabbed (body, right edge or bottom edge) fixes the mode
            // for the whole drag, even if the pointer later leaves that zone.
            currsorDown = selectedElement.GetPosition(e.X, e.Y);
            // The root and LevelElement items cannot be deleted, so the context menu hides Delete
            // for them; the delete handler repeats the same test.
            if (selectedElement == element || selectedElement is LevelElement) nToolStripMenuItem_delete.Visible = false;
            else nToolStripMenuItem_delete.Visible = true;
        }

        /// <summary>
        /// Root of the map; null until SetElement or the Element getter sets it, and every mouse
        /// and drag handler returns early while it is null.
        /// </summary>
        private BaseElements element = null;
        /// <summary>
        /// When true, NewPictureSize resizes without asking for a redraw.
        /// </summary>
        private bool noInvalidate = false;

        /// <summary>
        /// Pointer position last applied to the item; MoveObject moves it only when an axis change
        /// is accepted.
        /// </summary>
        private int lastPositionX = 0;
        private int lastPositionY = 0;
        private int downPositionX = 0;
        private int downPositionY = 0;

        /// <summary>
        /// Item size and position captured at mouse down; new values are these plus the pointer's
        /// travel since then.
        /// </summary>
        private int downPositionWidth = 0;
        private int downPositionHeight = 0;
        private int downLeft = 0;
        private int downTop = 0;

        /// <summary>
        /// Grab zone from mouse down; Null means no move or resize runs on mouse move.
        /// </summary>
        private CurrsorPosition currsorDown = CurrsorPosition.Null;

        /// <summary>
        /// Last pointer position seen by mouse move, mouse up or a drop; drops also set it to the
        /// drop point.
        /// </summary>
        private int mouseMovePositionX = 0;
        private int mouseMovePositionY = 0;
        private int deplyPaint = 1;

        /// <summary>
        /// Moves the selected item by the pointer's total travel since mouse down, per axis,
        /// rejecting a step that would give a negative coordinate. Example: item X 10 grabbed at x
        /// 50; pointer at 45 gives delta -5, so X becomes 5; pointer at 30 gives -20, sum -10
        /// fails, and X keeps its last accepted value.
        /// </summary>
        void MoveObject(int newX, int newY)
        {
            if (element == null) return;
            // Move X
            if (newX != lastPositionX)
            {
                int deltaX = newX - downPositionX;
                // The test is downLeft + deltaX >= 0, so X never goes below zero through this
                // path.
                if (downLeft + deltaX > -1)
                {
                    // Updated only when the move is accepted, so a rejected step is retried on the
                    // next mouse move.
                    lastPositionX = newX;
                    if (selectedElement != null) selectedElement.X = downLeft + deltaX;
                }
            }
            if (newY != lastPositionY)
            {
                int deltaY = newY - downPositionY;
                if (downTop + deltaY > -1)
                {
                    lastPositionY = newY;
                    if (selectedElement != null) selectedElement.Y = downTop + deltaY;
                }
            }
            pictureBox_map.Invalidate();
        }

        /// <summary>
        /// Resizes width from the size at mouse down. Example: width 40 grabbed at x 100, pointer
        /// at 130 gives 40 + 30 = 70. Only the X coordinate is used; newY is ignored.
        /// </summary>
        void ChangeWidthObject(int newX, int newY)
        {
            if (element == null) return;
            if (newX != lastPositionX)
            {
                int deltaX = newX - downPositionX;
                lastPositionX = newX;
                if (selectedElement != null) selectedElement.IconWidth = downPositionWidth + deltaX;
            }
            pictureBox_map.Invalidate();
        }

        /// <summary>
        /// Same as ChangeWidthObject on the vertical axis: height at mouse down plus the pointer's
        /// Y travel since then.
        /// </summary>
        void ChangeHeightObject(int newX, int newY)
        {
            if (element == null) return;
            if (newY != lastPositionY)
            {
                int deltaY = newY - downPositionY;
                lastPositionY = newY;
                if (selectedElement != null) selectedElement.IconHeight = downPositionHeight + deltaY;
            }
            pictureBox_map.Invalidate();
        }

        /// <summary>
        /// Sets the pointer shape from where (_x, _y) falls on the selected item: hand over the
        /// body, horizontal arrows on the right edge, vertical arrows on the bottom edge, default
        /// elsewhere or with nothing selected. Returns the zone it found.
        /// </summary>
        CurrsorPosition SetCursor(int _x, int _y)
        {
            if (selectedElement == null)
            {
                pictureBox_map.Cursor = Cursors.Default;
                return CurrsorPosition.Null;
            }
            CurrsorPosition result = selectedElement.GetPosition(_x, _y);

            switch (result)
            {
                case CurrsorPosition.In:
                    pictureBox_map.Cursor = Cursors.Hand;
                    break;
                case CurrsorPosition.Right:
                    pictureBox_map.Cursor = Cursors.SizeWE;
                    break;
                case CurrsorPosition.Bottom:
                    pictureBox_map.Cursor = Cursors.SizeNS;
                    break;
                default:
                    pictureBox_map.Cursor = Cursors.Default;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Updates the cursor on every move; with the left button held it applies the gesture
        /// chosen at mouse down. Any other button only updates the cursor and stored position.
        /// </summary>
        private void pictureBox_map_MouseMove(object sender, MouseEventArgs e)
        {
            if (element == null)
            {
                pictureBox_map.Cursor = Cursors.Default;
                return;
            }
            SetCursor(e.X, e.Y);

            mouseMovePositionX = e.X;
            mouseMovePositionY = e.Y;

            if (e.Button == MouseButtons.Left)
            {
                // Switches on the zone from mouse down, not the current hover zone, so a resize
                // keeps going when the pointer runs past the edge.
                switch (currsorDown)
                {
                    case CurrsorPosition.In:
                        MoveObject(e.X, e.Y);
                        break;
                    case CurrsorPosition.Right:
                        ChangeWidthObject(e.X, e.Y);
                        break;
                    case CurrsorPosition.Bottom:
                        ChangeHeightObject(e.X, e.Y);
                        break;
                }
            }
        }

        /// <summary>
        /// Accepts any drag as a move, whatever its data.
        /// </summary>
        private void MapEdit_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Refreshes views after the item set changes: rebuilds the owning form's tree grid when
        /// one is set, then reloads the current properties panel's values.
        /// </summary>
        void RefreshForm()
        {
            if (editMap != null) editMap.RebuildTreeGrid();
            selectedElementProperties_element.SetValues();
        }

        public int DeplyPaint { get { return deplyPaint; } set { deplyPaint = value; } }
        /// <summary>
        /// Redraws the whole map: clears to the back colour and asks the root to draw itself and
        /// its children at scale 1, passing whether the root is the selected item.
        /// </summary>
        private void pictureBox_map_Paint(object sender, PaintEventArgs e)
        {
            // Any exception thrown while drawing is caught and dropped, so the handler itself
            // never throws; the picture keeps whatever was drawn before the throw.
            try
            {
                if (element != null)
                {
                    bool sel = false;
                    if (element == selectedElement)
                    {
                        sel = true;
                    }
                    e.Graphics.Clear(pictureBox_map.BackColor);
                    element.DrawFirst(e.Graphics, 1, Font, sel);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hands the selected item to the properties panel again so it shows the position or size
        /// set during the drag.
        /// </summary>
        private void pictureBox_map_MouseUp(object sender, MouseEventArgs e)
        {
            mouseMovePositionX = e.X;
            mouseMovePositionY = e.Y;

            selectedElementProperties_element.Element = selectedElement;
        }

        /// <summary>
        /// Sizes the picture box to the root's Width and Height; panel1 scrolls when it is larger
        /// than the view. Needs a non-null root.
        /// </summary>
        public void NewPictureSize()
        {
            pictureBox_map.Width = element.Width;
            pictureBox_map.Height = element.Height;
            if (!noInvalidate) pictureBox_map.Invalidate();
        }

        private void SetMapEditControlSize()
        {
            NewPictureSize();
        }

        /// <summary>
        /// Question text shown after a background image loads.
        /// </summary>
        private string text_MapSizeIsDifferent = "Map size is different by image. Do you have to use image size ?";
        /// <summary>
        /// Loads the chosen image as the root's background. A file that cannot be read shows a
        /// format message and stops. After a load, the user is asked whether the map should take
        /// the image's pixel size.
        /// </summary>
        private void openFileDialog_openFileBackGround_FileOk(object sender, CancelEventArgs e)
        {
            System.Drawing.Image image;
            try
            {
                image = System.Drawing.Image.FromFile(openFileDialog_openFileBackGround.FileName);
            }
            catch
            {
                image = null;
                NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_formatNotSupported, Quasaren.Common.Static.StaticTexts.text_CaptionInformation);
                return;
            }
            if (image != null)
            {
                // The Element getter is used so a root is created when none exists; that also
                // makes the element field usable in the size step below.
                Element.BackGroundImage = image;
                pictureBox_map.Invalidate();
            }
            // Asked after every successful load, whether or not the sizes differ.
            if (NMessageBox.ShowF(text_MapSizeIsDifferent, Quasaren.Common.Static.StaticTexts.text_CaptionInformation,NMessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                element.Width = element.BackGroundImage.Width;
                element.Height = element.BackGroundImage.Height;
            }
        }

        /// <summary>
        /// Opens the background picker; the image is applied in the FileOk handler.
        /// </summary>
        private void toolStripMenuItem_OpenBackGround_Click(object sender, EventArgs e)
        {
            openFileDialog_openFileBackGround.ShowDialog();
        }

        /// <summary>
        /// Payload cached by DragEnter for the drag in progress. At most one of these six is
        /// non-null after DragEnter, and DragOver chooses the drop effect from which one is set.
        /// </summary>
        private ICamera ICameraDragEnter;
        private IDeviceIP IDeviceIPDragEnter;

        private DeviceCentral deviceCentralDragEnter;
        private DeviceZone deviceZoneDragEnter;
        private DevicePartition devicePartitionDragEnter;
        private DeviceOutput deviceOutputAlDragEnter;

        /// <summary>
        /// Reads only the first data format of the drag and caches its first item if it is a
        /// camera, an IP device or one of the four alarm device kinds. The effect becomes Link only
        /// for a usable payload; other data leaves the effect to DragOver.
        /// </summary>
        private void pictureBox_map_DragEnter(object sender, DragEventArgs e)
        {
            ICameraDragEnter = null;
            IDeviceIPDragEnter = null;

            deviceCentralDragEnter = null;
            deviceZoneDragEnter = null;
            devicePartitionDragEnter = null;
            deviceOutputAlDragEnter = null;

            // GetFormats()[0] assumes the data offers at least one format.
            string[] formats = e.Data.GetFormats();
            object d = e.Data.GetData(formats[0]);

            if (d is Quasaren.Common.Base.CameraDragBox)
            {
                Quasaren.Common.Base.CameraDragBox camBox = (Quasaren.Common.Base.CameraDragBox)d;
                if (camBox.FirstItems != null)
                {
                    e.Effect = DragDropEffects.Link;
                    ICameraDragEnter = camBox.FirstItems;
                }
                else
                {
                }
            }
            else if (d is Quasaren.Common.Base.DeviceDragBox)
            {
                Quasaren.Common.Base.DeviceDragBox devBox = (Quasaren.Common.Base.DeviceDragBox)d;
                if (devBox.FirstItems is IDeviceIP)
                {
                    e.Effect = DragDropEffects.Link;
                    IDeviceIPDragEnter = (IDeviceIP)devBox.FirstItems;
                }
            }
            else if (d is Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceCentral>)
            {
                // The as-cast turns an item of another concrete class into null, so only
                // DeviceCentral objects are cached; the three branches below follow the same
                // pattern.
                deviceCentralDragEnter = (d as Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceCentral>).FirstItems as DeviceCentral;
                if (deviceCentralDragEnter != null) e.Effect = DragDropEffects.Link;
            }
            else if (d is Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDevicePartition>)
            {
                devicePartitionDragEnter = (d as Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDevicePartition>).FirstItems as DevicePartition;
                if (devicePartitionDragEnter != null) e.Effect = DragDropEffects.Link;
            }
            else if (d is Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceZone>)
            {
                deviceZoneDragEnter = (d as Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceZone>).FirstItems as DeviceZone;
                if (deviceZoneDragEnter != null) e.Effect = DragDropEffects.Link;
            }
            else if (d is Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceOutput>)
            {
                deviceOutputAlDragEnter = (d as Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceOutput>).FirstItems as DeviceOutput;
                if (deviceOutputAlDragEnter != null) e.Effect = DragDropEffects.Link;
            }
        }

        /// <summary>
        /// Binds the camera to the item at (x, y) when that item is a CameraElement and rebuilds
        /// its images; otherwise the drop changes nothing. The cached camera is cleared either way.
        /// </summary>
        private void SetCameraInDragAndDrop(int x, int y, ICamera cam)
        {
            BaseElements e = element.Find(x, y);
            if (e is CameraElement)
            {
                CameraElement c = (CameraElement)e;
                c.Camera = cam;
                c.SetBitmaps();
            }
            ICameraDragEnter = null;
        }
        
        /// <summary>
        /// Binds the device to a ServerElement at the point and rebuilds its images; a drop on any
        /// other kind of item is ignored.
        /// </summary>
        private void SetServerInDragAndDrop(System.Drawing.Point point, Quasaren.Common.Interfaces.Devices.IQuasarenDevice device)
        {
            BaseElements e = element.Find(point.X, point.Y);
            if (e is ServerElement)
            {
                ServerElement ser = (ServerElement)e;
                ser.QuasarenDevice = device;
                ser.SetBitmaps();
            }
            ICameraDragEnter = null;
        }

        /// <summary>
        /// Binds an alarm central to a CentralElement at the point, copying its name and id into
        /// the item so they are stored with the map.
        /// </summary>
        private void SetCentralInDragAndDrop(int x, int y, DeviceCentral cent)
        {
            CentralElement ce = element.Find(x, y) as CentralElement;
            if (ce != null)
            {
                ce.Central = cent;
                ce.DevName = cent.Name;
                ce.NMSid = cent.QuasarenId;
                ce.SetBitmaps();
            }
            deviceCentralDragEnter = null;
        }

        /// <summary>
        /// Binds a partition to a PartitionElement at the point; DevName comes from the partition's
        /// owner, and the partition number is copied as well.
        /// </summary>
        private void SetPartitionInDragAndDrop(int x, int y, DevicePartition part)
        {
            PartitionElement pe = element.Find(x, y) as PartitionElement;
            if (pe != null)
            {
                pe.Partition = part;
                pe.DevName = part.Owner.Name;
                pe.NMSid = part.QuasarenId;
                pe.PartitionNb = part.partitionData.num;
                pe.SetBitmaps();
            }
            devicePartitionDragEnter = null;
        }

        /// <summary>
        /// Binds a zone to a ZoneElement at the point, taking DevName from the zone's owner and
        /// copying its number.
        /// </summary>
        private void SetZoneInDragAndDrop(int x, int y, DeviceZone zone)
        {
            ZoneElement ze = element.Find(x, y) as ZoneElement;
            if (ze != null)
            {
                ze.Zone = zone;
                ze.DevName = zone.Owner.Name;
                ze.NMSid = zone.QuasarenId;
                ze.ZoneNb = zone.ZoneData.num;
                ze.SetBitmaps();
            }
            deviceZoneDragEnter = null;
        }

        /// <summary>
        /// Stores the IP device's address text on an input or output item at the point; both kinds
        /// are handled through their common InputOutputElement class.
        /// </summary>
        private void SeInputOutputInDragAndDrop(int x, int y, IDeviceIP dev)
        {
            BaseElements e = element.Find(x, y);
            if (e is InputElement || e is OutputElement)
            {
                InputOutputElement io = (InputOutputElement)e;
                io.Address = dev.Address.GetAddress();
            }
            IDeviceIPDragEnter = null;
        }


        /// <summary>
        /// Chooses the drop effect for the current pointer position. Link means a device will be
        /// bound to the item under the pointer, Copy means a new item will be added or a level
        /// linked, and None refuses the drop. The choice follows the payload cached by DragEnter,
        /// then the data types in the drag.
        /// </summary>
        private void pictureBox_map_DragOver(object sender, DragEventArgs e)
        {
            if (element == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // Drag events give screen coordinates, so they are mapped into picture box coordinates
            // before hit testing.
            Point newPoint = this.pictureBox_map.PointToClient(new Point(e.X, e.Y));
            if (ICameraDragEnter != null)
            {
                BaseElements el = element.Find(newPoint.X, newPoint.Y);
                if (el is CameraElement)
                {
                    e.Effect = DragDropEffects.Link;
                }
                else e.Effect = DragDropEffects.None;
            }
            else if (IDeviceIPDragEnter != null)
            {
                BaseElements el = element.Find(newPoint.X, newPoint.Y);
                if (el is InputElement || el is OutputElement)
                {
                    e.Effect = DragDropEffects.Link;
                }
                else if (el is ServerElement)
                {
                    // An IP device may go on a server item only when it is also an IQuasarenDevice.
                    // This matches the check DragDrop makes before calling SetServerInDragAndDrop.
                    if (IDeviceIPDragEnter is IQuasarenDevice)
                        e.Effect = DragDropEffects.Link;
                    else e.Effect = DragDropEffects.None;
                }
                else e.Effect = DragDropEffects.None;
            }
            else
            {
                // A level dropped onto a link item will be set as that link's target.
                object link2 = e.Data.GetData(typeof(LevelElement));
                if (link2 is LevelElement)
                {
                    BaseElements el = element.Find(newPoint.X, newPoint.Y);
                    if (el is LinkElement)
                    {
                        e.Effect = DragDropEffects.Copy;
                        return;
                    }
                }

                // A cached alarm device is accepted only over an item of the matching kind.
                if ((deviceCentralDragEnter != null && element.Find(newPoint.X, newPoint.Y) is CentralElement)
                    || (devicePartitionDragEnter != null && element.Find(newPoint.X, newPoint.Y) is PartitionElement)
                    || (deviceZoneDragEnter != null && element.Find(newPoint.X, newPoint.Y) is ZoneElement))
                {
                    e.Effect = DragDropEffects.Link;
                }

                else if (!(e.Data.GetData(typeof(CameraElement)) == null && e.Data.GetData(typeof(ServerElement)) == null && e.Data.GetData(typeof(LinkElement)) == null && e.Data.GetData(typeof(InputElement)) == null
                    && e.Data.GetData(typeof(OutputElement)) == null && e.Data.GetData(typeof(ZoneElement)) == null && e.Data.GetData(typeof(PartitionElement)) == null)
                    || e.Data.GetData(typeof(CentralElement)) !=null)
                {
                    // Copy is allowed when the data carries any palette item type, meaning a new
                    // item will be placed at the drop point.
                    e.Effect = DragDropEffects.Copy;
                }
                else e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Adds a new item of the same class as the dragged template (server, camera, input or
        /// output) at the drop point, then redraws and refreshes the tree. The template object
        /// itself is not added. Returns false for other classes so DragDrop can try its other
        /// cases.
        /// </summary>
        private bool SetOnMap(CalsavexImageElement mapElement, Point pointOnMap)
        {
            CalsavexImageElement el;
            if (mapElement is ServerElement) el = new ServerElement();
            else if (mapElement is CameraElement) el = new CameraElement();
            else if (mapElement is InputElement) el = new InputElement();
            else if (mapElement is OutputElement) el = new OutputElement();
            else return false;

            if (el != null)
            {
                mouseMovePositionX = pointOnMap.X;
                mouseMovePositionY = pointOnMap.Y;
                // The item positions itself from the map point; this runs before it joins the
                // root's list.
                el.SetPositionOnMap(pointOnMap);
                element.CalsavexElements.Add(el);
                this.pictureBox_map.Invalidate();
                RefreshForm();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles a drop in order: a palette image item is placed and the handler ends; a device
        /// that is an IQuasarenDevice is bound to a server item; then a link item is added, or a
        /// level is set on the link under the pointer, or a camera, IP device or alarm device is
        /// bound to the item underneath, or a new zone, partition or central is added.
        /// </summary>
        private void pictureBox_map_DragDrop(object sender, DragEventArgs e)
        {
            if (element == null) return;
            Point newPoint = this.pictureBox_map.PointToClient(new Point(e.X, e.Y));
            CalsavexImageElement mapElement = e.Data.GetData(e.Data.GetFormats()[0]) as CalsavexImageElement;
            if (mapElement != null)
            {
                // Only a successful placement returns here; otherwise the same data is tried
                // against the cases below.
                if (SetOnMap(mapElement, newPoint)) return;
            }
            object d1 = e.Data.GetData(e.Data.GetFormats()[0]);
            if(d1 is Quasaren.Common.Base.DeviceDragBox)
            {
                // This server binding does not return, so the same DeviceDragBox is also tried
                // against input and output items further down.
                IDevice dev = (d1 as Quasaren.Common.Base.DeviceDragBox).FirstItems;
                if (dev != null && dev is Quasaren.Common.Interfaces.Devices.IQuasarenDevice) SetServerInDragAndDrop(newPoint, dev as Quasaren.Common.Interfaces.Devices.IQuasarenDevice);
            }
            // A LinkElement in the data adds a fresh link item at the drop point.
            object link = e.Data.GetData(typeof(LinkElement));
            if (link is LinkElement)
            {
                LinkElement el = new LinkElement();
                mouseMovePositionX = el.X = newPoint.X;
                mouseMovePositionY = el.Y = newPoint.Y;
                element.CalsavexElements.Add(el);
                this.pictureBox_map.Invalidate();
                RefreshForm();
            }
            else
            {
                object link2 = e.Data.GetData(typeof(LevelElement));
                if (link2 is LevelElement)
                {
                    // A level dropped onto an existing link item becomes that link's target; over
                    // anything else, the drop falls through to the device cases.
                    BaseElements el = element.Find(newPoint.X, newPoint.Y);
                    if (el is LinkElement)
                    {
                        LinkElement link1 = (LinkElement)el;
                        link1.LinkTo = (LevelElement)link2;
                        this.pictureBox_map.Invalidate();
                        RefreshForm();
                        return;
                    }
                }

                string[] formats = e.Data.GetFormats();
                object d = e.Data.GetData(formats[0]);

                if (d is Quasaren.Common.Base.CameraDragBox)
                {
                    Quasaren.Common.Base.CameraDragBox camBox = (Quasaren.Common.Base.CameraDragBox)d;
                    if (camBox.FirstItems != null)
                    {
                        // Camera and IP binding redraw and refresh only the properties panel,
                        // since no item is added to the tree.
                        SetCameraInDragAndDrop(newPoint.X, newPoint.Y, camBox.FirstItems);
                        this.pictureBox_map.Invalidate();
                        RefreshSelectedElementProperties();
                    }
                    else
                    {
                    }
                }
                else if (d is Quasaren.Common.Base.DeviceDragBox)
                {
                    Quasaren.Common.Base.DeviceDragBox devBox = (Quasaren.Common.Base.DeviceDragBox)d;
                    if (devBox.FirstItems is IDeviceIP)
                    {
                        IDeviceIP ip = (IDeviceIP)devBox.FirstItems;
                        SeInputOutputInDragAndDrop(newPoint.X, newPoint.Y, ip);
                        this.pictureBox_map.Invalidate();
                        RefreshSelectedElementProperties();
                    }
                    else
                    {
                    }
                }
                else
                {
                    // Alarm device drops bind to the item underneath; a palette zone, partition or
                    // central adds a new item. This branch always ends with a redraw and a tree
                    // refresh.
                    if (d is Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceCentral>)
                    {
                        DeviceCentral ip = (d as Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceCentral>).FirstItems as DeviceCentral;
                        if (ip != null) SetCentralInDragAndDrop(newPoint.X, newPoint.Y, ip);
                    }
                    else if (d is Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDevicePartition>)
                    {
                        DevicePartition ip = (d as Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDevicePartition>).FirstItems as DevicePartition;
                        if (ip != null) SetPartitionInDragAndDrop(newPoint.X, newPoint.Y, ip);
                    }
                    else if (d is Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceZone>)
                    {
                        DeviceZone ip = (d as Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceZone>).FirstItems as DeviceZone;
                        if (ip != null) SetZoneInDragAndDrop(newPoint.X, newPoint.Y, ip);
                    }
                    else if (e.Data.GetData(typeof(ZoneElement)) != null)
                    {
                        ZoneElement ze = new ZoneElement();
                        mouseMovePositionX = ze.X = newPoint.X;
                        mouseMovePositionY = ze.Y = newPoint.Y;
                        element.CalsavexElements.Add(ze);
                    }
                    else if (e.Data.GetData(typeof(PartitionElement)) != null)
                    {
                        PartitionElement ze = new PartitionElement();
                        mouseMovePositionX = ze.X = newPoint.X;
                        mouseMovePositionY = ze.Y = newPoint.Y;
                        element.CalsavexElements.Add(ze);
                    }
                    else if (e.Data.GetData(typeof(CentralElement)) != null)
                    {
                        CentralElement ze = new CentralElement();
                        mouseMovePositionX = ze.X = newPoint.X;
                        mouseMovePositionY = ze.Y = newPoint.Y;
                        element.CalsavexElements.Add(ze);
                    }
                    this.pictureBox_map.Invalidate();
                    RefreshForm();
                }
            }
        }

        /// <summary>
        /// Called by the properties panels after an edit: resizes the picture box when the root's
        /// size changed, then redraws.
        /// </summary>
        private void selectedElementProperties_element_EventRefreshPicture()
        {
            if (this.pictureBox_map.Width!= element.Width || this.pictureBox_map.Height != element.Height)
            {
                this.pictureBox_map.Width = element.Width;
         
                this.pictureBox_map.Height = element.Height;
            }
            this.pictureBox_map.Invalidate();
        }
        #endregion

        /// <summary>
        /// Ends any move or resize when the pointer leaves the picture, so dragging back in with
        /// the button held does not resume it.
        /// </summary>
        private void pictureBox_map_MouseLeave(object sender, EventArgs e)
        {
            currsorDown = CurrsorPosition.Null;
        }

        /// <summary>
        /// Reloads values in the panel shown on the left, when its first control is a properties
        /// panel.
        /// </summary>
        private void RefreshSelectedElementProperties()
        {
            if (this.panel_control.Controls.Count>0 && this.panel_control.Controls[0] is SelectedElementProperties)
            {
                SelectedElementProperties selprop = (SelectedElementProperties)this.panel_control.Controls[0];
                selprop.SetValues();
            }
        }

        /// <summary>
        /// One cached panel per item kind, created on first use and reused, so each one subscribes
        /// to the refresh event only once.
        /// </summary>
        private CameraElementProperties cameraProperties = null;
        private ServerElementProperties serverProperties = null;
        private ZoneElementProperties zoneProperties = null;
        private CentralElementProperties centralProperties = null;
        private PartitionElementProperties partitionProperties = null;
        private BaseElementProperties baseElementProperties = null;
        private LinkElementProperties linkElementProperties = null;
        private InputProperties inputElementProperties = null;
        private  OutputProperties outPutElementProperties = null;
        private BaseElementPropertiesLight baseElementPropertiesLight = null;

        /// <summary>
        /// Shows the properties panel for the item's kind. Every branch is a separate class test on
        /// a concrete type. An item matching none of them gets the light panel when it is the root
        /// and the full base panel otherwise; null shows nothing but still enables the panel.
        /// </summary>
        private void SetControl(BaseElements element)
        {
            this.panel_control.Enabled = true;
            if (element is CameraElement)
            {
                SetNewCameraProperties(element);
            }
            else if (element is ServerElement)
            {
                SetNewServerProperties(element);
            }
            else if (element is LinkElement)
            {
                SetNewLinkProperties(element);
            }
            else if (element is InputElement)
            {
                SetNewInputProperties(element);
            }
            else if (element is OutputElement)
            {
                SetNewOutputProperties(element);
            }
            else if (element is ZoneElement)
            {
                SetNewZoneProperties(element);
            }
            else if (element is PartitionElement)
            {
                SetNewPartitionProperties(element);
            }
            else if (element is CentralElement)
            {
                SetNewCentralProperties(element);
            }
            else if(element!=null)
            {
                if (element == this.element) SetNewBasePropertiesLight(element);
                else SetNewBaseProperties(element);
            }
        }

        /// <summary>
        /// The SetNew* methods share one pattern: create and subscribe the panel once, put it in
        /// panel_control when another kind is shown, give it the node and then the item, and make
        /// it the current panel for later updates.
        /// </summary>
        private void SetNewBaseProperties(BaseElements element)
        {
            if (baseElementProperties == null)
            {
                baseElementProperties = new BaseElementProperties();
                baseElementProperties.EventRefreshPicture += selectedElementProperties_element_EventRefreshPicture;
                baseElementProperties.Dock = DockStyle.Fill;
            }
            // The swap only happens when the panel already holds a control; the designer places
            // the first properties panel there, so after that it is never empty.
            if (this.panel_control.Controls.Count > 0)
            {
                // The second test keeps the light panel from being taken for the full base panel.
                if (this.panel_control.Controls[0] is BaseElementProperties && !(this.panel_control.Controls[0] is BaseElementPropertiesLight))
                {
                }
                else
                {
                    this.panel_control.Controls.Clear();

                    this.panel_control.Controls.Add(baseElementProperties);
                }
            }
            baseElementProperties.Node = this.Node;
            baseElementProperties.Element = element;
            // Keeps the field pointing at the visible panel so Node, mouse down and mouse up reach
            // it.
            selectedElementProperties_element = baseElementProperties;
        }
        /// <summary>
        /// Light panel, used only when the root itself is selected.
        /// </summary>
        private void SetNewBasePropertiesLight(BaseElements element)
        {
            if (baseElementPropertiesLight == null)
            {
                baseElementPropertiesLight = new BaseElementPropertiesLight();
                baseElementPropertiesLight.EventRefreshPicture += selectedElementProperties_element_EventRefreshPicture;
                baseElementPropertiesLight.Dock = DockStyle.Fill;
            }
            if (this.panel_control.Controls.Count > 0)
            {
                if (this.panel_control.Controls[0] is BaseElementPropertiesLight)
                {
                }
                else
                {
                    this.panel_control.Controls.Clear();

                    this.panel_control.Controls.Add(baseElementPropertiesLight);
                }
            }
            baseElementPropertiesLight.Node = this.Node;
            baseElementPropertiesLight.Element = element;
            selectedElementProperties_element = baseElementPropertiesLight;
        }
        private void SetNewCameraProperties(BaseElements element)
        {
            if (cameraProperties == null)
            {
                cameraProperties = new CameraElementProperties();
                cameraProperties.EventRefreshPicture += selectedElementProperties_element_EventRefreshPicture;
                cameraProperties.Dock = DockStyle.Fill;
            }
            if (this.panel_control.Controls.Count > 0)
            {
                if (this.panel_control.Controls[0] is CameraElementProperties)
                {
                }
                else
                {
                    this.panel_control.Controls.Clear();

                    this.panel_control.Controls.Add(cameraProperties);
                }
            }

            cameraProperties.Node = this.Node;
            cameraProperties.Element = element;
            selectedElementProperties_element = cameraProperties;
        }
        private void SetNewServerProperties(BaseElements element)
        {
            if (serverProperties == null)
            {
                serverProperties = new ServerElementProperties();
                serverProperties.EventRefreshPicture += selectedElementProperties_element_EventRefreshPicture;
                serverProperties.Dock = DockStyle.Fill;
            }
            if (this.panel_control.Controls.Count > 0)
                if (!(this.panel_control.Controls[0] is ServerElementProperties))
                {
                    this.panel_control.Controls.Clear();

                    this.panel_control.Controls.Add(serverProperties);
                }
            serverProperties.Node = this.Node;
            serverProperties.Element = element;
            selectedElementProperties_element = serverProperties;
        }
        private void SetNewZoneProperties(BaseElements element)
        {
            if (zoneProperties == null)
            {
                zoneProperties = new ZoneElementProperties();
                zoneProperties.EventRefreshPicture += selectedElementProperties_element_EventRefreshPicture;
                zoneProperties.Dock = DockStyle.Fill;
            }
            if (this.panel_control.Controls.Count > 0)
            {
                if (!(this.panel_control.Controls[0] is ZoneElementProperties))
                {
                    this.panel_control.Controls.Clear();

                    this.panel_control.Controls.Add(zoneProperties);
                }
            }
            zoneProperties.Node = this.Node;
            zoneProperties.Element = element;
            selectedElementProperties_element = zoneProperties;
        }
        private void SetNewCentralProperties(BaseElements element)
        {
            if (centralProperties == null)
            {
                centralProperties = new CentralElementProperties();
                centralProperties.EventRefreshPicture += selectedElementProperties_element_EventRefreshPicture;
                centralProperties.Dock = DockStyle.Fill;
            }
            if (this.panel_control.Controls.Count > 0)
            {
                if (!(this.panel_control.Controls[0] is CentralElementProperties))
                {
                    this.panel_control.Controls.Clear();

                    this.panel_control.Controls.Add(centralProperties);
                }
            }
            centralProperties.Node = this.Node;
            centralProperties.Element = element;
            selectedElementProperties_element = centralProperties;
        }
        private void SetNewPartitionProperties(BaseElements element)
        {
            if (partitionProperties == null)
            {
                partitionProperties = new PartitionElementProperties();
                partitionProperties.EventRefreshPicture += selectedElementProperties_element_EventRefreshPicture;
                partitionProperties.Dock = DockStyle.Fill;
            }
            if (this.panel_control.Controls.Count > 0)
            {
                if (!(this.panel_control.Controls[0] is PartitionElementProperties))
                {
                    this.panel_control.Controls.Clear();

                    this.panel_control.Controls.Add(partitionProperties);
                }
            }
            partitionProperties.Node = this.Node;
            partitionProperties.Element = element;
            selectedElementProperties_element = partitionProperties;
        }
        private void SetNewLinkProperties(BaseElements element)
        {
            if (linkElementProperties == null)
            {
                linkElementProperties = new LinkElementProperties();
                linkElementProperties.EventRefreshPicture += selectedElementProperties_element_EventRefreshPicture;
                linkElementProperties.Dock = DockStyle.Fill;
            }
            if (this.panel_control.Controls.Count > 0)
            {
                if (this.panel_control.Controls[0] is LinkElementProperties)
                {
                }
                else
                {
                    this.panel_control.Controls.Clear();

                    this.panel_control.Controls.Add(linkElementProperties);
                }
            }

            linkElementProperties.Node = this.Node;
            linkElementProperties.Element = element;
            selectedElementProperties_element = linkElementProperties;
        }
        private void SetNewInputProperties(BaseElements element)
        {
            if (inputElementProperties == null)
            {
                inputElementProperties = new InputProperties();
                inputElementProperties.EventRefreshPicture += selectedElementProperties_element_EventRefreshPicture;
                inputElementProperties.Dock = DockStyle.Fill;
            }
            if (this.panel_control.Controls.Count > 0)
            {
                if (this.panel_control.Controls[0] is InputProperties)
                {
                }
                else
                {
                    this.panel_control.Controls.Clear();

                    this.panel_control.Controls.Add(inputElementProperties);
                }
            }

            inputElementProperties.Node = this.Node;
            inputElementProperties.Element = element;
            selectedElementProperties_element = inputElementProperties;
        }
        private void SetNewOutputProperties(BaseElements element)
        {
            if (outPutElementProperties == null)
            {
                outPutElementProperties = new OutputProperties();
                outPutElementProperties.EventRefreshPicture += selectedElementProperties_element_EventRefreshPicture;
                outPutElementProperties.Dock = DockStyle.Fill;
            }
            if (this.panel_control.Controls.Count > 0)
            {
                if (this.panel_control.Controls[0] is OutputProperties)
                {
                }
                else
                {
                    this.panel_control.Controls.Clear();

                    this.panel_control.Controls.Add(outPutElementProperties);
                }
            }

            outPutElementProperties.Node = this.Node;
            outPutElementProperties.Element = element;
            selectedElementProperties_element = outPutElementProperties;
        }

        /// <summary>
        /// Removes the selected item from the root, skipping the root and level items. When the
        /// root reports a removal and a node is set, the root is assigned to the node's Element
        /// again. The map is redrawn in every case.
        /// </summary>
        private void nToolStripMenuItem_delete_Click(object sender, EventArgs e)
        {
            if (selectedElement != element)
            {
                if (!(selectedElement is LevelElement))
                {
                    if (element.Delete(selectedElement)) if (node != null) node.Element = element;
                }
            }
            this.pictureBox_map.Invalidate();
        }

        /// <summary>
        /// Redraws the map on request from outside the control.
        /// </summary>
        public void TryRefresh()
        {
            this.pictureBox_map.Invalidate();
        }
    }
}

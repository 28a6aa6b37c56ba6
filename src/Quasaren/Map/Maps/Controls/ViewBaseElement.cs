/*
 * A WinForms user control that shows one map element in a docked picture box and lets the user
 * hover, select and drag its sub-elements. Setting Node or Element resizes the picture box to the
 * element's Width and Height and repaints it. Paint clears the box and asks the element to draw
 * itself. Mouse handlers convert control pixels into element coordinates using the static
 * BaseElements.SizeX/SizeY, which SizeChanged sets to this control's size. MouseDown selects the
 * element under the cursor and raises EventNewElement. MouseMove records the element under the
 * cursor in the static BaseElements.MouseOverElement and shows a camera preview hint beside the
 * cursor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Globalizator;
using static Quasaren.Map.Maps.Common.Delegates;
using Quasaren.Map.Maps.Elements;
using Quasaren.Map.Maps.Node;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Map.Maps.Controls
{
    public class ViewBaseElement : UserControl
    {
        #region Class Vars

        /// <summary>
        /// Floating hint window that shows a camera preview near the cursor. ShowFormHint creates a
        /// new one if this one has been disposed.
        /// </summary>
        private FormHintIcon formHintIco;

        /// <summary>
        /// Passed unchanged to DrawFirstView on every paint; starts at 1.
        /// </summary>
        private int deplyPaint = 1;

        /// <summary>
        /// True only while SetElement calls NewPictureSize, so that NewPictureSize does not
        /// invalidate. SetElement invalidates once itself after clearing the background.
        /// </summary>
        private bool noInvalidate = false;

        /// <summary>
        /// When true, hit tests use the smaller of the two scale factors for both axes. The flag is
        /// also passed to DrawFirstView so drawing can follow the same rule.
        /// </summary>
        private bool lockProportion = false;

        private BaseNode node;

        private BaseElements element;
        /// <summary>
        /// Set by MouseDown and protected so subclasses can act on the current selection. Its
        /// IsSelected flag is cleared before another element is selected.
        /// </summary>
        protected BaseElements selectedElement;
        /// <summary>
        /// Last hover hit. MouseMove only repaints and updates the hint when the hit differs from
        /// this value.
        /// </summary>
        private BaseElements lastOverMouseElement = null;

        #endregion Class Vars

        #region Constructors

        public ViewBaseElement()
        {
            // Must run first, because it creates pictureBox_map, which the following lines use.
            InitializeComponent();

            //For a better translation - don't know why...;-).
            pictureBox_map.BackColor = CalsavexPalette.BasePalette.GrayLight;

            // Runs after InitializeComponent so the created child controls are included.
            Globalizator.Globalizator.TranslateControls(this);

            //You have to call this Method here, because the intiatization in the Designer doesn´t work for any reason
            InitializeFormHint();
        }

        #endregion Constructors

        #region ToolTip

        /// <summary>
        /// Builds a new hint window parented to the control's current Parent. During the
        /// constructor, Parent is still null because the control has not yet been added to a
        /// container.
        /// </summary>
        private void InitializeFormHint()
        {
            //Init the style
            formHintIco = new FormHintIcon();
            formHintIco.Height = 30;
            formHintIco.ColorText = Color.Black;
            formHintIco.Parent = Parent; //This prevent many problems..
        }

        /// <summary>
        /// Closes the hint and swallows any exception. If the window ends up disposed, ShowFormHint
        /// creates a new one on the next hover.
        /// </summary>
        public void KillFormHint()
        {
            if (formHintIco != null)
                try
                {
                    formHintIco.Close();
                }
                catch
                { }
        }

        #endregion ToolTip

        #region Get / Set

        /// <summary>
        /// Spezieller Node, den man wählen kann.
        /// Kann somit für weitere Funktionen zur Verfügung stehen
        /// </summary>
        public BaseNode Node
        {
            get
            {
                return node;
            }
            set
            {
                // A non-null node also sets Element from node.Element, which resizes and repaints.
                // A null node leaves the current element in place.
                node = value;
                if (node != null)
                    Element = node.Element;
            }
        }

        /// <summary>
        /// The element wich represents the BaseElement in the view.
        /// If you set this propery, the NewPictureSize-Method will be activated.
        /// </summary>
        public BaseElements Element
        {
            get
            {
                return element;
            }
            set
            {
                // Null clears the element without resizing. Paint then draws nothing and hit
                // testing is skipped.
                element = value;
                if (element != null)
                    SetElement(ref element);
            }
        }

        public int DeplyPaint
        {
            get
            {
                return deplyPaint;
            }
            set
            {
                deplyPaint = value;
            }
        }
        /// <summary>
        /// 강제로 Invalidate를 불러온다.
        /// </summary>
        public void NewPictureSize()
        {
            // Requires a non-null element. The picture box takes the element's own size, while hit
            // testing scales against SizeX/SizeY.
            pictureBox_map.Width = element.Width;
            pictureBox_map.Height = element.Height;

            if (!noInvalidate)
                pictureBox_map.Invalidate();
        }

        /// <summary>
        /// Sizes the box from the element field, not from value. It therefore matches value only
        /// when the field holds the same element, as it does when called from the Element setter.
        /// </summary>
        public void SetElement(ref BaseElements value)
        {
            if (value != null)
            {
                // Paints the background at once through CreateGraphics, so the area is cleared
                // before the queued Paint runs.
                Graphics Gr = pictureBox_map.CreateGraphics();
                SolidBrush backGround = new SolidBrush(pictureBox_map.BackColor);

                // Suppresses NewPictureSize's own invalidate; the single Invalidate below covers
                // both the resize and the fill.
                noInvalidate = true;
                NewPictureSize();
                noInvalidate = false;

                Gr.FillRectangle(backGround, 0, 0, pictureBox_map.Width, pictureBox_map.Height);

                pictureBox_map.Invalidate();
            }
        }

        public bool LockProportion
        {
            get
            {
                return lockProportion;
            }
            set
            {
                lockProportion = value;
            }
        }

        #endregion Get / Set

        #region local Events

        private void pictureBox_map_Paint(object sender, PaintEventArgs e)
        {
            // Any exception from the element's drawing is swallowed, leaving the box cleared or
            // partly drawn.
            try
            {
                if (element != null)
                {
                    e.Graphics.Clear(pictureBox_map.BackColor);

                    element.DrawFirstView(e.Graphics, deplyPaint, Font, lockProportion);
                }
            }
            catch
            { }
        }

        private void pictureBox_map_Click(object sender, EventArgs e)
        {
            if (element != null)
            {
            }
        }

        #endregion local Events

        #region public Events

        /// <summary>
        /// Raised from MouseDown with the newly selected element.
        /// </summary>
        public event DelegateNewElement EventNewElement;

        protected void OnEventNewElement(BaseElements element)
        {
            //Raise a Event!
            EventNewElement?.Invoke(element);
        }

        #endregion public Events

        #region PictureBox Events

        /// <summary>
        /// Select the element under the mouse
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_map_MouseDown(object sender, MouseEventArgs e)
        {
            if (element != null)
            {
                // Scale from element units to control pixels. Example: SizeX 633 and element.Width
                // 211 give xx = 3, so mouse x 300 maps to element x 100.
                double xx = BaseElements.SizeX / (double)element.Width;
                double yy = BaseElements.SizeY / (double)element.Height;

                // Example: xx = 3 and yy = 2 with locked proportion make both 2, so mouse x 300
                // maps to 150 instead of 100.
                if (lockProportion)
                {
                    if (xx < yy)
                        yy = xx;
                    else
                        xx = yy;
                }

                if (selectedElement != null)
                    selectedElement.IsSelected = false;

                // FindRotate receives element-space coordinates. When it finds nothing, the root
                // element itself becomes the selection.
                selectedElement = element.FindRotate((int)((double)e.X / xx), (int)((double)e.Y / yy));
                if (selectedElement == null)
                    selectedElement = element;

                if (selectedElement != null)
                {
                    selectedElement.IsSelected = true;
                    // Forwards the click to the chosen element, with this control as the sender.
                    selectedElement.MouseDown(this, e);
                }
                else
                    this.ContextMenuStrip = null;

                pictureBox_map.Invalidate();

                OnEventNewElement(selectedElement);


            }

            // Runs on every mouse down, even with no element, so a visible preview never stays
            // over a click.
            HideFormHint();
        }
        #endregion PictureBox Events

        #region other Methods
        /// <summary>
        /// 강제로 재 그리기 창"PictureBox_map"을 초기화 한다.
        /// </summary>
        public void InvalidatePicture()
        {
            pictureBox_map.Invalidate();
        }

        private void pictureBox_map_DoubleClick(object sender, EventArgs e)
        {
            DoubleClick(sender, e);
        }

        protected virtual void DoubleClick(object sender, EventArgs e)
        {
        }

        #endregion other Methods

        private void HideFormHint()
        {
            try
            {
                if (formHintIco != null)
                    formHintIco.Hide();
            }
            catch
            { }
        }

        /// <summary>
        /// The camera tests use lastOverMouseElement. The argument ele only supplies its Width.
        /// Returns false at the first failed check: preview disabled, no camera, group not
        /// authorized, camera is not an IPictureSource, or no image. The caller then hides the
        /// hint.
        /// </summary>
        private bool ShowFormHint(BaseElements ele)
        {
            //Show it only if the Element is a CameraElement and the camera isn´t null
            if (lastOverMouseElement is CameraElement cameraEle)
            {
                if (cameraEle.ShowPreview)
                    if (cameraEle.Camera != null)
                    {
                        if (BaseQuasarenRoot.UserManager.CurrentGroup.IsAuthorizedCamera(cameraEle.Camera))
                        {
                            ICamera cam = cameraEle.Camera;
                            IPictureSource cameraIpicture = cam as IPictureSource;
                            if (cameraIpicture != null)
                            {
                                Image cameraImage = cameraIpicture.GetImage(ImageSize.Mid, BaseQuasarenRoot.UserManager.CurrentGroup);
                                if (cameraImage != null)
                                {
                                    // Recreates the window, for example after KillFormHint closed
                                    // it.
                                    if (formHintIco.IsDisposed)
                                    {
                                        InitializeFormHint();
                                    }

                                    double w = (BaseElements.SizeX / (double)ele.Width);

                                    formHintIco.TextHint = cameraIpicture.ToString();
                                    // MousePosition is in screen coordinates; the hint appears 25
                                    // pixels right of and below the cursor.
                                    formHintIco.Location = new Point(MousePosition.X + 25, MousePosition.Y + 25);
                                    formHintIco.DrawMyImage = cameraImage;
                                    formHintIco.Show();
                                    formHintIco.Opacity = 0.9;

                                    return true;
                                }
                            }
                        }
                    }
            }

            return false;
        }

        private void pictureBox_map_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging with the left button while a camera element is selected starts a Link drag
            // carrying that single camera. DoDragDrop blocks until the drop ends; only then does
            // the hover logic below run.
            if (e.Button == MouseButtons.Left)
            {
                //Camera Drag
                if (selectedElement is CameraElement)
                {
                    CameraElement cameraElementSelected = (CameraElement)selectedElement;

                    if (cameraElementSelected.Camera != null)
                    {
                        List<ICamera> cams = new List<ICamera>();
                        cams.Add(cameraElementSelected.Camera);
                        pictureBox_map.DoDragDrop(new CameraDragBox(cams),
                        DragDropEffects.Link);
                    }
                }
            }

            if (element != null)
            {
                double xx = BaseElements.SizeX / (double)element.Width;
                double yy = BaseElements.SizeY / (double)element.Height;

                if (lockProportion)
                {
                    if (xx < yy)
                        yy = xx;
                    else
                        xx = yy;
                }

                // MouseOverElement is static, so every instance sees the value written here.
                BaseElements.MouseOverElement = element.FindRotate((int)((double)e.X / xx), (int)((double)e.Y / yy));
                if (BaseElements.MouseOverElement != lastOverMouseElement)
                {
                    lastOverMouseElement = BaseElements.MouseOverElement;
                    pictureBox_map.Invalidate();

                    // Exceptions from fetching the camera image or showing the hint are swallowed
                    // so mouse tracking continues.
                    try
                    {
                        if (!ShowFormHint(lastOverMouseElement))
                        {
                            HideFormHint();
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Calls whose sender is this control are ignored. Any other sender makes the view mark the
        /// camera element matching obj.
        /// </summary>
        public void SelectObject(object sender, object obj)
        {
            //Check if this is this the real sender
            if (sender == this)
                return;

            SelectDevice(obj);
        }
        private void SelectDevice(object obj)
        {
            // Cleared first, so a non-camera obj, a missing element, or no match leaves
            // MouseOverElement null. Only the top-level CalsavexElements are searched, and the
            // last match wins.
            BaseElements.MouseOverElement = null;

            ICamera cam = obj as ICamera;

            if (cam != null && element?.CalsavexElements != null)
                foreach (var item in element.CalsavexElements)
                    if (item is CameraElement)
                    {
                        CameraElement element = (CameraElement)item;
                        if (element.Camera != null && element.Camera == cam)
                            BaseElements.MouseOverElement = element;
                    }
        }

        private void ViewBaseElement_SizeChanged(object sender, EventArgs e)
        {
            // Sets the static reference size used by every instance's hit-test scaling to this
            // control's current size.
            BaseElements.SizeX = Width;
            BaseElements.SizeY = Height;

            Console.WriteLine("Size X: " + Width.ToString() + " Size Y: " + Height.ToString());
        }

        #region Component Designer generated code

        protected System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert
        /// werden.
        /// </summary>
        private void InitializeComponent()
        {
            pictureBox_map = new PictureBox();
            ((ISupportInitialize)pictureBox_map).BeginInit();
            SuspendLayout();
            // 
            // pictureBox_map
            // 
            pictureBox_map.BackColor = CalsavexPalette.BasePalette.GrayLight;
            pictureBox_map.Dock = DockStyle.Fill;
            pictureBox_map.Location = new Point(0, 0);
            pictureBox_map.Name = "pictureBox_map";
            pictureBox_map.Size = new Size(633, 395);
            pictureBox_map.TabIndex = 1;
            pictureBox_map.TabStop = false;
            pictureBox_map.Click += pictureBox_map_Click;
            pictureBox_map.DoubleClick += pictureBox_map_DoubleClick;
            pictureBox_map.MouseDown += pictureBox_map_MouseDown;
            pictureBox_map.MouseMove += pictureBox_map_MouseMove;
            pictureBox_map.Paint += pictureBox_map_Paint;
            // 
            // ViewBaseElement
            // 
            this.AutoScroll = true;
            Controls.Add(pictureBox_map);
            Name = "ViewBaseElement";
            Size = new Size(633, 395);
            SizeChanged += ViewBaseElement_SizeChanged;
            ((ISupportInitialize)pictureBox_map).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Created in InitializeComponent; public so subclasses and callers can reach it and hook
        /// its events.
        /// </summary>
        public PictureBox pictureBox_map;

        #endregion Component Designer generated code
    }
}

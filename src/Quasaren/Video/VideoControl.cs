/*
 * A picture box that shows video frames and draws an on-screen overlay over them: a description
 * line, FPS and GOP counters, and a red recording dot. Callers push frames through SetImage, which
 * stores a copy of each bitmap and disposes the one it replaces. The counters and the recording
 * flag are plain fields that OnPaint reads on each repaint. Their setters never call Invalidate,
 * so new values appear at the next paint, such as the one a new frame triggers. ResetOSD clears
 * the counters and the recording dot together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Enums;

namespace Quasaren.Video {
    /// <summary>
    /// Several members here have only a setter, so a caller holding just this interface can push
    /// values in but cannot read them back.
    /// </summary>
    public interface IVideoControl {
        int Id {
            get;
            set;
        }
        string Description {
            set;
        }
        string DeviceName {
            set;
        }
        string Url {
            set;
        }
        DeviceType DeviceType {
            set;
        }
        DateTime TimeStamp {
            set;
        }
        int Channel {
            set;
        }
        int FPS {
            get;
            set;
        }
        int GOP {
            get;
            set;
        }
        bool IconRec {
            get;
            set;
        }
        void ResetOSD();
        void Init();
        IntPtr PtrVideo {
            get;
        }

        Bitmap SetImage {
            set;
        }
        Color TextColor {
            get;
            set;
        }
    }

    public class VideoControl : PictureBox, IVideoControl {
        private string description;
        private int fps = 0;
        /// <summary>
        /// Width and height in pixels of the recording dot drawn in OnPaint.
        /// </summary>
        private int recDiameter = 10;
        private int gop = 0;
        /// <summary>
        /// x and y are the overlay's offset from the top-left corner; x also sets how far the
        /// recording dot sits from the right edge.
        /// </summary>
        private int x = 20;
        private int y = 20;
        private Color colorText = Color.White;
        private readonly ToolTip tip = new ToolTip();
        private ViewMode viewMode;
        /// <summary>
        /// These are only stored and exposed through properties; the constructor fills them from
        /// the designer size.
        /// </summary>
        private Size sizeLarge, sizeSmall;
        private Point smallLocation;
        private bool bIconRec = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private int id;

        public VideoControl() {
            InitializeComponent();
            SizeMode = PictureBoxSizeMode.StretchImage;
            BorderStyle = BorderStyle.Fixed3D;
            x = 20;
            y = 20;
            // InitializeComponent has already set Size to 209x152, so both stored sizes start out
            // equal to it.
            sizeSmall = Size;
            sizeLarge = Size;
            smallLocation = Location;
            tip.SetToolTip(this, "Please double click to change display mode.");
        }

        public int XPos {
            get {
                return x;
            }
            set {
                x = value;
            }
        }

        public int YPos {
            get {
                return y;
            }
            set {
                y = value;
            }
        }

        public Size SizeSmall {
            get {
                return sizeSmall;
            }
            set {
                sizeSmall = value;
            }
        }

        public Size SizeLarge {
            get {
                return sizeLarge;
            }
            set {
                sizeLarge = value;
            }
        }

        public Point SmallLocation {
            get {
                return smallLocation;
            }
            set {
                smallLocation = value;
            }
        }

        public bool TipActive {
            get {
                return tip.Active;
            }
            set {
                tip.Active = value;
            }
        }

        /// <summary>
        /// Always returns IntPtr.Zero, so no native handle is exposed through this member.
        /// </summary>
        public IntPtr PtrVideo {
            get {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// The base call paints the stretched frame first, so the text and dot are drawn on top of
        /// it; the catch stops any drawing exception from leaving OnPaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe) {
            try {
                base.OnPaint(pe);

                var g = pe.Graphics;
                var font = new Font("Thoma", 15);
                var pen = new Pen(colorText, 2);
                var brush = pen.Brush;

                // With the default offsets, the description is drawn at y=20 in 15pt, FPS at y=45
                // and GOP at y=60 in 8pt.
                g.DrawString(description, font, brush, x, y);

                font = new Font("Thoma", 8);
                g.DrawString("FPS: " + fps.ToString(), font, brush, x, y + 25);
                g.DrawString("GOP: " + gop.ToString(), font, brush, x, y + 40);
                brush.Dispose();

                pen.Color = Color.Red;
                brush = pen.Brush;
                if (bIconRec) {
                    // Right-aligned: at the default width of 209, 209 - 20 - 10 gives a left edge
                    // of 179, so the dot spans 179 to 189 and ends 20 px from the right edge,
                    // level with the description.
                    g.FillEllipse(brush, Width - x - recDiameter, y, recDiameter, recDiameter);
                }

                brush.Dispose();
                pen.Dispose();
                font.Dispose();
            } catch {
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e) {
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            // Switches the tooltip to balloon style on each mouse move over the control.
            tip.IsBalloon = true;
        }

        /// <summary>
        /// Goes through the public properties rather than the fields, with the same result, since
        /// those setters only assign.
        /// </summary>
        public void ResetOSD() {
            FPS = 0;
            GOP = 0;
            IconRec = false;
        }

        public Bitmap SetImage {
            set {
                // A frame is copied with new Bitmap(value), so the caller may dispose or reuse its
                // own bitmap afterwards; if the copy throws, the previous frame stays shown.
                if (value != null) {
                    try {
                        var old = Image;
                        Image = new Bitmap(value);
                        // The old image is disposed only after the new one is assigned, so the
                        // control never holds a disposed image.
                        if (old != null) old.Dispose();
                    } catch {
                    }
                } else {
                    // A null frame clears the picture and zeroes the counters but leaves the
                    // recording flag as it was.
                    var old = Image;
                    Image = null;
                    if (old != null) old.Dispose();
                    fps = 0;
                    gop = 0;
                }
            }
        }

        public bool IconRec {
            get {
                return bIconRec;
            }
            set {
                bIconRec = value;
            }
        }

        public Color TextColor {
            get {
                return colorText;
            }
            set {
                colorText = value;
            }
        }

        public int FPS {
            get {
                return fps;
            }
            set {
                fps = value;
            }
        }

        public int GOP {
            get {
                return gop;
            }
            set {
                gop = value;
            }
        }

        public string Description {
            get {
                return description;
            }
            set {
                description = value;
            }
        }

        public string DeviceName {
            set {
            }
        }

        public DeviceType DeviceType {
            set {
            }
        }

        public DateTime TimeStamp {
            set {
            }
        }

        public string Url {
            set {
            }
        }

        public int Channel {
            set {
            }
        }

        public int Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }

        private enum ViewMode {
            SMALL,
            LARGE
        }

        public void Init() {
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose rather than a finalizer, then
        /// lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            SuspendLayout();
            // 
            // VideoControl
            // 
            Name = "VideoControl";
            Size = new Size(209, 152);
            ResumeLayout(false);

        }
        #endregion
    }
}

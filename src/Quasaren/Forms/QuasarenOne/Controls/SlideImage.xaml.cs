/*
 * Shows one image as a Windows Forms thumbnail card, with a header, its pixel size and, for the
 * image-based constructor, a date stamp. A mouse press on the photo passes the card to its
 * SlideImageControler as the active slide. Images the card loads from a path are its own and are
 * freed in Dispose, while an Image passed in is left to its caller. IsActive only recolors the
 * card and repaints it.
 */
using Quasaren.Forms.QuasarenOne.Interfaces;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Quasaren.Forms.QuasarenOne.Controls
{
    public class SlideImage : UserControl
    {
        #region Fields
        SlideImageControler controler;
        Image img;
        bool isActive;
        /// <summary>
        /// True only when the path constructor loaded the image, so Dispose frees only images this
        /// control created.
        /// </summary>
        bool ownsImage;
        #endregion
        #region CompileControles
        protected PictureBox Photo;
        protected Label lDescription;
        protected Label lHeader;
        protected Label lDateStamp;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Constructor
        public SlideImage()
        {
            InitializeComponent();
        }
        public SlideImage(string path, SlideImageControler controler)
        {
            InitializeComponent();
            // Image.FromFile keeps the file open for as long as the image lives.
            img = Image.FromFile(path);
            ownsImage = true;
            Photo.Image = img;
            // The label shows the loaded image's pixel width and height, for example 640x480.
            lDescription.Text = $"{Photo.Image.Width}x{Photo.Image.Height}";
            lHeader.Text = Path.GetFileName(path);
            this.controler = controler;
        }
        public SlideImage(Image image, string description, Color color, System.DateTime timeStamp, SlideImageControler controler)
        {
            InitializeComponent();
            // Called before the image is set. It replaces the designer layout with a black card, a
            // bold 12pt header in the given color and a 100x150 photo at (90, 5).
            SetVertical(color);
            img = image;
            Photo.Image = img;
            lHeader.Text = description;
            lDescription.Text = $"{Photo.Image.Width}x{Photo.Image.Height}";
            // Spaces in the culture-formatted timestamp become line breaks, so date and time stack
            // on separate lines.
            lDateStamp.Text = timeStamp.ToString().Replace(" ", System.Environment.NewLine);
            this.controler = controler;
        }
        /// <summary>
        /// The photo box stays anchored on all four sides from InitializeComponent, so these fixed
        /// bounds are only its starting size.
        /// </summary>
        void SetVertical(Color color )
        {
            BackColor = Color.Black;
            lHeader.Location = new Point(10, 30);
            lHeader.Font = new Font(lHeader.Font.FontFamily, 12, FontStyle.Bold);
            lHeader.ForeColor = color;

            Photo.Location = new Point(90, 5);
            Photo.Height = 150;
            Photo.Width = 100;
        }
        #endregion Constructor
        #region Propreties
        public bool IsActive
        {
            get => isActive; set
            {
                isActive = value;
                // Toggling either way replaces the black background set by SetVertical.
                if (isActive) BackColor = BasePalette.Orange;
                else BackColor = System.Drawing.SystemColors.ControlDarkDark;
                Invalidate();
            }
        }
        /// <summary>
        /// Returns the shown image without copying it, so a caller must not use it after an owned
        /// image is disposed.
        /// </summary>
        public Image Img => img;
        #endregion
        #region Methods
        /// <summary>
        /// Пытается нарисовать элемент интерфейса
        /// </summary>

        new public void Invalidate()
        {
            // Declared with new, so only calls made through a SlideImage reference also repaint
            // the child controls.
            base.Invalidate();
            lHeader.Invalidate();
            lDescription.Invalidate();
            Photo.Invalidate();
        }
        #region Events
        /// <summary>
        /// Wired to Photo.MouseDown in InitializeComponent, so only presses on the picture select
        /// the slide, not presses on the labels.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            SetAsActive();
        }
        public void SetAsActive()
        {
            // Only records this slide in the controller, and IsActive is left unchanged. Slides
            // built by the parameterless constructor have no controller.
            if (controler != null) controler.ActiveSlideImage = this;
        }
        #endregion
        #endregion
        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Photo.Image is cleared first so the PictureBox no longer refers to the image once it
            // is disposed.
            if (disposing && ownsImage && img != null)
            {
                Photo.Image = null;
                img.Dispose();
                img = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout is a 200x170 card with white 6.75pt labels on a dark background and
        /// a zoomed photo on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.lDescription = new System.Windows.Forms.Label();
            this.lHeader = new System.Windows.Forms.Label();
            this.Photo = new System.Windows.Forms.PictureBox();
            this.lDateStamp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Photo)).BeginInit();
            this.SuspendLayout();
            // 
            // lDescription
            // 
            this.lDescription.AutoSize = true;
            this.lDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lDescription.ForeColor = System.Drawing.Color.White;
            this.lDescription.Location = new System.Drawing.Point(3, 153);
            this.lDescription.Name = "lDescription";
            this.lDescription.Size = new System.Drawing.Size(45, 12);
            this.lDescription.TabIndex = 1;
            this.lDescription.Text = "resolution";
            // 
            // lHeader
            // 
            this.lHeader.AutoSize = true;
            this.lHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lHeader.ForeColor = System.Drawing.Color.White;
            this.lHeader.Location = new System.Drawing.Point(3, 4);
            this.lHeader.Name = "lHeader";
            this.lHeader.Size = new System.Drawing.Size(35, 12);
            this.lHeader.TabIndex = 2;
            this.lHeader.Text = "Header";
            // 
            // Photo
            // 
            this.Photo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Photo.BackColor = System.Drawing.Color.Black;
            this.Photo.Location = new System.Drawing.Point(97, 4);
            this.Photo.Name = "Photo";
            this.Photo.Size = new System.Drawing.Size(100, 161);
            this.Photo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Photo.TabIndex = 0;
            this.Photo.TabStop = false;
            this.Photo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // lDateStamp
            // 
            this.lDateStamp.AutoSize = true;
            this.lDateStamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lDateStamp.ForeColor = System.Drawing.Color.White;
            this.lDateStamp.Location = new System.Drawing.Point(3, 129);
            this.lDateStamp.Name = "lDateStamp";
            this.lDateStamp.Size = new System.Drawing.Size(45, 12);
            this.lDateStamp.TabIndex = 3;
            this.lDateStamp.Text = "resolution";
            // 
            // SlideImage
            // 
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.lDateStamp);
            this.Controls.Add(this.lHeader);
            this.Controls.Add(this.lDescription);
            this.Controls.Add(this.Photo);
            this.Name = "SlideImage";
            this.Size = new System.Drawing.Size(200, 170);
            ((System.ComponentModel.ISupportInitialize)(this.Photo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * Abstract base for a small image button drawn in a tree grid cell. It holds an active, an idle
 * and a blank image and shows one of them according to a three-value state. Subclasses supply
 * images through the virtual ImageActive/ImageIdle/ImageOff properties and can derive the idle and
 * blank images from the active one with the static bitmap helpers. A per-instance PrecisionTimer
 * and the shared TimePulseState/TimeDurationState thresholds let a caller poll CheckExpireTime and
 * then call ResetState, which blinks in Pulse mode or falls back to Idle in TimeDuration mode.
 * Mouse input reaches subscribers through the internal On* methods.
 */
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    using Seldelor.Utilities.Threading;

	using Quasaren.Common.Timing;
	using System.Windows.Forms.VisualStyles;

    /// <summary>
    /// Summary description for ImageGridButton.
    /// </summary>
    public abstract class ImageGridButton : IDisposable
    {
        protected Image imageActive;
        protected Image imageIdle;
		protected ImageGridButton.TimeMode displayMode;
        /// <summary>
        /// Blank image returned by ImageOff: a new 16×16 bitmap, which GDI+ creates fully
        /// transparent. Image falls back to it for the Off state or for a null image.
        /// </summary>
        protected Image imageBlank = new Bitmap(16, 16);
        /// <summary>
        /// Starts Active, so a new button shows its active image until State is changed.
        /// </summary>
        protected EImagesBoxState state = EImagesBoxState.Active;

        protected bool bActive = true;
        /// <summary>
        /// Buttons start disabled here; ImagesBoxAlarmOutput switches Enabled on in its
        /// constructor.
        /// </summary>
        protected bool bEnabled = false;
        protected bool bVisible = true;

        protected int index = -1;
        protected int flag = 0;

        /// <summary>
        /// Per-instance timer, read and reset by CheckExpireTime.
        /// </summary>
        protected PrecisionTimer timer = new PrecisionTimer();

		public event MouseEventHandler MouseClick;
		public event MouseEventHandler MouseMove;
		public event MouseEventHandler MouseDoubleClick;
		public event MouseEventHandler MouseDown;
		public event MouseEventHandler MouseUp;

        /// <summary>
        /// The screen position of the mouse, where the buttons open their menus and hints.
        /// </summary>
        protected static Point MousePosition => Control.MousePosition;

		public ImageGridButton.TimeMode DisplayMode
		{
			get { return this.displayMode; }
			set { this.displayMode = value; }
		}

        public int Flag
        {
            get { return this.flag; }
            set { this.flag = value; }
        }

        public int Index
        {
            get { return this.index; }
            set { this.index = value; }
        }

        public bool Enabled
        {
            get { return this.bEnabled; }
            set { this.bEnabled = value; }
        }

        /// <summary>
        /// Изображение отображается?
        /// </summary>
        public bool Visible
        {
            // Derived only from state; Off is the only state that counts as hidden.
            get { return this.state != EImagesBoxState.Off; }
        }

        /// <summary>
        /// Состояние активно?
        /// </summary>
        public bool IsActive
        {
            get
            {
                if (this.state == EImagesBoxState.Active)
                    return true;
                return false;
            }
        }

        public Image Image
        {
            get
            {

                Image img = null;
                // Active and Idle map to their images, while Off and any other value leave img
                // null. A null active or idle image also falls back to ImageOff, so a non-null
                // image comes back as long as imageBlank is set.
                switch (this.state)
                {
                    case EImagesBoxState.Active:
                        img = ImageActive;
                        break;

                    case EImagesBoxState.Idle:
                        img = ImageIdle;
                        break;
                }
                if (img == null) return ImageOff;
                else return img;
            }
        }

        public EImagesBoxState State
        {
            get { return this.state; }
            set
            {

                // The change is detected before assigning, so setting the same state again does
                // not call OnStateChanged.
                bool flagEvent = (this.state != value);
                this.state = value;
                if (flagEvent) OnStateChanged(new EventArgs());
            }
        }

        protected virtual Image ImageActive
        {
            get
            {
                return imageActive;
            }
        }
        protected virtual Image ImageIdle
        {
            get
            {
                return this.imageIdle;
            }
        }
        protected virtual Image ImageOff
        {
            get
            {
                return imageBlank;
            }
        }

        /// <summary>
        /// Empty hook here; subclasses override it to react to real state changes.
        /// </summary>
        protected virtual void OnStateChanged(EventArgs e)
        {

        }

        public ImageGridButton(Image imgActive, Image imgIdle)
        {
            this.imageActive = imgActive;

            this.imageIdle = imgIdle;
        }

        protected virtual string GetTextStateActive()
        {
            return "Image state is Active.";
        }

        protected virtual string GetTextStateIdle()
        {
            return "Image state is Idle.";
        }

        protected virtual string GetTextStateOff()
        {
            return "Image state is Off.";
        }

        public override string ToString()
        {
            switch (state)
            {
                case EImagesBoxState.Active: return GetTextStateActive();

                case EImagesBoxState.Idle: return GetTextStateIdle();

                case EImagesBoxState.Off: return GetTextStateOff();

                default: return "The Unknown state!";
            }
        }

		/// <summary>
		/// Static thresholds shared by every button and compared with timer.Miliseconds in
		/// CheckExpireTime: 800 for Pulse, and 2000 for TimeDuration and Normal.
		/// </summary>
		public static double TimePulseState = 800;
		public static double TimeDurationState = 2000;

		public enum TimeMode
        {
            Normal,
			TimeDuration,
			Pulse
        }

        /// <summary>
        /// Produces a gray silhouette on a cloned copy. After LockBits as 32bpp ARGB, each pixel's
        /// bytes sit in memory as B, G, R, A; every colour byte is set to 100 and any nonzero alpha
        /// to 255. Example: B=10, G=200, R=30, A=118 becomes 100, 100, 100, 255, while a fully
        /// transparent pixel stays transparent. A null image returns null, and the clone is cast to
        /// Bitmap, so other Image kinds throw.
        /// </summary>
        protected static unsafe Bitmap MakeIdleBitmap(Image img)
        {
            if(img != null)
            {
                Bitmap img_ = (Bitmap)img.Clone();
                BitmapData srcData = img_.LockBits(
                                new Rectangle(0, 0,
                                                img_.Width,
                                                img_.Height),
                                ImageLockMode.ReadWrite,
                                PixelFormat.Format32bppArgb);
                byte* pt = (byte*)srcData.Scan0;
                int c = 0; byte cc = 0;
                for (int i = 0; i < srcData.Height; ++i) //высота
                {
                    for (int j = 0; j < srcData.Width; ++j) //ширина
                    {
                        cc = (byte)((pt[1] + pt[2] + pt[0]) / 3.0);
                        if (cc < 255)
                        { cc = (225); }
                        if (pt[3] > 0) pt[3] = 255;
                        pt[1] = pt[2] = pt[0] = 100; //RGBA: +0  +1 +2 +3

                        pt += 4; //4байта в ширину
                    }
                    // Skips any row padding so pt starts the next row at Scan0 plus a multiple of
                    // Stride.
                    pt += srcData.Stride - srcData.Width * 4;
                }
                img_.UnlockBits(srcData);
                return img_;
            }
            return null;
        }

        /// <summary>
        /// Copies img and paints its top-left pixX by pixY rectangle with color one pixel at a
        /// time; for example, pixX=3 and pixY=2 recolour six pixels. Values larger than the image
        /// size make SetPixel throw.
        /// </summary>
        protected static Bitmap MakeFaultBitmap(Image img, int pixX, int pixY, Color color)
        {
            Bitmap tmpBitmap = new Bitmap(img);
            for (int x = 0; x < pixX; x++)
            {
                for (int y = 0; y < pixY; y++)
                {
                    tmpBitmap.SetPixel(x, y, color);
                }
            }

            return tmpBitmap;
        }

        /// <summary>
        /// Returns a new transparent bitmap of img's size; only the dimensions of img are used.
        /// GetPixel(1, 1) needs the image to be at least 2×2.
        /// </summary>
        protected static Bitmap MakeOffBitmap(Image img)
        {
            Bitmap tmpBitmap = new Bitmap(img.Width, img.Height);
            tmpBitmap.MakeTransparent(tmpBitmap.GetPixel(1, 1));

            return tmpBitmap;
        }

        protected virtual void CreateIdleImage()
        {
            imageIdle = MakeIdleBitmap(imageActive);
        }

        protected virtual void CreateOffImage() // прозрачный
        {
            imageBlank = MakeOffBitmap(imageActive);
        }

        /// <summary>
        /// Fills gaps in the idle and blank images and hands both back through the ref parameters.
        /// A null idle is taken from imageIdle or built from imageActive, and a null off is built
        /// from imageActive.
        /// </summary>
        protected void UpdateStaticImages(ref Image idle, ref Image off)
        {
            // Делаем промежуточное изображение
            if (idle == null)
            {
                // Пытаемся взять из старой записи
                if (imageIdle != null) idle = imageIdle;
                else
                    // Делаем из Active
                    idle = MakeIdleBitmap(imageActive);
            }

            // Прежде чем вернуть, делаем прозрачный рисунок
            if (off == null)
            {
                off = MakeOffBitmap(imageActive);
            }

            // Only an empty imageIdle is replaced, so an existing idle image is kept.
            if (imageIdle == null) imageIdle = idle;
            if (imageBlank == null) imageIdle = off;
        }


        /// <summary>
        /// Returns true at most once per threshold: when the timer passes it, the timer is reset,
        /// so the next true needs another full interval. Normal mode falls into the default branch
        /// and uses TimeDurationState.
        /// </summary>
        public bool CheckExpireTime()
        {
            double time;
            switch (this.DisplayMode)
            {
                case TimeMode.Pulse:
                    time = TimePulseState;
                    break;
                case TimeMode.TimeDuration:
                default:
                    time = TimeDurationState;
                    break;
            }
            if (timer.Miliseconds > time)
            {
                timer.Reset();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Off is never changed. Normal keeps the state, TimeDuration settles on Idle, and Pulse
        /// flips between Active and Idle, so calling this each time CheckExpireTime returns true in
        /// Pulse mode alternates the image about every 800 ms.
        /// </summary>
        public void ResetState()
        {
            if(this.state != EImagesBoxState.Off)
            {
                switch(this.displayMode)
                {
                    case TimeMode.Normal:
                        break;

					case TimeMode.TimeDuration:
						this.State = EImagesBoxState.Idle;
						break;
					
					case TimeMode.Pulse:
						if (this.State == EImagesBoxState.Idle)
							this.State = EImagesBoxState.Active;
						else if (this.State == EImagesBoxState.Active)
							this.State = EImagesBoxState.Idle;
						break;
				}
            }
        }

        #region Events

        /// <summary>
        /// Internal entry points that pass mouse input on to subscribers with sender and arguments
        /// unchanged; nothing happens when no handler is attached.
        /// </summary>
        internal virtual void OnMouseMove(object sender, MouseEventArgs e)
        {
		    if(this.MouseMove != null)
				this.MouseMove(sender, e);
        }

        internal virtual void OnMouseClick(object sender, MouseEventArgs e)
        {
		    if(this.MouseClick != null)
				this.MouseClick(sender, e);
        }

        internal virtual void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
		    if(this.MouseDoubleClick != null)
				this.MouseDoubleClick(sender, e);
        }

        internal virtual void OnMouseDown(object sender, MouseEventArgs e)
        {
            if(this.MouseDown != null)
				this.MouseDown(sender, e);
        }

        internal virtual void OnMouseUp(object sender, MouseEventArgs e)
        {
		    if(this.MouseUp != null)
				this.MouseUp(sender, e);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only clears the three image references; a second call just assigns null again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                this.imageActive = null;
                this.imageBlank = null;
                this.imageIdle = null;
            }
        }
    }
}

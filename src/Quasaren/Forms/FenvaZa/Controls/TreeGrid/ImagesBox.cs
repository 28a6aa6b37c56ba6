/*
 * Abstract holder for a cell image driven by a three-value state. It shows the active, idle or
 * blank image and can derive the idle and blank images from the active one. A per-instance timer
 * with shared Pulse and TimeDuration thresholds lets a caller poll CheckExpireTime and then call
 * ResetState to blink or settle on Idle. Unlike ImageGridButton, every real change of State raises
 * the public StateChanged event, and its mouse methods are empty virtual hooks.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Seldelor.Utilities.Threading;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	using Quasaren.Common.Timing;


    /// <summary>
    /// Summary description for ImagesBoxClass.
    /// </summary>
    public abstract class ImagesBox : IDisposable
    {
        protected Image imageActive;
        protected Image imageIdle;
		protected ImagesBox.TimeMode displayMode;
		
        /// <summary>
        /// Blank image returned for Off or whenever the selected image is null; it is a fresh 16×16
        /// bitmap until CreateOffImage or a subclass replaces it.
        /// </summary>
        protected Image imageBlank = new Bitmap(16, 16);
        protected EImagesBoxState state = EImagesBoxState.Active;

        protected bool bActive = true;
        /// <summary>
        /// Unlike ImageGridButton, a box starts enabled.
        /// </summary>
        protected bool bEnabled = true;

        protected int index = -1;
        protected int flag = 0;

        protected PrecisionTimer timer = new PrecisionTimer();

        /// <summary>
        /// Raised by OnStateChanged with this box as sender, and only when State receives a
        /// different value.
        /// </summary>
        public event EventHandler StateChanged;

		public ImagesBox.TimeMode DisplayMode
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
                switch (this.state)
                {
                    case EImagesBoxState.Active:
                        img = ImageActive;
                        break;

                    case EImagesBoxState.Idle:
                        img = ImageIdle;
                        break;
                }
                // Off, unknown states and missing images all resolve to ImageOff.
                if (img == null) return ImageOff;
                else return img;
            }
        }

        public EImagesBoxState State
        {
            get { return this.state; }
            set
            {

                bool flagEvent = (this.state != value);
                this.state = value;

                // The new value is assigned before notifying, so StateChanged handlers already see
                // the new State.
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
        /// An override that does not call this base method stops StateChanged from being raised.
        /// </summary>
        protected virtual void OnStateChanged(EventArgs e)
        {
            if(StateChanged != null)
                StateChanged(this, e);
        }

        public ImagesBox(Image imgActive, Image imgIdle)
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
		/// Shared by all boxes and compared with timer.Miliseconds: Pulse uses 800, while
		/// TimeDuration and Normal use 2000.
		/// </summary>
		public static double TimePulseState = 800;
		public static double TimeDurationState = 2000;

		public enum TimeMode
        {
            Normal,
			TimeDuration,
			Pulse
        }


        /// Делает изображение Idle
        protected unsafe Bitmap MakeIdleBitmap(Image img)
        {
            // Instance form of the gray-silhouette conversion on a locked 32bpp ARGB copy: colour
            // channels become 100 and any nonzero alpha becomes 255. A null img returns null.
            if(img != null)
            {
                Bitmap img_ = (Bitmap)imageActive.Clone();
                BitmapData srcData = img_.LockBits(
                                new Rectangle(0, 0,
                                                img_.Width,
                                                img_.Height),
                                ImageLockMode.ReadWrite,
                                PixelFormat.Format32bppArgb);

                byte* pt = (byte*)srcData.Scan0;

                int c = 0;
                byte cc = 0;

                for (int i = 0; i < srcData.Height; ++i)
                {
                    for (int j = 0; j < srcData.Width; ++j)
                    {
                        cc = (byte)((pt[1] + pt[2] + pt[0]) / 3.0);
                        if (cc < 255)
                        {
                            cc = (225);
                        }
                        if (pt[3] > 0) pt[3] = 255; //бывает == 118 а бывает = 255

                        pt[1] = pt[2] = pt[0] = 100; //RGBA: +0  +1 +2 +3

                        pt += 4; //4байта в ширину
                    }
                    // Advances past row padding to the start of the next scan line.
                    pt += srcData.Stride - srcData.Width * 4;
                }
                img_.UnlockBits(srcData);

                return img_;
            }
            return null;
        }

        /// <summary>
        /// Returns a transparent bitmap of the same size; img contributes only its dimensions and
        /// must be at least 2×2 for GetPixel(1, 1).
        /// </summary>
        protected Bitmap MakeOffBitmap(Image img)
        {
            Bitmap tmpBitmap = new Bitmap(img.Width, img.Height);
            tmpBitmap.MakeTransparent(tmpBitmap.GetPixel(1, 1));

            return tmpBitmap;
        }

        protected virtual void CreateIdleImage()
        {
            this.imageIdle = MakeIdleBitmap(imageActive);
        }

        protected virtual void CreateOffImage() // прозрачный
        {
            this.imageBlank = MakeOffBitmap(imageActive);
        }

        /// <summary>
        /// Each null argument is filled in: idle from the current imageIdle or generated from
        /// imageActive, and off generated from imageActive. imageIdle is set only when it is empty.
        /// </summary>
        protected void UpdateStaticImages(ref Image idle, ref Image off)
        {
            // Делаем промежуточное изображение
            if(idle == null)
            {
                // Пытаемся взять из старой записи
                if(this.imageIdle != null) idle = this.imageIdle;
                else
                    // Делаем из Active
                    idle = MakeIdleBitmap(this.imageActive);
            }

            // Прежде чем вернуть, делаем прозрачный рисунок
            if(off == null)
            {
                off = MakeOffBitmap(this.imageActive);
            }

            if(this.imageIdle == null) this.imageIdle = idle;
            if(this.imageBlank == null) this.imageIdle = off;
        }


        /// <summary>
        /// Resets the timer whenever it reports true, so consecutive true results are at least one
        /// threshold apart. Any mode other than Pulse uses TimeDurationState.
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
            if(timer.Miliseconds > time)
            {
                timer.Reset();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Leaves Off untouched. TimeDuration drops to Idle and Pulse toggles between Active and
        /// Idle, each change going through State so StateChanged fires.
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
        /// Empty virtual hooks: a box reacts to mouse input only where a subclass overrides them.
        /// </summary>
        internal virtual void OnMouseMove(object sender, MouseEventArgs e)
        {
        }

        internal virtual void OnMouseClick(object sender, MouseEventArgs e)
        {
        }

        internal virtual void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        internal virtual void OnMouseDown(object sender, MouseEventArgs e)
        {
        }

        internal virtual void OnMouseUp(object sender, MouseEventArgs e)
        {
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the image references by setting them to null and does nothing else.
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

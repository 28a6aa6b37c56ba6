using Seldelor.Utilities.Bindable;
using Newtonsoft.Json;
using Quasaren.Common.Base.DataStream;
using System.Xml.Serialization;
using static Quasaren.Common.Base.Fisheye.FisheyeParameters;

namespace Quasaren.Common.Base.Fisheye
{
    /// <summary>
    /// Lens calibration in source-image pixels, with change notification through SetProperty; the
    /// Fish_ values are the same geometry normalised to the frame size.
    /// </summary>
    [Serializable]
    public class FisheyeParameters : BindableBase
    {
        #region private members
        private int _width;
        private int _height;
        private int _centerX;
        private int _centerY;
        private int _diameter;
        private int _focalLength;
        private FisheyeProjection _projection;
        private FisheyeMount _mount;
        #endregion

        #region public properties
        public int Width
        {
            get { return this._width; }
            set { SetProperty(ref _width, value); }
        }

        public int Height
        {
            get { return this._height; }
            set { SetProperty(ref _height, value); }
        }

        public int CenterX
        {
            get { return this._centerX; }
            set { SetProperty(ref _centerX, value); }
        }

        public int CenterY
        {
            get { return this._centerY; }
            set { SetProperty(ref _centerY, value); }
        }

        public int Diameter
        {
            get { return this._diameter; }
            set { SetProperty(ref _diameter, value); }
        }

        public int FocalLength
        {
            get { return this._focalLength; }
            set { SetProperty(ref _focalLength, value); }
        }

        public FisheyeProjection Projection
        {
            get { return this._projection; }
            set { SetProperty(ref _projection, value); }
        }

        public FisheyeMount Mount
        { 
            get { return this._mount; }
            set { SetProperty(ref _mount, value); } 
        }

        /// <summary>
        /// The derived values below are computed on every read and left out of XML and JSON, so
        /// only the raw pixel values round-trip.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public double Radius
        {
            get { return Diameter / 2.0; }
        }

        [XmlIgnore]
        [JsonIgnore]
        public double FocalCenter
        {
            // Fraction of the radius left once the focal length is taken off; with Diameter 1000
            // and FocalLength 100 it is (500 - 100) / 500 = 0.8. A zero Diameter gives NaN or
            // infinity rather than an exception.
            get { return ((Radius - FocalLength) / Radius); }
        }

        [XmlIgnore]
        [JsonIgnore]
        public double Fish_prop
        {
            // Aspect ratio, for example 1920 / 1080 = 1.777...; the cast to double keeps the
            // fraction, and a zero Height gives infinity.
            get { return (double)Width / (double)Height; }
        }

        [XmlIgnore]
        [JsonIgnore]
        public double Fish_cx
        {
            get { return (double)CenterX / (double)Width; }
        }
        
        [XmlIgnore]
        [JsonIgnore]
        public double Fish_cy
        {
            get { return (double)CenterY / (double)Height; }
        }

        [XmlIgnore]
        [JsonIgnore]
        public double Fish_diameter
        {
            // Diameter is normalised by Height, while Fish_radius_x and Fish_radius_y use their
            // own axis; with 1080 by 1080 on a 1920 wide frame that gives 1.0, 0.28125 and 0.5.
            get { return (double)Diameter / (double)Height; }
        }

        [XmlIgnore]
        [JsonIgnore]
        public double Fish_radius_x
        {
            get { return ((double)Diameter / (double)Width) / 2; }
        }

        [XmlIgnore]
        [JsonIgnore]
        public double Fish_radius_y
        {
            get { return ((double)Diameter / (double)Height) / 2; }
        }

        [XmlIgnore]
        [JsonIgnore]
        public double Fish_focal
        {
            get { return (double)FocalLength / Radius; }
        }

        #endregion

        #region public methods
        public FisheyeParameters()
        {
        }

        public FisheyeParameters(int width, int height, int centerX, int centerY, int diameter, int focalLength) : this()
        {
            this.Width = width;
            this.Height = height;
            this.CenterX = centerX;
            this.CenterY = centerY;
            this.Diameter = diameter;
            this.FocalLength = focalLength;
        }

        /// <summary>
        /// Assumes a circle centred in the frame and as tall as the frame, so 1920x1080 gives
        /// center (960, 540) and diameter 1080. Integer division drops the half pixel on odd sizes.
        /// </summary>
        public FisheyeParameters(int width, int height, int focalLength) : this()
        {
            this.Width = width;
            this.Height = height;
            this.CenterX = width / 2;
            this.CenterY = height / 2;
            this.Diameter = height;
            this.FocalLength = focalLength;
        }

        public void SetParams(int width, int height, int centerX, int centerY, int diameter, int focalLength)
        {
            this.Width = width;
            this.Height = height;
            this.CenterX = centerX;
            this.CenterY = centerY;
            this.Diameter = diameter;
            this.FocalLength = focalLength;
        }

        /// <summary>
        /// Projection and Mount are set on the struct after construction, and FromBinary reads
        /// both back.
        /// </summary>
        public byte[] ToBinary()
        {
            FisheyeParametersQUASAREN fPar = new FisheyeParametersQUASAREN(Width, Height, CenterX, CenterY, Diameter, FocalLength);
            fPar.Projection = Projection;
            fPar.Mount = Mount;
            return Serialize.StructureToByteArray(fPar);
        }

        /// <summary>
        /// The layout comes from the private struct, so adding, removing or reordering its
        /// properties changes the binary format shared with other ends.
        /// </summary>
        public void FromBinary(byte[]? data)
        {
            FisheyeParametersQUASAREN fPar = new FisheyeParametersQUASAREN();
            object fParObj = fPar;
            // The struct is boxed so the deserializer can replace it through the ref object, and
            // the result is unboxed again on the next line.
            Serialize.ByteArrayToStructure(data, ref fParObj, true);
            fPar = (FisheyeParametersQUASAREN)fParObj;
            SetParams(fPar.Width, fPar.Height, fPar.CenterX, fPar.CenterY, fPar.Diameter, fPar.FocalLength);
            Projection = fPar.Projection;
            Mount = fPar.Mount;
        }

        /// <summary>
        /// Compares all eight stored values; the derived values follow from them and are not
        /// checked.
        /// </summary>
        public bool IsEqual(FisheyeParameters? fp)
        {
            if (fp == null) return false;
            if (fp.Width != Width || fp.Height != Height || fp.CenterX != CenterX || fp.CenterY != CenterY || fp.Diameter != Diameter || fp.FocalLength != FocalLength || fp.Projection != Projection || fp.Mount != Mount)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region private classes
        /// <summary>
        /// Binary layout of the parameters: six ints followed by projection and mount, in
        /// declaration order.
        /// </summary>
        private struct FisheyeParametersQUASAREN
        {
            public int Width { get; set; }
            public int Height { get; set; }
            public int CenterX { get; set; }
            public int CenterY { get; set; }
            public int Diameter { get; set; }
            public int FocalLength { get; set; }
            public FisheyeProjection Projection { get; set; }

            public FisheyeMount Mount { get; set; }

            public FisheyeParametersQUASAREN(int width, int height, int centerX, int centerY, int diameter, int focalLength)
            {
                // Zeroes every field first, so Projection and Mount start at their default values.
                this = new FisheyeParametersQUASAREN();
                this.Width = width;
                this.Height = height;
                this.CenterX = centerX;
                this.CenterY = centerY;
                this.Diameter = diameter;
                this.FocalLength = focalLength;
            }

            public byte[] ToBinary()
            {
                FisheyeParametersQUASAREN fPar = this;
                return Serialize.StructureToByteArray(fPar);
            }

            public void FromBinary(byte[]? data)
            {
                FisheyeParametersQUASAREN fPar = this;
                object fParObj = fPar;
                Serialize.ByteArrayToStructure(data, ref fParObj, true);
                fPar = (FisheyeParametersQUASAREN)fParObj;
                this = fPar;
            }
        }

        #endregion
    }
}

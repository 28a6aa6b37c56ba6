using Quasaren.Common.Interfaces;
using System.Xml.Serialization;

namespace Quasaren.Common.Base.Fisheye
{
    /// <summary>
    /// Viewing position inside the fisheye image. Angles are in radians; the Degree properties are
    /// for display only and are not serialized.
    /// </summary>
    [Serializable]
    public class FisheyePosition : IConfigurationSave
    {
        #region private variables
        private const double ToDegreeFactor = (180.0 / Math.PI);
        private double rotationAngle;
        private double tiltAngle;
        #endregion

        #region public properties
        public double RotationAngleFrom { get; set; }
        /// <summary>
        /// A range of exactly 2π means free rotation with wrap-around; any other range clamps. The
        /// test is an exact double comparison.
        /// </summary>
        public double RotationAngleTo { get; set; } = 2 * Math.PI;

        public double RotationAngle
        {
            get
            {
                return rotationAngle;
            }
            set
            {
                var calculatedRotationAngle = 0.0;
                // From and To have to be set before RotationAngle, because the setter reads them
                // at the moment of assignment.
                if ((RotationAngleTo - RotationAngleFrom) != (2 * Math.PI))
                {
                    if (value < RotationAngleFrom)
                    {
                        calculatedRotationAngle = RotationAngleFrom;
                    }
                    else if (value > RotationAngleTo)
                    {
                        calculatedRotationAngle = RotationAngleTo;
                    }
                    else
                    {
                        calculatedRotationAngle = value;
                    }
                }
                else
                {
                    var angle2Pi = 2 * Math.PI;
                    if (value < 0)
                    {
                        // Modulo of a negative value stays negative, so 2π is added: -0.5 becomes
                        // 2π - 0.5, which is about 5.78.
                        var value2 = Modulo(value, angle2Pi);
                        calculatedRotationAngle = angle2Pi + value2;

                    }
                    else
                    {
                        calculatedRotationAngle = Modulo(value, angle2Pi);
                    }

                }
                rotationAngle = calculatedRotationAngle;
            }
        }

        [XmlIgnore]
        public double RotationAngleDegree
        {
            get { return RotationAngle * ToDegreeFactor; }
        }

        public double TiltAngleMin { get; set; }

        public double TiltAngleMax { get; set; } = Math.PI / 2;

        public double TiltAngle
        {
            get => tiltAngle;
            set
            {
                if (value < TiltAngleMin)
                {
                    tiltAngle = TiltAngleMin;
                }
                else if (value > TiltAngleMax)
                {
                    tiltAngle = TiltAngleMax;
                }
                else
                {
                    tiltAngle = value;
                }
                // With tilt 0 and maximum zoom the view counts as flat, and the whole position
                // resets, rotation included.
                if(IsEnabled3dView == false)
                {
                    ResetPosition();
                }
            }
        }

        [XmlIgnore]
        public double TiltAngleDegree
        {
            get { return TiltAngle * ToDegreeFactor; }
        }

        [XmlIgnore]
        public bool IsEnabled3dView
        {
            get 
            {
                // Exact double equality; a tilt of 1e-9 already counts as a 3D view.
                if (this.Zoom == MAX_ZOOM && this.TiltAngle == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Zoom is kept between 1/30 and 2, and 2 is the fully zoomed-out state used on reset.
        /// </summary>
        public const double MAX_ZOOM = 2;
        public const double MIN_ZOOM = 1.0 / 30;
        private double zoom = MAX_ZOOM;
        public double Zoom
        {
            get { return zoom; }
            set
            {
                if (value > MAX_ZOOM)
                {
                    value = MAX_ZOOM;
                }
                else if (value < MIN_ZOOM)
                {
                    value = MIN_ZOOM;
                }
                zoom = value;
                if (IsEnabled3dView == false)
                {
                    ResetPosition();
                }
            }
        }
        #endregion

        #region public methods
        public void ResetPosition()
        {
            this.rotationAngle = 0;
            this.tiltAngle = 0;
            this.zoom = MAX_ZOOM;
        }

        /// <summary>
        /// Works in steps of one micro-unit through int, so values above about 2147 overflow; for
        /// example Modulo(7.0, 2π) gives about 0.716815.
        /// </summary>
        public static double Modulo(double a, double b)
        {
            int c = 1000000;
            int a1 = (int)(a * c);
            int b1 = (int)(b * c);

            return (a1 % b1) * 1.0 / c;
        }



        #endregion

        #region operators
        /// <summary>
        /// Each result goes through the clamping setters in the order written, and the tilt and
        /// zoom setters can reset the rotation set before them.
        /// </summary>
        public static FisheyePosition operator +(FisheyePosition a, FisheyePosition b)
        {
            return new FisheyePosition
            {
                TiltAngle = a.TiltAngle + b.TiltAngle,
                RotationAngle = a.RotationAngle + b.RotationAngle,
                Zoom = a.Zoom + b.Zoom

            };
        }

        public static FisheyePosition operator -(FisheyePosition a, FisheyePosition b)
        {
            return new FisheyePosition
            {
                TiltAngle = a.TiltAngle - b.TiltAngle,
                RotationAngle = a.RotationAngle - b.RotationAngle,
                Zoom = a.Zoom - b.Zoom

            };
        }

        /// <summary>
        /// Exact equality of the three values; the range limits are not compared.
        /// </summary>
        public static bool Equals(FisheyePosition a, FisheyePosition b)
        {
            if (a.RotationAngle != b.RotationAngle)
            {
                return false;
            }


            if (a.TiltAngle != b.TiltAngle)
            {
                return false;
            }

            if (a.Zoom != b.Zoom)
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            return string.Format("x: {0:0.00}, y: {1:0.00}, z: {2:0.00}",
                                     this.RotationAngleDegree,
                                     this.TiltAngleDegree,
                                     this.Zoom);

        }
        #endregion
    }

}

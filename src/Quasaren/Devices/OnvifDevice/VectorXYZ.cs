/*
 * Mutable pan, tilt and zoom triple converted into the ONVIF PTZ speed or vector types. Both
 * converters fill PanTilt only when X or Y is nonzero and Zoom only when Z is nonzero. Otherwise
 * those parts stay null, so a zero vector yields empty objects. The factory scales integer inputs
 * by 1/64 and flips the sign of zoom.
 */
namespace Quasaren.Devices.OnvifDevice
{
    using Quasaren.Net.Onvif.ptz;

    public struct VectorXYZ
    {

        public float X;
        public float Y;
        public float Z;

        /// <summary>
        /// Pan and tilt count together: X = 0 with Y = 0.5 still counts as movement.
        /// </summary>
        public bool IsMoveComponent => (X != 0.0f || Y != 0.0f);

        public bool IsZoomComponent => (Z != 0.0f);

        public bool IsZero => (X == 0.0f) && (Y == 0.0f) && (Z == 0.0f);

        internal void SetZero()
        {
            X = 0.0f;
            Y = 0.0f;
            Z = 0.0f;
        }

        public PTZSpeed AsPTZSpead()
        {
            PTZSpeed speed = new PTZSpeed();
            // When X and Y are both zero, PanTilt is left null rather than set to a zero vector.
            if (IsMoveComponent)
            {
                speed.PanTilt = new Vector2D();
                speed.PanTilt.x = X;
                speed.PanTilt.y = Y;
            }
            if (IsZoomComponent)
            {
                speed.Zoom = new Vector1D();
                speed.Zoom.x = Z;
            }

            return speed;
        }

        public PTZVector AsPTZVector()
        {
            PTZVector vector = new PTZVector();
            if (IsMoveComponent)
            {
                vector.PanTilt = new Vector2D();
                vector.PanTilt.x = X;
                vector.PanTilt.y = Y;
            }
            if (IsZoomComponent)
            {
                vector.Zoom = new Vector1D();
                vector.Zoom.x = Z;
            }

            return vector;
        }

        /// <summary>
        /// Example: inputs (64, -128, 32) become X = 1.0, Y = -2.0 and Z = -0.5, because z is
        /// negated before scaling.
        /// </summary>
        public static VectorXYZ CreateVectorXYZ_WithIntegerDivision(int x, int y, int z)
        {
            VectorXYZ onvifPosition = new VectorXYZ
            {
                X = ConvertIntToFloatWithDivision(x),
                Y = ConvertIntToFloatWithDivision(y),
                Z = ConvertIntToFloatWithDivision(-z)
            };

            return onvifPosition;
        }

        private static float ConvertIntToFloatWithDivision(int value)
        {
            // Multiplying by 1.0f first makes the division floating point. Integer division would
            // turn 32 into 0 instead of 0.5.
            float result = 1.0f * value / 64;

            return result;
        }
    }
}

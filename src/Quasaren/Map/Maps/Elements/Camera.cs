namespace Quasaren.Map.Maps.Elements
{
    using System;

    [Serializable]
    public class Camera : CalsavexElement
    {
        /// <summary>
        /// Пустой конструктор
        /// </summary>
        public Camera()
            : base()
        {
            BaseName = "Camera";
        }

        /// <summary>
        /// Копирующий конструктор
        /// </summary>
        /// <param name="old">Old.</param>
        public Camera(Camera old)
            : base(old)
        {
        }

        public override object Clone()
        {
            // A new Camera is returned, with this camera's values copied.
            return new Camera(this);
        }
    }
}

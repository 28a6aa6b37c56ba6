using System;
using System.Xml.Serialization;

namespace Quasaren.Devices.WELRINIX
{
    /// <summary>
    /// Camera of a fisheye model: a fixed fisheye lens whose dewarping is configurable.
    /// </summary>
    [Serializable]
    [XmlType("Camera5000fisheye")]
    public class WelrinixFisheyeCamera : WelrinixCamera
    {
        /// <summary>
        /// Width of the main stream the fisheye parameters were last computed for.
        /// </summary>
        [NonSerialized]
        protected int lastMainHeight;

        public WelrinixFisheyeCamera() : this(null, 0)
        {
        }

        public WelrinixFisheyeCamera(WelrinixDevice device, int id) : base(device, id)
        {
            IsFisheyeFixed = true;
            IsFisheyeConfigurationEnabled = true;
        }
    }
}

/*
 * A serializable map element that carries a front image and adds floors to the child list it
 * inherits from BaseElements.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Quasaren.Map.Maps.Elements;

namespace Quasaren.Map.Maps.Common
{
    [Serializable]
    public class Building : BaseElements
    {

        public Building()
        {

        }
        public Building(Building old)
                : base(old)
        {

        }
        Image frontImage = null;
        [XmlIgnore]
        public Image FrontImage
        {
            get { return frontImage; }
            set { frontImage = value; }
        }

        /// <summary>
        /// XML serialization skips FrontImage, so the image is written and read back through this
        /// Base64 string instead.
        /// </summary>
        public string FrontImageBase64
        {
            get => ImageConverterUtils.ImageToBase64(FrontImage);
            set => FrontImage = ImageConverterUtils.Base64ToImage(value);
        }


        public void AddFlor(Flor flor)
        {
            BuildElements.Add(flor);
        }

    }
}

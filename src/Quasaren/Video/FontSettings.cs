/*
 * Stores the text colour, background colour, shadow flag and font for on-screen text. The Font
 * object is excluded from XML and is saved instead as a converter string under the element name
 * "Font". FontHeight either follows the font's own height or uses a stored number that defaults to
 * 25.
 */
using System;
using Quasaren.Common.Interfaces;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;
using Quasaren.Forms.NBase_GUI;

namespace Quasaren.Video
{
	[Serializable]
	public class FontSettings : ICloneable, IConfigurationSave
	{
		private Color text;
		private Color background;
		private bool shadow;
		private bool bConstantHeight = false;
		private int fontHeight = default;
		protected Font font = new Font("Arial", 20);
		public FontSettings()
		{
		}

		public Colour TextColor
		{
			get { return text; }
			set { text = value; }
		}

		public Colour BackgroundColor
		{
			get { return background; }
			set { background = value; }
		}

		public bool Shadow
		{
			get { return shadow; }
			set { shadow = value; }
		}

		public bool IsConstantHeight
		{
			get { return bConstantHeight; }
			set { bConstantHeight = value;}
		}

		public int FontHeight
		{
			get
			{ 
				// With constant height on and a font present, the font's own height is returned
				// instead of the stored value.
				if (bConstantHeight && font != null)
					return font.Height;
				if (fontHeight == 0)
					fontHeight = 25;
				return fontHeight; 
			}
			set { fontHeight = value; }
		}

		[XmlIgnore]
		public Font Font
		{
			get
			{
				if (font == null)
					font = new Font("Arial", 20);
				return font;
			}
			set
			{
				font = value;
			}
		}

		/// <summary>
		/// Goes through the standard Font TypeConverter string in both directions, and the setter
		/// replaces the font object.
		/// </summary>
		[XmlElement("Font")]
		public String FontName
		{
			get
			{
				if (font != null)
				{
					TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
					return fontConverter.ConvertToString(Font);
				}
				return null;
			}
			set
			{
				TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
				Font = (Font)fontConverter.ConvertFromString(value);
			}
		}

		public void CopyValuesFrom(FontSettings conf)
		{
			this.background = conf.background;
			this.text = conf.text;
			this.shadow = conf.shadow;
			// The Font object is shared by reference. fontHeight takes the effective FontHeight,
			// so a zero becomes 25 and a constant-height source stores its font's height.
			this.font = conf.Font;
			this.bConstantHeight = conf.bConstantHeight;
			this.fontHeight = conf.FontHeight;
		}
		public override bool Equals(object obj)
		{
			if (obj == null || !obj.GetType().Equals(this.GetType()))
				return false;
			var fi = obj as FontSettings;
			if (fi == null)
				return false;
			if (background != fi.background)
				return false;
			if (text != fi.text)
				return false;
			if (shadow != fi.shadow)
				return false;
			// The font is compared only when this side has one.
			if (font != null && !font.Equals(fi.font))
					return false;
			if (bConstantHeight != fi.bConstantHeight)
				return false;
			if (fontHeight !=fi.fontHeight)
				return false;
			return true;
		}

		#region ICloneable Members

		public object Clone()
		{
			var res = new FontSettings();
			res.CopyValuesFrom(this);
			return res;
		}

		#endregion
	}
}

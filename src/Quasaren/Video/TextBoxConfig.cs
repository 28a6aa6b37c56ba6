/*
 * Describes one on-screen text box: position, anchor, units, colours, shadow, enabled state and
 * its list of OSD text lines. The list itself is not serialised; Lines is, as a snapshot of the
 * list. When a list is later assigned to TextList, any previously read Lines are merged into it by
 * TextId and then discarded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI;
using System.Drawing;

namespace Quasaren.Video
{
	[Serializable]
	public class TextBoxConfig : ICloneable, IConfigurationSave
	{
		private string name = "TextBoxConfig";
		protected bool isEnabled = true;
		private bool pixelUnits = false;
		private PointF position = new PointF(1, 1);
		private TextBoxAnchor anchor = TextBoxAnchor.LeftTop;
		private Color colorText = Color.Black;
		private Color colorBackground = Color.FromArgb(100, 100, 100, 100);
		private bool bTextShadows = false;
		private OsdTextList textList = null;

		#region Конструкторы

		public TextBoxConfig()
		{
		}
		public TextBoxConfig(PointF position, TextBoxAnchor anchor)
		{
			this.Position = position;
			this.Anchor = anchor;
		}

		#endregion


		/// <summary>
		/// Not serialised, so a name such as "POS" must be set again by the owner after loading.
		/// </summary>
		[XmlIgnore]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// If True - data is stored as pixel units
		/// Otherwise data is stored as percentage (from 0f to 1f)
		/// </summary>
		public bool PixelUnits
		{
			get { return pixelUnits; }
			set { pixelUnits = value; }
		}
		public PointF Position
		{
			get { return position; }
			set { position = value; }
		}
		public TextBoxAnchor Anchor
		{
			get { return anchor; }
			set { anchor = value; }
		}
		public Colour ColorText
		{
			get { return colorText; }
			set { colorText = value; }
		}
		public Colour ColorBackground
		{
			get { return colorBackground; }
			set { colorBackground = value; }
		}
		public bool EnableTextShadow
		{
			get { return bTextShadows; }
			set { bTextShadows = value; }
		}

		public bool Enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; }
		}
		[XmlIgnore]
		public OsdTextList TextList
		{
			get
			{
				return textList; 
			}
			set
			{ 
				// Assigning a non-null list while stored lines exist copies each stored line onto
				// the list entry with the same TextId. Lines with no match are dropped, the list
				// is sorted by id, and the stored lines are cleared.
				textList = value;
				// for backward compatibility
				if (value != null && _lines != null)
				{
					_lines.ForEach(l => 
					{
						textList.Where(o => o.TextId == l.TextId).FirstOrDefault()?.CopyFrom(l);
					});
					textList.SortById();
					_lines = null;
				}
			}
		}
		private List<OsdText> _lines;
		public List<OsdText> Lines
		{
			get
			{
				// Built once from the current list and then cached; later list changes are not
				// reflected until CopyValuesFrom or a new TextList assignment clears _lines. If
				// the list is still null, as during XML reading, it starts empty and the
				// serializer adds the saved lines to it.
				if (_lines == null)
				{
					_lines = new List<OsdText>();
					if (TextList != null) _lines.AddRange(TextList.ToArray());
				}
				return _lines;
			}
		}
		public override string ToString()
		{
			return Name;
		}

		public void CopyValuesFrom(TextBoxConfig source)
		{
			Position = new PointF(source.Position.X, source.Position.Y);
			ColorText = source.ColorText;
			Anchor = source.Anchor;
			ColorBackground = source.ColorBackground;
			Enabled = source.Enabled;
			Name = source.Name;
			PixelUnits = source.PixelUnits;
			// Cleared first so that the following TextList assignment does not merge this box's
			// old lines into the cloned list.
			_lines = null;
			TextList = source.TextList.Clone() as OsdTextList;
			EnableTextShadow = source.EnableTextShadow;
		}
		public Object Clone()
		{
			var res = new TextBoxConfig();
			res.CopyValuesFrom(this);
			return res;
		}

		#region IEquatable<TextBoxConfig> Members
		/// <summary>
		/// Leaves out Name and EnableTextShadow; the object override below also compares Name.
		/// </summary>
		public bool Equals(TextBoxConfig tbc)
		{
			if (tbc == null)
				return false;
			if (this.Anchor != tbc.Anchor)
				return false;
			if (!this.ColorBackground.Equals(tbc.ColorBackground))
				return false;
			if (!this.ColorText.Equals(tbc.ColorText))
				return false;
			if (this.Enabled != tbc.Enabled)
				return false;
			if (this.PixelUnits != tbc.PixelUnits)
				return false;
			if (this.Position != tbc.Position)
				return false;
			if (!this.TextList.Equals(tbc.TextList))
				return false;
			return true;
		}
		#endregion

		#region override Object Members
		public override bool Equals(object obj)
		{
			if (obj == null || !obj.GetType().Equals(this.GetType()))
				return false;
			var tbci = obj as TextBoxConfig;
			if (tbci == null)
				return false;
			if (this.Anchor != tbci.Anchor)
				return false;
			if (!this.ColorBackground.Equals(tbci.ColorBackground))
				return false;
			if (!this.ColorText.Equals(tbci.ColorText))
				return false;
			if (this.Enabled != tbci.Enabled)
				return false;
			if (this.Name != tbci.Name)
				return false;
			if (this.PixelUnits != tbci.PixelUnits)
				return false;
			if (this.Position != tbci.Position)
				return false;
			if (!this.TextList.Equals(tbci.TextList))
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion


	}
}

using System;

using Quasaren.Common.Base.Config;

namespace Quasaren.Devices
{
    /// <summary>
    /// Klasa ma za zadanie reprezentować dostępny kodek wersji obrazu
    /// </summary>
    [Serializable()]
    public class VideoCodec : Codec
    {
        /// <param name="owner"></param>
        /// <param name="name"></param>
        /// <param name="id"></param>
        public VideoCodec(CodecCollection owner, string name, int id)
            : base(owner, name, id)
        {
        }
    }

    /// <summary>
    /// Klasa ma za zadanie reprezentować dostępne ustawienia jakości obrazu. Wartość jest audututo dostosowywana do kodeka.
    /// </summary>
    [Serializable()]
	public class VideoQuality : Quality
	{
		#region Constructor

		/// <summary>
		/// Ustawia nazwę i ile procent
		/// </summary>
		/// <param name="name">nazwa</param>
		/// <param name="val">wartość</param>
		public VideoQuality(string name, int val)
			: base(name, val)
		{
		}

		#endregion
	}
	///<summary>
	/// Klasa ma za zadanie reprezentować dostępne ustawienia rozdzielczości obrazu.
	///</summary>
	[Serializable]
    [System.ComponentModel.Editor(typeof(Quasaren.Common.CtrlsProperty.ListBoxUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class VideoResolution : ValueDescObj
	{
		#region Constructors

		/// <param name="resolution"></param>
		/// <param name="name"></param>
		public VideoResolution(System.Drawing.Size resolution, string name)
			: base(name, resolution)
		{
		}

		/// <summary>
		/// Wyświetla jako string rozmiar
		/// </summary>
		/// <returns>rozmiar jako string</returns>
		public override string ToString()
		{
			// Example: name "HD" and size 1280x720 give "HD (1280x720)".
			return name + " (" + Val.Width.ToString() + "x" + Val.Height.ToString() + ")";
		}

		#endregion
		#region Properties
		public System.Drawing.Size Val
		{
			get { return (System.Drawing.Size)val; }
		}
		#endregion
		#region override methods

		/// <param name="obj"></param>
		/// <returns></returns>
		public override int CompareTo(object obj)
		{
			int ret = 0;
			if (obj is VideoResolution)
			{
				VideoResolution v2 = (VideoResolution)obj;
				// Compares v2 against this, so sorting puts larger resolutions first. Width
				// decides, then height. Non-resolution objects compare as 0.
				ret = v2.Val.Width.CompareTo(Val.Width);
				if (ret == 0)
					ret = v2.Val.Height.CompareTo(Val.Height);
			}

			return ret;
		}
		#endregion
	}
	
	[Serializable]
	public class VideoResolutionCollection : ValueDescCollection<VideoResolution>
	{
        /// <param name="source"></param>
        public VideoResolutionCollection(VideoResolution[] source)
			: base(source)
		{
		}
	}
}

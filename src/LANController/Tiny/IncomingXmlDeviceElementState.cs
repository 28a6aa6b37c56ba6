
/*
 * Maps the XML state document a controller returns, whose root element is "response", onto typed
 * properties so that XmlSerializer can fill them. Each serialized property is bound to one child
 * element by its ElementName. The two computed arrays repackage the relay flags and the input bit
 * field in the same form DeviceElementState uses. XmlSerializer needs a public parameterless
 * constructor and public read/write properties, which the implicit constructor and auto-properties
 * provide.
 */
namespace LANController.Tiny
{
	/// <summary>
	/// The root name must match the document's root element, or XmlSerializer rejects the document.
	/// </summary>
	[System.Xml.Serialization.XmlRoot(ElementName = "response")]
	public class IncomingXmlDeviceElementState
	{
		[System.Xml.Serialization.XmlElement(ElementName = "sec0")]
		public int Sec0
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "sec1")]
		public int Sec1
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "sec2")]
		public int Sec2
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "sec3")]
		public int Sec3
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "sec4")]
		public int Sec4
		{
			get;
			set;
		}

		/// <summary>
		/// The combined "out" value arrives as an integer, separate from the per-relay Out0 to Out5
		/// flags.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "out")]
		public int Out
		{
			get;
			set;
		}

		/// <summary>
		/// XmlSerializer reads bool elements as "true", "false", "1" or "0", so any other text
		/// makes deserialization throw.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "out0")]
		public bool Out0
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "out1")]
		public bool Out1
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "out2")]
		public bool Out2
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "out3")]
		public bool Out3
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "out4")]
		public bool Out4
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "out5")]
		public bool Out5
		{
			get;
			set;
		}

		/// <summary>
		/// Integer elements must hold whole-number text; an empty or fractional value makes
		/// XmlSerializer throw.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "pwm")]
		public int Pwm
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inp1")]
		public int Inp1
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inp2")]
		public int Inp2
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inp3")]
		public int Inp3
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inp4")]
		public int Inp4
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inp5")]
		public int Inp5
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inp6")]
		public int Inp6
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inpp1")]
		public int Inpp1
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inpp2")]
		public int Inpp2
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inpp3")]
		public int Inpp3
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inpp4")]
		public int Inpp4
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inpp5")]
		public int Inpp5
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "inpp6")]
		public int Inpp6
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "vin")]
		public int Vin
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "tem")]
		public int Tem
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "ind")]
		public int Ind
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "dth0")]
		public int Dth0
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "dth1")]
		public int Dth1
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "ds1")]
		public int Ds1
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "ds2")]
		public int Ds2
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "ds3")]
		public int Ds3
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "ds4")]
		public int Ds4
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "ds5")]
		public int Ds5
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "ds6")]
		public int Ds6
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "ds7")]
		public int Ds7
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "ds8")]
		public int Ds8
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "power1")]
		public int Power1
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "power2")]
		public int Power2
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "power3")]
		public int Power3
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "power4")]
		public int Power4
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "energy1")]
		public int Energy1
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "energy2")]
		public int Energy2
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "energy3")]
		public int Energy3
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "energy4")]
		public int Energy4
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "pm1")]
		public int Pm1
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "pm2")]
		public int Pm2
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "pm4")]
		public int Pm4
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "pm10")]
		public int Pm10
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "diff1")]
		public int Diff1
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "diff2")]
		public int Diff2
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "diff3")]
		public int Diff3
		{
			get;
			set;
		}

		/// <summary>
		/// Diffsel is the one element read as text, so any content is accepted.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "diffsel")]
		public string Diffsel
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "co2")]
		public int Co2
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "bm280p")]
		public int Bm280p
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "pid1")]
		public int Pid1
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement(ElementName = "pid7")]
		public int Pid7
		{
			get;
			set;
		}

		/// <summary>
		/// Outputs has no setter, so a new six-element array is built from Out0 to Out5 on every
		/// read, and writing into it does not change the properties.
		/// </summary>
		public bool[] Outputs
		{
			get
			{
				return new bool[]
				{
					Out0,
					Out1,
					Out2,
					Out3,
					Out4,
					Out5,
				};
			}
		}

		/// <summary>
		/// Inputs is rebuilt from Ind on every read, so changing the array has no effect on Ind.
		/// </summary>
		public bool[] Inputs
		{
			get
			{
				// The cast keeps only the low eight bits of Ind. BitArray puts the least
				// significant bit at index 0, and only indexes 0 to 3 are returned; for example,
				// Ind = 6 (binary 0110) gives [false, true, true, false].
				System.Collections.BitArray bitMatrix = new System.Collections.BitArray(new byte[] { (byte)Ind });
				return new bool[]
				{
					bitMatrix[0],
					bitMatrix[1],
					bitMatrix[2],
					bitMatrix[3],
				};
			}
		}
	}
}

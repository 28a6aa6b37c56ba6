/*
 * Holds the small JSON shapes a controller returns for I/O config and current state. Each shape
 * packs its flags into one integer bit field that is read bit by bit. The second namespace turns
 * either these JSON shapes or the XML state into a common DeviceElementState of four inputs and
 * six outputs.
 */
using System;
using TinyControl.Core.Cgi;

namespace LANController.Tiny
{
	public class JsonInputs
	{
		public int inpdnn
		{
			get;
			set;
		}

		/// <summary>
		/// For example, inpdnn = 5 (binary 101) marks inputs 0 and 2 as inverted. A negative
		/// inputId makes the shift count wrap around, so callers pass 0 to 3.
		/// </summary>
		public bool IsNegatedStateOfInput(int inputId)
		{
			return ((inpdnn >> inputId) & 1) > 0;
		}
	}

	public class JsonOutputs
	{
		public int outnn { get; set; }

		/// <summary>
		/// Any positive outnn inverts all outputs together; zero or a negative value inverts none.
		/// </summary>
		public bool AreNegated => outnn > 0;
	}

	public class JsonInputsPer
	{
		public int ind { get; set; }

		public bool GetInputState(int id)
		{
			return ((ind >> id) & 1) > 0;
		}

		public bool[] ToArray()
		{
			// Only the low eight bits of ind survive the cast, and bits 0 to 3 become inputs 0 to
			// 3.
			System.Collections.BitArray bitMatrix = new System.Collections.BitArray(new byte[] { (byte)ind });
			return new bool[]
			{
					bitMatrix[0],
					bitMatrix[1],
					bitMatrix[2],
					bitMatrix[3],
			};
		}
	}

	public class JsonOutputsPer
	{
		public int @out { get; set; }

		public bool GetOutputState(int id)
		{
			return ((@out >> id) & 1) > 0;
		}

		public bool[] ToArray()
		{
			// Six outputs are taken from bits 0 to 5 of the value's low byte.
			System.Collections.BitArray bitMatrix = new System.Collections.BitArray(new byte[] { (byte)@out });
			return new bool[]
			{
					bitMatrix[0],
					bitMatrix[1],
					bitMatrix[2],
					bitMatrix[3],
					bitMatrix[4],
					bitMatrix[5]
			};
		}
	}
}
namespace TinyControl.Core.Cgi
{
	/// <summary>
	/// These extension methods hold the same bit and flag mapping as the properties on
	/// IncomingXmlDeviceElementState.
	/// </summary>
	internal static class IncomingDeviceElementStateExtern
	{
		public static bool[] Inputs(this global::LANController.Tiny.IncomingXmlDeviceElementState data)
		{
			System.Collections.BitArray bitMatrix = new System.Collections.BitArray(new byte[] { (byte) data.Ind });
			return new bool[]
			{
							bitMatrix[0],
							bitMatrix[1],
							bitMatrix[2],
							bitMatrix[3],
			};
		}

		public static bool[] Outputs(this global::LANController.Tiny.IncomingXmlDeviceElementState data)
		{
			return new bool[]
				{
					data.Out0,
					data.Out1,
					data.Out2,
					data.Out3,
					data.Out4,
					data.Out5,
				};
		}
	}
	public class DeviceElementState
	{
		public bool[] Inputs { get; set; }

		public bool[] Outputs { get; set; }

		public static DeviceElementState Convert(global::LANController.Tiny.IncomingXmlDeviceElementState incoming)
		{
			return new DeviceElementState
			{
				Inputs = IncomingDeviceElementStateExtern.Inputs(incoming),
				Outputs = IncomingDeviceElementStateExtern.Outputs(incoming)
			};
		}

		/// <summary>
		/// Both arguments must be non-null; a failed parse that returned null makes ToArray throw
		/// here.
		/// </summary>
		public static DeviceElementState Convert(global::LANController.Tiny.JsonInputsPer inputs, global::LANController.Tiny.JsonOutputsPer outputs)
		{
			return new DeviceElementState
			{
				Inputs = inputs.ToArray(),
				Outputs = outputs.ToArray()
			};
		}	
	}
}

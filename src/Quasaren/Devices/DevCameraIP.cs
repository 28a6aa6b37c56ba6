using Quasaren.Common.Interfaces.Devices;
using System.Xml.Serialization;
using Quasaren.Common.Enums;

namespace Quasaren.Devices;


/// <summary>
/// Definition of the DevCameraIP class.
/// </summary>
public class DevCameraIP : DeviceIP
{
	/// <summary>
	/// List of objects.
	/// </summary>	
	[XmlIgnore]
	public override List<ICameraStream> Channels { 
		// Marked XmlIgnore so that serializers skip this member.
		get { throw new Exception("The method or operation is not implemented.");}
	}

	/// <summary>
	/// Initializes the device.
	/// </summary>
	public override ReturnCode InitDevice()
	{
		// Always throws, so callers starting a DevCameraIP get an exception.
		throw new Exception("The method or operation is not implemented.");
	}
}

/*
 * Declares serializable option enums for stream mode, input sensor type, output switching,
 * compression and GOP. Casts and stored data rely on their numeric values.
 */
using System;
using System.Net.Sockets;
using Quasaren.Devices.Hunt.HuntIP.Enums;
using System.Net.NetworkInformation;

namespace Quasaren.Devices.Hunt.HuntIP
{
	[Serializable]
	public enum HStreamMode
	{
		/// <summary>
		/// Listed first but valued 3. basic is 0, so a default HStreamMode is basic, not off.
		/// </summary>
		off = 3,
		basic = 0,
		advance = 1,
		_3gpp = 2,
	}

    [Serializable]
    public enum HInputSensorType
    {
        NO = 0,
        NC = 1,
    }


    [Serializable]
    public enum HOutputMode
    {
        FixedSwitch = 0,
        TimeSwitch = 1,
    }

    [Serializable]
    public enum HCompressionType
    {
        CBR = 0,
        VBR = 1,
    }

    [Serializable]
    public enum HGop
    {
        FPSx0_5 = 0,
        FPSx1   = 1,
        FPSx2   = 2,
    }
}

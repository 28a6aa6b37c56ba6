/*
 * Sets up one camera model on DynaDevice: the constructor fixes its type, looks its name up in
 * DeviceTypeSupported and picks multicast streaming, and the overrides report one input, one
 * output and IsCameraCanSpeak true; PTZ flags on its cameras are left as the base sets them.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Static;

namespace Quasaren.Devices.Solmelio
{
    [Serializable]
	public class NVIP_5DN5001C1P : DynaDevice
	{
		#region Properties and Fields
        public override bool IsCameraCanSpeak { get { return true; } }
		#endregion
		
		#region MainLogics
		public NVIP_5DN5001C1P() : base(null, 2)
		{
			Type = DeviceType._5DN5001C1P;
			Name = Quasaren.Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType._5DN5001C1P];
			this.ConfigureStreamMode(DeviceStreamMode.Multicast);
		}
		#endregion
		
		#region Overriden Properties
		protected override int InputsMax { get { return 1; } }
		protected override int OutputsMax { get { return 1; } }
		#endregion
	}
}

namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
	public enum AnalysisType
	{
		Unknown = -1,

		MotionDetection = 0,
		Perimeter = 1,
		SingleVirtualFence = 2,
		DoubleVirtualFence = 3,
		Loiter = 4,
		MultiLoiter = 5,

		ObjectLeft = 6,
		ObjectRemoved = 7,
		AbrnormalSpeed = 8,
		Converse = 9,
		IllegalParking = 10,
		SignalBad = 11,
		ObjectProtection = 12,

		// this value is changed from the original to ensure consistency
		// with the Media Gateway native code. Don't change it again.
		CountingByArea = 18,

		ObjectsCounting = 19,
		CrossCounting = 20,

		PedestrianDetection = 21,
		PeopleIntrusion = 22,

		FaceDetection = 23,
		ThermalFaceDetection = 24,
		FaceDetectionWithThermal_MeasurementError = 25,
		FaceDetectionWithThermal_LowTemperature = 26,
		FaceDetectionWithThermal_WithNormalTemperature = 27,
		FaceDetectionWithThermal_HighTemperature = 28,
		FaceDetectionWithThermal_NoMeasurement = 29,

		Traffic = 30,

		FaceDetectionAlarm = 31,

		HelmetDetection = 40,
		SafetyVestDetection = 41,

		RegionEntrance = 51,
		RegionExit = 52,

		VideoAbnormality = 100,
		/// <summary>
		/// SceneChange
		/// </summary>
		SceneChange = 101,
		/// <summary>
		/// ClarityAbnormal
		/// </summary>
		ClarityAbnormal = 102,
		/// <summary>
		/// ColorAbnormal
		/// </summary>
		ColorAbnormal = 103,
		LensShade = 104,

		AudioAlarm = 120,
		PirSensor = 121,

		LprBlackList = 127,
		LprWhiteList = 128,
		LprNotInList = 129,
		/// <summary>
		/// Shares the value 130 with LprNotSpecified in AnalysisTypeQUASAREN1, where the LPR values
		/// are shifted.
		/// </summary>
		Lpr6500 = 130,
		LprNotSpecified = 131,

		TemperatureWarning = 132,
		TemperatureAlarm = 133,
		TemperatureDifferenceWarning = 134,
		TemperatureDifferenceAlarm = 135,
		TemperatureFaceDetection = 136,
		TemperatureFireDetection = 137,

		TemperatureDetection = 138,
		SmokingDetection = 139,

        SmokeAndFlameDetction = 140,

        CrossingTheLine = 200,

        CrowdDensity = 201,

        QueueLength = 202,

        RareSound = 203,

		LicensePlateDetection = 204,
    }
}

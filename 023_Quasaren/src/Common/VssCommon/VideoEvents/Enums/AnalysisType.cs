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

		// Further types the callers use (values go on after the last one)
		AOI_ENTRY = 205,
		AOI_LEAVE = 206,
		ASD = 207,
		AbnormalityOverexposure = 208,
		AbnormalitySevereDefocus = 209,
		AbnormalityUnderexposure = 210,
		AreaCounters = 211,
		AreaIntrusion = 212,
		AtmText = 213,
		AudioSupervisor = 214,
		CAMERA_DISCOVERY = 215,
		CLEAR_POINT_CHART = 216,
		Custom = 217,
		Events = 218,
		FIRE = Fire,
		FaceHot36 = 220,
		FaceHot37_3 = 221,
		FaceHot38 = 222,
		FaceMask = 223,
		FaceMismask = 224,
		FaceRecognition = 225,
		Fire = 226,
		GateDetection = 227,
		IPD = 228,
		IntelPedestrianCounting = 229,
		[Obsolete] LPR = 230,
		LprBlack = 231,
		LprList = 232,
		LprPreferred = 233,
		LprWhite = 234,
		MotionDisappear = 235,
		MotionFiltered = 236,
		OSC = 237,
		Occupancy = 238,
		PASSLINE_COUNT = 239,
		PEA = 240,
		PVD = 241,
		PassFaceDetection = 242,
		REDLIGHT = 243,
		RegionStatistic = 244,
		Smoke = 245,
		SoundEvent = 246,
		TEMPERATURE = 247,
		Tampering = 248,
		VEHICLE = 249,
		VFD = 250,
		VideoAbnormalityLowLight = 251,
		VideoBlindCover = 252,
		VideoBlur = 253,
		VideoChromaticAberration = 254,
		VideoDefocus = 255,
		VideoFreeze = 256,
		VideoMetadata = 257,
		[Obsolete] WhiteList = 258,

		// Other spellings used by callers: AnalyticsText gives them the texts of the types they stand for
		IntelMotion = MotionDetection,
		IntelPerimeter = Perimeter,
		IntelCrossLine = SingleVirtualFence,
		IntelABCrossLine = DoubleVirtualFence,
		IntelLoiter = Loiter,
		IntelMultiLoiter = MultiLoiter,
		IntelObjectLeft = ObjectLeft,
		IntelObjectRemove = ObjectRemoved,
		IntelConverse = Converse,
		IntelSpeed = AbrnormalSpeed,
		IntelIllegalStop = IllegalParking,
		IntelFunction = SignalBad,
		IntelProtect = ObjectProtection,
		IntelCount = CrossCounting,
		IntelPedestrian = PedestrianDetection,
		IntelCrossArea = PeopleIntrusion,
		IntelThermalFaceDetection = FaceDetection,
		IntelThermalFaceDetectionNoMeasurements = FaceDetectionWithThermal_NoMeasurement,
		IntelThermalFaceDetectionMeasurementsError = FaceDetectionWithThermal_MeasurementError,
		IntelThermalFaceDetectionLowTemperature = FaceDetectionWithThermal_LowTemperature,
		IntelThermalFaceDetectionStandardTemperature = FaceDetectionWithThermal_WithNormalTemperature,
		IntelThermalFaceDetectionHighTemperature = FaceDetectionWithThermal_HighTemperature,
		RegionExiting = RegionExit,
		LocalMotion = VideoAbnormality,
		LocalBlindDetect = SceneChange,
		LocalDefocusDetect = ClarityAbnormal,
		LocalColorCast = ColorAbnormal,
		InputAlarmIn = AudioAlarm,
		GlobalAlarm = PirSensor,
		WhiteList2 = LprWhiteList,
		BlackList = LprBlackList,
		OutsideList = LprNotInList,
		IntelObjectsCounting = ObjectsCounting,
		IntelCrossAreaCounting = CountingByArea,
		IntelFire = TemperatureFireDetection,
		IntelTemperatureIntrusion = TemperatureDetection,
		IntelTemperatureAlarming = TemperatureAlarm,
		IntelCrossLine2FrontSearching = CrossingTheLine,
		IntelCrowdDensity = CrowdDensity,
		IntelQueueLen = QueueLength,
		IntelRareSoundDetecion = RareSound,
		IntelShelter = LensShade,
		IntelThermal = ThermalFaceDetection,
		IntelThermalMaxTemperature = TemperatureWarning,
		IntelThermalDifference = TemperatureDifferenceWarning,
		IntelThermalMassTemperatureMeasurement = TemperatureDifferenceAlarm,
		IntelThermalTemperatureFaceDetection = TemperatureFaceDetection,
		IntelFaceDetectionAlarm = FaceDetectionAlarm,
		IntelNoHelmet = HelmetDetection,
		IntelNoSafetyVest = SafetyVestDetection,
		IntelSmoking = SmokingDetection,
		IntelSmokeAndFlame = SmokeAndFlameDetction,
		MOTION = MotionDetection,
		Motion = MotionDetection,
		LOITER = Loiter,
		LoiteringDetection = Loiter,
		TRAFFIC = Traffic,
		QueueDetection = QueueLength,
		LineCrossing = CrossingTheLine,
		ObjectsCount = ObjectsCounting,
		None = Unknown
    }
}

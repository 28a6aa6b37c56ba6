/*
 * Lists the analytic alarm kinds with explicit numeric codes, grouped in ranges: 0–12 area and
 * object rules, 18–20 traffic and counting, 21–28 pedestrian and face detection, 51–52 region
 * entry and exit, 100–103 video abnormalities, 120–121 audio and PIR sensor, 130–133 LPR list
 * results and 142–147 temperature alarms. Unknown is -1, and codes 13–17 are unused.
 */
namespace Quasaren.Common.VssCommon.VideoEvents
{
	public enum AnalysisTypeQUASAREN1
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

		Traffic = 18,

		ObjectsCounting = 19,
		CrossCounting = 20,

		PedestrianDetection = 21,
		PeopleIntrusion = 22,

		FaceDetection = 23,
		FaceDetectionWithThermal_NoMeasurement = 24,
		FaceDetectionWithThermal_MeasurementError = 25,
		FaceDetectionWithThermal_LowTemperature = 26,
		FaceDetectionWithThermal_WithNormalTemperature = 27,
		FaceDetectionWithThermal_HighTemperature = 28,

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

		AudioAlarm = 120,
		PirSensor = 121,

		/// <summary>
		/// These four follow the order of LprAccessListType's NotSpecified, BlackList, WhiteList
		/// and NotInList, so each code here is 131 plus that value; for example, WhiteList 1 gives
		/// 132.
		/// </summary>
		LprNotSpecified = 130,
		LprBlackList = 131,
		LprWhiteList = 132,
		LprNotInList = 133,

		TemperatureWarning = 142,
		TemperatureAlarm = 143,
		TemperatureDifferenceWarning = 144,
		TemperatureDifferenceAlarm = 145,
		TemperatureFaceDetection = 146,
		TemperatureFireDetection = 147,
	}
}

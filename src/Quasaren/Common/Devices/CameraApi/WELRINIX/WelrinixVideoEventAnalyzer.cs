/*
 * Turns parsed ONVIF camera events into the program's detection-event objects by matching
 * substrings of the event topic and reading named data items. AnalyticDetection covers video
 * analytics and face temperature, PlateDetection covers licence plates, and ThermalDetection
 * covers area temperature alarms. All three start from a NoneVideoDetectionEvent and replace it
 * only when a topic and its values are recognised. The topic "AllGoalDetect" is split between two
 * methods by its AlarmType item: "3" is read as a plate and any other value as a thermal face.
 * ParseTemperatureToLog and RegexTemperature supply the temperature text placed into thermal
 * events.
 */
using System;
using System.Text.RegularExpressions;
using Seldelor.Utilities.Converters;
using Quasaren.Common.Devices.CameraApi.Welrinix.Interfaces;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices.OnvifDevice;

namespace Quasaren.Common.Devices.CameraApi.Welrinix
{
	/// <summary>
	/// Stateless, so each method can be called on any event in any order and nothing carries over
	/// between calls.
	/// </summary>
	public static class WelrinixVideoEventAnalyzer
	{
		/// <summary>
		/// Returns one event per call, found by walking topic checks in a fixed order and keeping
		/// the last assignment made.
		/// </summary>
		public static IDetectionEvent AnalyticDetection(OnvifEventXml onvifEvent, IThermalParamitersForFaceDetection thermalParamiters)
		{
			// Unrecognised topics, or recognised topics whose data values fit no branch, return
			// this placeholder rather than null.
			IDetectionEvent videoDetectionEvent = new NoneVideoDetectionEvent();

			// Events whose OperationProperty contains "Initialized" skip every check below and
			// return the placeholder unchanged.
			if (!onvifEvent.OperationProperty.Contains("Initialized"))
			{
				#region ObjectsInside

				// This check stands alone, so an ObjectsInside event still goes on to be tested
				// against the else-if chain that follows.
				if (onvifEvent.Topic.Contains("ObjectsInside"))
				{
					if (onvifEvent.DataContainsSimpleElements("IsInside", "true"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.IntrusionDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("IsInside", "false"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.IntrusionDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region ObjectsOutside

				// Longer topics come first in the else-if chain because shorter ones are
				// substrings of them: "LineDetector/Crossed" also matches
				// "DoubleLineDetector/Crossed", and "ObjectIsLoitering" also matches
				// "ManyObjectIsLoitering". Moving a shorter test above its longer form would send
				// those events to the wrong analysis type.
				if (onvifEvent.Topic.Contains("ObjectsOutside"))
				{
					if (onvifEvent.DataContainsSimpleElements("IsOutSide", "true"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.PrearealDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("IsOutSide", "false"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.PrearealDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region DoubleLineDetector

				else if (onvifEvent.Topic.Contains("DoubleLineDetector/Crossed"))
				{
					// ObjectId "1" starts the event and "0" ends it; any other value leaves the
					// placeholder.
					if (onvifEvent.DataContainsSimpleElements("ObjectId", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.DirectionalDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("ObjectId", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.DirectionalDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region LineDetector

				else if (onvifEvent.Topic.Contains("LineDetector/Crossed"))
				{
					// Reached only when the topic did not already match
					// "DoubleLineDetector/Crossed" above.
					if (onvifEvent.DataContainsSimpleElements("ObjectId", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.BoundaryDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("ObjectId", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.BoundaryDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region ObjectIsLoitering 0-5, (ObjectIsLoitering and TimeStamp)-4

				else if (onvifEvent.Topic.Contains("ManyObjectIsLoitering"))
				{
					// ObjectId is read first and TimeStamp second.
					if (onvifEvent.DataContainsSimpleElements("ObjectId", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LoiteringToManyPersonsDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("ObjectId", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LoiteringToManyPersonsDetection, SimpleDetectionEventType.End);
					// A separate if, not else-if, so a TimeStamp of "1" or "0" replaces whatever
					// ObjectId gave; if TimeStamp matches neither, the ObjectId result is kept.
					if (onvifEvent.DataContainsSimpleElements("TimeStamp", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LoiteringToManyPersonsDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("TimeStamp", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LoiteringToManyPersonsDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region ObjectIsLoitering

				else if (onvifEvent.Topic.Contains("ObjectIsLoitering"))
				{
					// Unlike the neighbouring branches, all four tests form one else-if chain, so
					// the first match wins and ObjectId takes priority over TimeStamp; the start
					// value here is "1000".
					if (onvifEvent.DataContainsSimpleElements("ObjectId", "1000"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LoiteringDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("ObjectId", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LoiteringDetection, SimpleDetectionEventType.End);
					else if (onvifEvent.DataContainsSimpleElements("TimeStamp", "1000"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LoiteringDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("TimeStamp", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LoiteringDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region ObjectIsLeft

				else if (onvifEvent.Topic.Contains("ObjectIsLeft"))
				{
					// One else-if chain: an ObjectId match stops the TimeStamp tests from being
					// read.
					if (onvifEvent.DataContainsSimpleElements("ObjectId", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LeftObjectDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("ObjectId", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LeftObjectDetection, SimpleDetectionEventType.End);
					else if (onvifEvent.DataContainsSimpleElements("TimeStamp", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LeftObjectDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("TimeStamp", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.LeftObjectDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region ObjectIsMoved

				else if (onvifEvent.Topic.Contains("ObjectIsMoved"))
				{
					// ObjectId is checked first and TimeStamp second.
					if (onvifEvent.DataContainsSimpleElements("ObjectId", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.MovedObjectDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("ObjectId", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.MovedObjectDetection, SimpleDetectionEventType.End);
					// As in the loitering-crowd branch, a TimeStamp match overrides the ObjectId
					// outcome.
					if (onvifEvent.DataContainsSimpleElements("TimeStamp", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.MovedObjectDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("TimeStamp", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.MovedObjectDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region Object Speed

				else if (onvifEvent.Topic.Contains("SpeedIsAbnormal"))
				{
					// Same two-step pattern: ObjectId first, then TimeStamp.
					if (onvifEvent.DataContainsSimpleElements("ObjectId", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.AbnormalSpeedDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("ObjectId", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.AbnormalSpeedDetection, SimpleDetectionEventType.End);
					// A TimeStamp match replaces the ObjectId result.
					if (onvifEvent.DataContainsSimpleElements("TimeStamp", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.AbnormalSpeedDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("TimeStamp", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.AbnormalSpeedDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region MotionMatched

				else if (onvifEvent.Topic.Contains("MotionMatched"))
				{
					// ObjectId first, then TimeStamp.
					if (onvifEvent.DataContainsSimpleElements("ObjectId", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.FightingDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("ObjectId", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.FightingDetection, SimpleDetectionEventType.End);
					// A TimeStamp match replaces the ObjectId result.
					if (onvifEvent.DataContainsSimpleElements("TimeStamp", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.FightingDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("TimeStamp", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.FightingDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region Illegimate people

				else if ((onvifEvent.Topic.Contains("Illegimate")) || (onvifEvent.Topic.Contains("illegimated")))
				{
					// The topic test above accepts either spelling given.
					if (onvifEvent.DataContainsSimpleElements("ObjectId", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.IllegalPeopleDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("ObjectId", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.IllegalPeopleDetection, SimpleDetectionEventType.End);
					// A TimeStamp match replaces the ObjectId result.
					if (onvifEvent.DataContainsSimpleElements("TimeStamp", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.IllegalPeopleDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("TimeStamp", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.IllegalPeopleDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region SignalIsAbnormity

				else if (onvifEvent.Topic.Contains("SignalIsAbnormity"))
				{
					// ObjectId first, then TimeStamp.
					if (onvifEvent.DataContainsSimpleElements("ObjectId", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.AbnormalSignalDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("ObjectId", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.AbnormalSignalDetection, SimpleDetectionEventType.End);
					// A TimeStamp match replaces the ObjectId result.
					if (onvifEvent.DataContainsSimpleElements("TimeStamp", "1"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.AbnormalSignalDetection, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("TimeStamp", "0"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.AbnormalSignalDetection, SimpleDetectionEventType.End);
				}

				#endregion

				#region FaceThermalImage
				else if (onvifEvent.Topic.Contains("AllGoalDetect") && onvifEvent.DataValue("AlarmType") != "3")
				{
					// Reached only for "AllGoalDetect" events whose AlarmType is not "3"; those
					// with "3" are read as plates by PlateDetection.
					var temp = onvifEvent.DataValue("Temperature");
					// NaN marks "no usable temperature" for the rest of this branch.
					var testConvert = double.NaN;
					// A failed parse leaves NaN; a successful one gives the parser's rounded
					// value.
					if (!NumbersParser.TryParseValueToDoubleWithRound(temp, out testConvert))
						testConvert = double.NaN;
					// Parsed values below 1, such as 0 or a negative reading, are treated as
					// missing. NaN itself fails this comparison and stays NaN.
					if (testConvert < 1)
						testConvert = double.NaN;
					// The temperature range is looked up with the same value that is stored, so a
					// NaN temperature is also passed to GetActualRange.
					var faceEventData = new FaceEventData()
					{
						Temperature = testConvert,
						ImageString = onvifEvent.DataValue("ImageData"),
						TemperatureRanges = thermalParamiters.GetActualRange(testConvert)
					};
					// Unlike the other branches, this one always yields an event once the topic
					// matches, even without a valid temperature.
					videoDetectionEvent = new ThermalFaceVideoDetectionEvent(faceEventData);
				}
				#endregion

				#region DisHelmeted

				else if (onvifEvent.Topic.Contains("DisHelmeted"))
				{
					// Only "true" or "false" in State produce an event; any other value leaves the
					// placeholder.
					if (onvifEvent.DataContainsSimpleElements("State", "true"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.DisHelmeted, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("State", "false"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.DisHelmeted, SimpleDetectionEventType.End);
				}

				#endregion

				#region DisVested

				else if (onvifEvent.Topic.Contains("DisVested"))
				{
					// Same State true/false mapping as the helmet branch.
					if (onvifEvent.DataContainsSimpleElements("State", "true"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.DisVested, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("State", "false"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.DisVested, SimpleDetectionEventType.End);
				}

				#endregion

				#region FireSmokeDetector

				else if (onvifEvent.Topic.Contains("FireSmokeDetector"))
				{
					// Same State true/false mapping.
					if (onvifEvent.DataContainsSimpleElements("State", "true"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.FireSmoke, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("State", "false"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.FireSmoke, SimpleDetectionEventType.End);
				}

				#endregion

				#region SmokingDetector

				else if (onvifEvent.Topic.Contains("SmokingDetector"))
				{
					// Same State true/false mapping.
					if (onvifEvent.DataContainsSimpleElements("State", "true"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.Smoking, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("State", "false"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.Smoking, SimpleDetectionEventType.End);
				}

				#endregion

				#region SmallFireDetector

				else if (onvifEvent.Topic.Contains("SmallFireDetector"))
				{
					// Same State true/false mapping.
					if (onvifEvent.DataContainsSimpleElements("State", "true"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.SmallFire, SimpleDetectionEventType.Start);
					else if (onvifEvent.DataContainsSimpleElements("State", "false"))
						videoDetectionEvent = new SimpleAnalysisDetection(AnalysisType.SmallFire, SimpleDetectionEventType.End);
				}

				#endregion
			}

			// Either the placeholder or the last event assigned above.
			return videoDetectionEvent;
		}

		/// <summary>
		/// Unlike the other methods, this one can return null, when a LicencePlate event carries
		/// State false.
		/// </summary>
		public static IDetectionEvent PlateDetection(OnvifEventXml onvifEvent)
		{
			// Returned when neither plate topic matches.
			IDetectionEvent videoDetectionEvent = new NoneVideoDetectionEvent();

			#region LicenceData

			// The LicencePlate topic is checked first, and its branch always returns before the
			// AllGoalDetect check.
			if (onvifEvent.Topic.Contains("LicencePlate"))
			{
				// State is optional here, as the next lines handle a null value.
				var stateString = onvifEvent.DataValue("State");
				// Convert.ToInt16 gives 0 for a null string and throws FormatException for
				// non-numeric text.
				var listType = (LprAccessListType) Convert.ToInt16(onvifEvent.DataValue("ListType"));

				// A missing State counts as true. Otherwise Convert.ToBoolean needs "true" or
				// "false" in any case and throws on other text.
				var state = stateString == null || Convert.ToBoolean(stateString);

				// Country is left empty, and ListType is cast straight to the enum value without
				// the mapping in GetListType.
				var plateData = new PlateData
				{
					LicenseNumber = onvifEvent.DataValue("LicenseNumber"),
					Country = "",
					LType = (LprAccessListType) Convert.ToInt16(onvifEvent.DataValue("ListType"))
				};
				// The event is built before State is checked, but it is returned only when State
				// is true.
				videoDetectionEvent = new LprVideoDetectionEvent(plateData);
				// For example, State "False" gives null, while a missing State returns the plate
				// event.
				if (state)
					return videoDetectionEvent;
				else
					return null;
			}

			#endregion

			#region autodetectCountry

			// Only AlarmType "3" goes here; other AllGoalDetect alarms go to the face-temperature
			// branch of AnalyticDetection.
			if (onvifEvent.Topic.Contains("AllGoalDetect") && onvifEvent.DataValue("AlarmType") == "3")
			{
				// This path reads the plate from CarPlate rather than LicenseNumber, and maps
				// ListType through GetListType.
				var data = new PlateData()
				{
					LicenseNumber = onvifEvent.DataValue("CarPlate"),
					Country = "",
					LType = GetListType(Convert.ToInt16(onvifEvent.DataValue("ListType")))
				};
				// This path does not look at State, so a matching event always yields a plate
				// event.
				videoDetectionEvent = new LprVideoDetectionEvent(data);
			}
			#endregion

			// The placeholder when neither topic matched, otherwise the AllGoalDetect plate event.
			return videoDetectionEvent;
		}

		/// <summary>
		/// Maps numeric list codes to access lists: 0 gives BlackList, 1 WhiteList and 2 OtherList.
		/// </summary>
		public static LprAccessListType GetListType(int number)
		{
			switch (number)
			{
				case 0:
					//black list
					return LprAccessListType.BlackList;
				case 1:
					//white list
					return LprAccessListType.WhiteList;
				case 2:
					//other
					return LprAccessListType.OtherList;
				// Any other code, for example 5 or -1, also gives BlackList.
				default:
					return LprAccessListType.BlackList;
			}
		}

		/// <summary>
		/// Builds area temperature events for "ThermalTemp" or "TemperatureAlarm" topics, and face
		/// temperature events for "FaceTemperature".
		/// </summary>
		public static IDetectionEvent ThermalDetection(OnvifEventXml onvifEvent)
		{
			// Returned for unmatched topics and for State values other than true or false.
			IDetectionEvent videoDetectionEvent = new NoneVideoDetectionEvent();

			// Both topics share the same four sub-topic checks below.
			if (onvifEvent.Topic.Contains("ThermalTemp") || onvifEvent.Topic.Contains("TemperatureAlarm"))
			{
				// The temperature text comes from the topic string itself, not from the event
				// data.
				var params_temp = RegexTemperature(onvifEvent.Topic);
				// int.Parse throws if the AreaId key is missing or not an integer, so a malformed
				// event stops here before any sub-topic check.
				int areaId = int.Parse(onvifEvent.KeyValue("AreaId"));

				// Each of the four sub-topics maps State true to Start and false to End. They
				// differ only in the analysis type they report.
				if (onvifEvent.Topic.Contains("SholdWarning")) // 132 - ShouldWarningTemperSubscriber
				{
					if (onvifEvent.DataContainsSimpleElements("State", "true"))
					{
						var thermalWithAreas = new ThermalWithAreas(SimpleDetectionEventType.Start, areaId, params_temp);
						videoDetectionEvent = new ThermalVideoDetectionEvent(AnalysisType.OverThresholdTemper, thermalWithAreas);
					}
					else if (onvifEvent.DataContainsSimpleElements("State", "false"))
					{
						var thermalWithAreas = new ThermalWithAreas(SimpleDetectionEventType.End, areaId, params_temp);
						videoDetectionEvent = new ThermalVideoDetectionEvent(AnalysisType.OverThresholdTemper, thermalWithAreas);
					}
				}
				else if (onvifEvent.Topic.Contains("SholdAlarm")) // 133 - ShouldAlarmTemperSubscriber
				{
					if (onvifEvent.DataContainsSimpleElements("State", "true"))
					{
						var thermalWithAreas = new ThermalWithAreas(SimpleDetectionEventType.Start, areaId, params_temp);
						videoDetectionEvent = new ThermalVideoDetectionEvent(AnalysisType.OverThresholdMaxTemper, thermalWithAreas);
					}
					else if (onvifEvent.DataContainsSimpleElements("State", "false"))
					{
						var thermalWithAreas = new ThermalWithAreas(SimpleDetectionEventType.End, areaId, params_temp);
						videoDetectionEvent = new ThermalVideoDetectionEvent(AnalysisType.OverThresholdMaxTemper, thermalWithAreas);
					}
				}
				else if (onvifEvent.Topic.Contains("ThreadWarning")) // 134 - ThreadWarningTemperSubscriber
				{
					if (onvifEvent.DataContainsSimpleElements("State", "true"))
					{
						var thermalWithAreas = new ThermalWithAreas(SimpleDetectionEventType.Start, areaId, params_temp);
						videoDetectionEvent = new ThermalVideoDetectionEvent(AnalysisType.HighTemper, thermalWithAreas);
					}
					else if (onvifEvent.DataContainsSimpleElements("State", "false"))
					{
						var thermalWithAreas = new ThermalWithAreas(SimpleDetectionEventType.End, areaId, params_temp);
						videoDetectionEvent = new ThermalVideoDetectionEvent(AnalysisType.HighTemper, thermalWithAreas);
					}

				}
				else if (onvifEvent.Topic.Contains("ThreadAlarm")) // 135 - ThreadAlarmTemperSubscriber
				{
					if (onvifEvent.DataContainsSimpleElements("State", "true"))
					{
						var thermalWithAreas = new ThermalWithAreas(SimpleDetectionEventType.Start, areaId, params_temp);
						videoDetectionEvent = new ThermalVideoDetectionEvent(AnalysisType.HighMaxTemper, thermalWithAreas);
					}
					else if (onvifEvent.DataContainsSimpleElements("State", "false"))
					{
						var thermalWithAreas = new ThermalWithAreas(SimpleDetectionEventType.End, areaId, params_temp);
						videoDetectionEvent = new ThermalVideoDetectionEvent(AnalysisType.HighMaxTemper, thermalWithAreas);
					}

				}

			#region TP-3000
			} else if (onvifEvent.Topic.Contains("FaceTemperature")) {

				// Only the start of a face temperature alarm gives an event; State false leaves
				// the placeholder.
				if (onvifEvent.DataContainsSimpleElements("State", "true"))
				{
					// Temper is read rather than Temper2, for the reasons in the summary of
					// ParseTemperatureToLog.
					var temperText = onvifEvent.DataValue("Temper");
					// For example, "33.14" becomes "33.1", while unparseable text passes through
					// unchanged.
					var params_temp = ParseTemperatureToLog(temperText);
					var params_temp_text = string.IsNullOrEmpty(params_temp) ? "" : $"{params_temp} °C";

					// No area is sent with face events, so area 0 is used.
					var thermalWithAreas = new ThermalWithAreas(SimpleDetectionEventType.Start, 0, params_temp);
					videoDetectionEvent = new ThermalVideoDetectionEvent(AnalysisType.HighHumanTemperatureDetected, thermalWithAreas);
				}
			}
			#endregion

			// Thermal events, the face event, or the placeholder.
			return videoDetectionEvent;
		}

		/// <summary>
		/// Спецификация для термометров так и не появилась
		/// 
		/// Ответ от производителя: 
		/// 1 Display: result from device (display in decimal notation, true is xx.x, false is xx.xx), but the temperature is actual obtained from built-in floating point notation temperature
		/// 2 false alarm result: display on OSD,protocols, we uniformly use integer before display
		/// 3 temperature deviation:display for alarm
		/// For "xx.xx" values, here we use xx.x, but the alarm note we use xx.xx
		/// 4 temperature correction:x3*10^-6*t^3 + x2*10^-3*t^2 + x1*t + x0,
		/// t is the original value from the device, it is the value with 2 decimal places we mentioned above
		/// x0 is the number in option;
		/// x1, x2 and x3 are the inner value in the device itself, they are not related to the value in option,
		/// and the temperature correction value in the option may changed according to reset of inner value
		/// 
		/// Есть проблемы со свойствами Temper и Temper2.
		/// Первое имеет правильное значение, но с точностью до 1го знака после запятой,
		/// второе - до второго знака после запятой, но значение сдвинуто примерно на один порядок.
		/// Пример: Temper=33.1, Temper2=331.09961.
		/// 
		/// Поэтому используется Temper с точностью до одного знака после запятой.
		/// </summary>
		public static string ParseTemperatureToLog(string s)
		{
			// The parsed double is rounded to one decimal place for display.
			if (NumbersParser.TryParseValueToDouble(s, out double temp)) {
				// Zero or negative readings become an empty string, for example "0" or "-2.5".
				if (temp <= 0)
					return "";

				// For example 36.66 gives "36.7". The decimal separator follows the current
				// culture.
				return temp.ToString("0.0");
			}
			// Text that does not parse is returned as it came in, so a null input returns null.
			return s;
		}

		/// <summary>
		/// Pulls the temperature that follows "Max=" out of a topic string.
		/// </summary>
		private static string RegexTemperature(string text)
		{
			try
			{
				// Needs a digit, at least one more character, a digit, then "_"; so "Max=36.5_"
				// gives "36.5", but a single digit like "Max=5_" does not match.
				Regex regex = new Regex(@"(Max=)(\d.+\d)(_)");
				Match match = regex.Match(text);
				// The ".+" is greedy, so the capture runs to the last digit followed by "_" in the
				// text. With no match, the group value is an empty string.
				return match.Groups[2].Value;
			}
			catch (Exception)
			{
				// Returned only when the regex call throws, for example on a null text. A plain
				// non-match still returns an empty string.
				return "-empty-";
			}
		}
	}
}

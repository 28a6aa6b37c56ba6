/*
 * ParamInput tags properties with a translation key, and RegionStatistics is a serializable set of
 * counters for one object type whose properties all carry that tag. GetParamsProperties finds the
 * tagged properties by reflection, inherited ones included, so AreaObjectCounters yields its
 * direction along with the four base properties.
 */
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.VssCommon.VideoEvents;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Quasaren.VssCommon.VideoEvents.Data
{
    /// <summary>
    /// Parameter for Video analytics View InputType
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ParamInput : System.Attribute
    {
        private string translationKey;

        public ParamInput(string translation)
        {
            translationKey = translation;
        }
        public string TranslationKey { get => translationKey; }

        /// <summary>
        /// A null type gives an empty list. Only public properties are searched, and a property
        /// counts when its attributes include ParamInput.
        /// </summary>
        public static List<PropertyInfo> GetParamsProperties(Type objType) =>
            objType
                ?.GetProperties().Where(p => 
                    p.CustomAttributes?.Any(c => c.AttributeType == typeof(ParamInput)) == true
                )
                .ToList()
            ?? new List<PropertyInfo>();
    }

    [Serializable]
    public class RegionStatistics : IDetectionData
    {
        [ParamInput("text_VcaObjectType")]
        public ObjectType Type { get; set; }
        [ParamInput("text_VcaEnterCount")]
        public int EnterCount { get; set; }
        [ParamInput("text_VcaExitCount")]
        public int ExitCount { get; set; }
        [ParamInput("text_VcaInsideCount")]
        public int InsideCount { get; set; }
        public RegionStatistics()
        {

        }
        public RegionStatistics(ObjectType type)
        {
            Type = type;
        }

        /// <summary>
        /// ToString is virtual, so a subclass's text, such as AreaObjectCounters with its
        /// direction, becomes the log text.
        /// </summary>
        public string LogMessage => ToString() ?? "";
        public override string ToString() => $"{Type} Enter={EnterCount}, Exit={ExitCount}, Inside={InsideCount}";
    }
}

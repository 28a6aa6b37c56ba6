using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages
{
    /// <summary>
    /// 智能报警子类型
    /// </summary>
    [XmlType("detectResult")]
    public enum AlarmType
    {
        /// <summary>
        /// Default when the value is missing or cannot be mapped.
        /// </summary>
        Unknown,

        /// <summary>
        /// 画面抖动
        /// </summary>
        SMART_AVD_SCENE,

        /// <summary>
        /// 画面模糊
        /// </summary>
        SMART_AVD_CLARITY,

        /// <summary>
        /// 画面偏色
        /// </summary>
        SMART_AVD_COLOR
    }
}

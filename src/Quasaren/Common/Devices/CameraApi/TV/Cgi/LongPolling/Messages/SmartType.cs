using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages
{
    /// <summary>
    /// The XML type name is spelled as the camera sends it. Member names map by exact text, so
    /// renaming a member breaks parsing. Unknown is the default for unmapped values. Some
    /// descriptions below do not match their names; go by the name when mapping.
    /// </summary>
    [XmlType("openAlramObj")]
    public enum SmartType
    {
        Unknown,
        /// <summary>
        /// Same value as Unknown (the spelling TvAPI compares with).
        /// </summary>
        None = Unknown,

        /// <summary>
        /// 区域入侵
        /// </summary>
        MOTION,

        /// <summary>
        /// 硬盘进出
        /// </summary>
        SENSOR,

        /// <summary>
        /// 区域入侵
        /// </summary>
        PEA,

        /// <summary>
        /// 智能画面诊断
        /// </summary>
        AVD,

        /// <summary>
        /// 越界检测
        /// </summary>
        OSC,

        /// <summary>
        /// 人员徘徊
        /// </summary>
        CPC,

        /// <summary>
        /// 人群聚集
        /// </summary>
        CDD,

        /// <summary>
        /// 物品移除
        /// </summary>
        IPD,

        /// <summary>
        /// 人脸检测
        /// </summary>
        VFD,

        /// <summary>
        /// 人脸比对
        /// </summary>
        VFD_MATCH,

        /// <summary>
        /// 车辆抓拍
        /// </summary>
        VEHICE,

        /// <summary>
        /// 拥挤度检测
        /// </summary>
        AOIENTRY,

        /// <summary>
        /// 拥挤度离开检测
        /// </summary>
        AOILEAVE,

        /// <summary>
        /// 高空抛物
        /// </summary>
        PASSLINECOUNT,

        /// <summary>
        /// 交通指数
        /// </summary>
        TRAFFIC,

        /// <summary>
        /// 火焰检测
        /// </summary>
        FIRE,

        /// <summary>
        /// 温度检测
        /// </summary>
        TEMPRATURE,

        /// <summary>
        /// 倒地检测
        /// </summary>
        FALLING,

        /// <summary>
        /// 专注度检测
        /// </summary>
        EA,

        /// <summary>
        /// 视频结构化
        /// </summary>
        VSD,

        /// <summary>
        /// 停车检测
        /// </summary>
        PVD,

        /// <summary>
        /// 聚集检测
        /// </summary>
        LOITER,

        /// <summary>
        /// 人体属性检测
        /// </summary>
        ASD,

        /// <summary>
        /// 双目人流量统计
        /// </summary>
        BINOCULARCOUNT
    }
}

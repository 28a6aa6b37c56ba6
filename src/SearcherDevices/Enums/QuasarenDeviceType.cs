using System.ComponentModel;

namespace SearcherDevices.Enums
{
    /// <summary>
    /// Перечень возможных аппаратных устройств, устройств на основе ПО для поиска устройств описанных в QUASAREN
    /// </summary>
    public enum QuasarenDeviceType
    {
        /// <summary>
        /// Нераспознаный тип устройства, либо ошибка работы поиска
        /// </summary>
        [Description("---")]
        Default = 0,
        /// <summary>
        /// Устройства типа NVIP 4000
        /// </summary>
        [Description("NVIP 4000")]
        NVIP4000 = 1,
        /// <summary>
        /// Устройства типа NVIP 6000
        /// </summary>
        [Description("NVIP 6000")]
        NVIP6000 = 2,
        /// <summary>
        /// Устройства типа NVIP 8000
        /// </summary>
        [Description("NVIP 8000")]
        NVIP8000 = 3,
        /// <summary>
        /// Устройства типа NVR 4000
        /// </summary>
        [Description("NVR 4000")]
        NVR4000 = 4,
        /// <summary>
        /// Устройства типа NVR 6000
        /// </summary>
        [Description("NVR 6000")]
        NVR6000 = 5,
        /// <summary>
        /// Устройства типа NHD 4000
        /// </summary>
        [Description("NHDR 4000")]
        NHDR4000 = 6,
        /// <summary>
        /// Устройства типа NHD 6000
        /// </summary>
        [Description("NHDR 6000")]
        NHDR6000 = 7,
        /// <summary>
        /// Другие устройства - поддерживаются все устройства ONVIF-спецификации, которые отвечают на ONVIF WS-Discovery пакеты.
        /// </summary>
        [Description("Onvif")]
        ONVIF = 8,
        /// <summary>
        /// Устройства типа KS 2000
        /// </summary>
        [Description("KS 2000")]
        KS2000IP = 9,
        /// <summary>
        /// Устройства типа KS 3000
        /// </summary>
        [Description("KS 3000")]
        KS3000IP = 10,
        /// <summary>
        /// Values are explicit, so a member's number stays fixed when entries are added or
        /// reordered. 196 sits apart from the 1–10 run and must not be reused. Description holds
        /// display text, which can differ from the member name.
        /// </summary>
        [Description("X1100")]
        X1100 = 196,
        // Собственные изделия производителя, о которых сообщает поиск серии 4000 (FoundedDeviceConverter)
        [Description("Quasaren")]
        Quasaren = 11,
        [Description("Central Archiver")]
        QuasarenCentralArchiver = 12,
        [Description("Smart Tracking Software")]
        QuasarenSmartTrackingSoftware = 13,
        // Имена, под которыми поисковики серий сообщают те же типы: камера, регистратор и
        // гибридный регистратор своей серии, нераспознанное устройство.
        Device = NVIP4000,
        Recorder = NVR4000,
        HybridRecorder = NHDR4000,
        Vrms = NVIP6000,
        Nvr = NVR6000,
        Nhdr = NHDR6000,
        Rms = NVIP8000,
        Other = Default
    }
}



using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;

#pragma warning disable S1210

namespace Quasaren.FileSystem.Recorder
{
    //---------------------------------------------------------
    #region enum

    public enum Command
    {
        IsRecoredrOn,

        /// <summary>
        /// Разрешает записывать.
        /// </summary>
        SetAllowWriter,

        /// <summary>
        /// Читает статус записи.
        /// </summary>
        GetAllowWriter,

        /// <summary>
        /// Включает режим тестирования скорости записи.
        /// </summary>
        SetStatisticTest,
        GetStatisticTest
    }

    /// <summary>
    /// These enums each hold only Null, which is the default value.
    /// </summary>
    public enum CommandReader
    {
        Null
    }

    public enum CommandRecorder
    {
        Null
    }

    //---------------------------------------------------------
    /// <summary>
    /// Тип данных 
    /// </summary>
    public enum DataFormatType : byte
    {
        /// <summary>
        /// Неопределен, либо не поддерживается.
        /// </summary>
        Unspecified,

        /// <summary>
        /// Обычный XML. Нативный для .Net Framework.
        /// Подходит только для клиентских платформ.
        /// </summary>
        Xml,

        /// <summary>
        /// Json сериализация.
        /// </summary>
        Json,

        /// <summary>
        /// Bson сериализация.
        /// </summary>
        Bson,

        /// <summary>
        /// ProtoBuf сериализация.
        /// </summary>
        ProtoBuf,

        /// <summary>
        /// MessagePack сериализация.
        /// </summary>
        MessagePack
    }

    //---------------------------------------------------------
    public enum StreamFrameType : byte
    {
        /// <summary>
        /// Byte values read from the recorder's frame data.
        /// </summary>
        Unknown = 0x00,
        /// <summary>
        /// Кадр потока данных (видео звук).
        /// </summary>
        Stream = 0x21,
        MinInfoFrame = 0x2C
    }
    #endregion
    //---------------------------------------------------------
    #region delegate
    public delegate void RecorderEventHandler(object sender);

    public delegate void RecorderHeadEventHandler(HeadFrame hf);
    #endregion
    //---------------------------------------------------------
}

using System;

namespace Quasaren.Common.Interfaces.NBuffer
{
    /// <summary>
    /// One buffered frame: its bytes in Buff, its timestamp, its kind flags and its state flags.
    /// </summary>
    public interface IDataItem
    {
        /// <summary>
        /// Временная метка
        /// </summary>
        DateTime DataTimeStamp { get; set; }

        /// <summary>
        /// Кол-во элементов в буфере
        /// </summary>
        int BuffSize { get; }

        /// <summary>
        /// Данный фрейм является ключевым фреймом?
        /// </summary>
        bool IsFullFrame { get; }

        /// <summary>
        /// Данный фрейм является псевдоключевым фреймом?
        /// </summary>
        bool IsVirtualKeyFrame { get; }

        /// <summary>
        /// Данный фрейм является видеофреймом?
        /// </summary>
        bool IsVideoFrame { get; }

        /// <summary>
        /// True - если данный фрейм содержит информацию о детекции движения
        /// </summary>
        bool IsMotionDetectedFrame { get; }

        /// <summary>
        /// True - если данный фрнйм является фреймом линейной записи
        /// </summary>
        bool IsPcmFrame { get; }

        /// <summary>
        /// Размер фрейма
        /// </summary>
        int Size { get; set; }

        /// <summary>
        /// Номер фрейма
        /// </summary>
        int NrFrame { get; set; }

        /// <summary>
        /// Метка
        /// </summary>
        long Stamp { get; set; }

        /// <summary>
        /// Read-only, unlike NrFrame, which can be set.
        /// </summary>
        uint FrameId { get; }

        /// <summary>
        /// Данные фрейма
        /// </summary>
        byte[] Buff { get; }

        /// <summary>
        /// Фрейм описывает изменение свойств трансляции
        /// </summary>
        bool IsControlFrame { get; }

        /// <summary>
        /// Поле состояния записи кадра в БД( True - кадр занесен в БД)
        /// </summary>
        bool IsRec { get; set; }
            
        /// <summary>
        ///  True - если запись на устройстве идет в режиме "тревоги"
        /// </summary>
        bool IsInPanic { get; set; }
        
        /// <summary>
        /// True - если в кадре содержится информация о детекции движения
        /// </summary>
        bool IsInMotion { get; set; }

        /// <summary>
        /// True - если в кадре содержится информация о детекции температурного датчика
        /// </summary>
        bool IsInThermalDetection { get; set; }

        /// <summary>
        /// True - если в кадре содержится информация о детекции аналитики
        /// </summary>
        bool IsInAnalyticDetection { get; set; }

        bool IsInComunicate { get; set; }

        bool IsInAlarm { get; set; }
    }
}

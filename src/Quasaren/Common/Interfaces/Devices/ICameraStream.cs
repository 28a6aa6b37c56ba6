using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Devices.Camera;
using Quasaren.Vss.Interfaces;
using Quasaren.Vss.DataStream;

namespace Quasaren.Common.Interfaces.Devices
{
    /// <summary>
    /// One stream of a device. A division stream links back to its main stream through StreamMain.
    /// </summary>
    public interface ICameraStream : IIdentity
    {
        bool Enabled { get; set; }
        int Number { get; }//номер

        /// <summary>
        /// Returns whether the stream could be restored.
        /// </summary>
        bool RestoreStream();

        /// <summary>
        /// Запустить запись
        /// </summary>
        /// <returns></returns>
        bool Play();
        
        /// <summary>
        /// Поставить запись на паузу
        /// </summary>
        /// <returns></returns>
        bool Pause();
        
        /// <summary>
        /// Остановить запись.
        /// </summary>
        /// <returns></returns>
        bool Stop();

        IVssDevice Device { get; }
        
        /// <summary>
        /// Analytics and Thermal are arrays and may hold several entries per stream.
        /// </summary>
        Analytics[] Analytics { get; set; }
        ThermalAnalytics[] Thermal { get; set; }
        
        RecMode RecordingMode { get; set; }
        bool IsAudioIn { get; }
        bool IsAudioOut { get; }
        bool IsWatching { get; set; }
        bool IsMotion { get; }
        bool IsThermalDetected { get; }
        bool IsAnalyticDetected { get; }
        bool IsPlaying { get; }
        bool IsReadyToPlay { get; }
        bool IsFisheye { get; }
        bool IsRecording { get; }
        StreamDescribe StreamInfo { get; }
        CameraStats Stats { get; }

        /// <summary>
        /// Метод для инициализации и отсылки клиену последнего ключевого фрейма 
        /// Этот метод сам ничего не отсылает, а только возвращается imageByte найденного кадра
        /// </summary>
        /// <returns> imageByte = null, если кадр не обнаружен</returns>
        IDataItem GetLastVideoKeyFrame();

        /// <summary>
        /// StreamMain and StreamDivision link a main stream and its division stream.
        /// IsDivisionStream tells which role this instance has.
        /// </summary>
        ICameraStream StreamMain { get; set; }
        ICameraStream StreamDivision { get; set; }
        bool IsDivisionStream { get; }
        bool HasDivisionStream { get; }

        AspectRatio VideoAspectRatio { get; set; }

        /// <summary>
        /// The buffer the stream's data items pass through.
        /// </summary>
        DataItemBuffer DataBuffer { get; }
    }
}

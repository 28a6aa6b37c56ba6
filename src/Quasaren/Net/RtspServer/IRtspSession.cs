using Quasaren.Common.Interfaces;

namespace Quasaren.Net.RtspServer
{
    /// <summary>
    /// Сессия RTSP-сервера, как ее показывает список сессий: состояние потока и счетчики отправки
    /// </summary>
    public interface IRtspSession : IServerSession
    {
        /// <summary>
        /// Поток на паузе (PAUSE или еще не было PLAY)
        /// </summary>
        bool IsAVPused { get; }
        /// <summary>
        /// Число отправленных RTP-пакетов
        /// </summary>
        long PacketSent { get; }
        /// <summary>
        /// Отправленные кадры по дорожкам
        /// </summary>
        string FramesSentInfo { get; }
        /// <summary>
        /// Свободное место буфера каждой дорожки для этой сессии, в процентах
        /// </summary>
        string BuffersInfo { get; }
    }
}

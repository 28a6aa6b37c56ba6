using System;
using Quasaren.Common.Base.Net;

namespace Quasaren.Net.RtspServer.Configure
{
    /// <summary>
    /// Конфиг RtspServer-а: порт и автозапуск (ServerConfigure, порт 554) и размер буфера RTP-пакетов
    /// каждой видеодорожки
    /// </summary>
    [Serializable]
    public class RtspServerConfigure : ServerConfigure
    {
        /// <summary>
        /// Размер буфера RTP-пакетов дорожки (по умолчанию как у RtpMediaTrack - 30)
        /// </summary>
        public int RtpBufferLength { get; set; } = 30;
    }
}

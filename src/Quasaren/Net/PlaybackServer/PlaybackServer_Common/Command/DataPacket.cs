/*
 * Declares a packet type with a private timestamp and byte buffer, and a constructor that accepts
 * both.
 */
using System;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command
{
    public class DataPacket
    {
        #region Поля

        private DateTime stamp;

        private byte[] data;
        #endregion

        #region Конструктор
        public DataPacket(byte[] _data, DateTime _stamp)
        {
        }
        #endregion
    }
}

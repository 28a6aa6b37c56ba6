using System;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices
{
    /// <summary>
    /// Buffers incoming POS lines; header lines and data lines are added through separate calls.
    /// </summary>
    public interface IPos
    {
        /// <summary>
        /// PosBuffer object list for buffering the incoming pos data in form of
        /// <see href="PosListView">
        /// </summary>
        List<PosListView> PosBuffer { get;}
        /// <summary>
        /// Header lines are kept apart from ordinary POS lines.
        /// </summary>
        void AddHeaderLine(PosListView newLine);
        void AddPosLine(PosListView newLine);
        DateTime TimestampPosBuffer { get; }

        /// <summary>
        /// Refreshes the buffer, and with it TimestampPosBuffer.
        /// </summary>
        void UpdatePosBuffer();
    }
}

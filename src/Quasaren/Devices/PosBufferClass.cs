using System;
using System.Collections.Generic;
using Quasaren.Common;

namespace Quasaren.Devices;
using Root = global::Quasaren.Common.Root;

/// <summary>
/// POS text lines shown over a channel's picture. The buffer keeps at most the POS engine's line
/// count and drops the oldest line; header lines stay at the top and are not scrolled away.
/// </summary>
public class PosBufferClass
{
    private readonly List<PosListView> _posBuffer = new List<PosListView>();
    private int _headerCount;
    private DateTime _timestampPosBuffer = DateTime.Now;

    public List<PosListView> PosBuffer => _posBuffer;

    public DateTime TimestampPosBuffer => _timestampPosBuffer;

    public void UpdatePosBuffer()
    {
        _timestampPosBuffer = DateTime.Now;
    }

    public void AddPosLine(PosListView newLine)
    {
        if (newLine == null) return;
        lock (_posBuffer)
        {
            int lines = Root.PosssEngine?.GetLineCount() ?? 1;
            while (_posBuffer.Count > _headerCount && _posBuffer.Count >= lines)
                _posBuffer.RemoveAt(_headerCount);
            _posBuffer.Add(newLine);
            UpdatePosBuffer();
        }
    }

    /// <summary>
    /// A new header line replaces the one before it.
    /// </summary>
    public void AddHeaderLine(PosListView newLine)
    {
        if (newLine == null) return;
        lock (_posBuffer)
        {
            if (_headerCount > 0)
                _posBuffer[0] = newLine;
            else
            {
                _posBuffer.Insert(0, newLine);
                _headerCount = 1;
            }
            UpdatePosBuffer();
        }
    }
}

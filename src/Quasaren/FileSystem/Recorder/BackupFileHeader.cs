/*
 * Links a backup file to its neighbours in a chain through previous, current and next indexes. All
 * three are -1 unless they are passed to the three-argument constructor or set later.
 */
#region Using

using System;
using Quasaren.Common;
using Quasaren.Common.Base.Time;

#endregion

namespace Quasaren.FileSystem.Recorder;

[Serializable]
public class BackUpFileHeader
{
    private int nextIndex = -1;
    private int currentIndex = -1;
    private int prevIndex = -1;

    public BackUpFileHeader(int prev, int curr, int next)
    {
        prevIndex = prev;
        currentIndex = curr;
        nextIndex = next;
    }

    public BackUpFileHeader()
    {
    }

    public int NextIndex
    {
        get => nextIndex;
        set => nextIndex = value;
    }

    public int CurrentIndex
    {
        get => currentIndex;
        set => currentIndex = value;
    }

    public int PrevIndex
    {
        get => prevIndex;
        set => prevIndex = value;
    }
}

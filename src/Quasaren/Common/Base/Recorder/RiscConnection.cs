/*
 * Holds the previous, current and next file indexes and an IsRisc flag. Each index starts at -1
 * until it is set.
 */
using System;

namespace Quasaren.Common.Base.Recorder
{
    [Serializable]
    public class RiscConnection
    {
        private int prevFileIndex = -1;
        int curFileIndex = -1;
        int nextFileIndex = -1;
        private bool isRisc;
        public int PrevFileIndex { get => prevFileIndex; set => prevFileIndex = value; }
        public int CurFileIndex { get => curFileIndex; set => curFileIndex = value; }
        public int NextFileIndex { get => nextFileIndex; set => nextFileIndex = value; }
        public bool IsRisc { get => isRisc; set => isRisc = value; }
    }
}

using System;

namespace Quasaren.Common
{
    /// <summary>
    /// One alarm sound a camera offers: the id the camera knows it by and the title shown in the
    /// device settings. Two instances are equal when their ids are.
    /// </summary>
    [Serializable]
    public class AudioAlarm
    {
        public string Id { get; set; }
        public string Title { get; set; }

        public override bool Equals(object obj) => obj is AudioAlarm other && other.Id == Id;

        public override int GetHashCode() => Id?.GetHashCode() ?? 0;
    }
}

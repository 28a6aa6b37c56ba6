/*
 * Adds a movement direction to the inherited enter, exit and inside counters. The direction
 * carries ParamInput, so ParamInput.GetParamsProperties lists it alongside the inherited counter
 * properties, and ToString inserts it after the type.
 */
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.VssCommon.VideoEvents.Data;
using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Data
{
    [Serializable]
    public class AreaObjectCounters : RegionStatistics
    {
        public AreaObjectCounters() : base() { }
        public AreaObjectCounters(ObjectType type) : base(type) { }

        [ParamInput("text_VcaMoveDirection")]
        public MoveDirection Direction { get; set; }
        public override string ToString()=>$"{Type} Move: {Direction} Enter={EnterCount}, Exit={ExitCount}, Inside={InsideCount}";
    }

}

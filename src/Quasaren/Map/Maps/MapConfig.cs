using System;
using Quasaren.Map.Maps.Elements;

namespace Quasaren.Map.Maps
{
    /// <summary>
    /// What a map file holds: the element tree, from its top level down.
    /// </summary>
    [Serializable]
    public class MapConfig
    {
        public BaseElements Levels { get; set; }
    }
}

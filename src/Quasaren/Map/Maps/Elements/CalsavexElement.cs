/*
 * Serializable map element type whose copy constructor defers entirely to BaseElements.
 */
using System;

namespace Quasaren.Map.Maps.Elements
{
    [Serializable]
    public class CalsavexElement : BaseElements
    {
        public CalsavexElement()
        { }

        public CalsavexElement(CalsavexElement old) : base(old)
        { }
    }
}

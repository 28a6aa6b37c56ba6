/*
 * A serializable map element with nothing beyond BaseElements, added to buildings via AddFlor.
 */
using System;
using Quasaren.Map.Maps.Elements;

namespace Quasaren.Map.Maps.Common
{
    [Serializable]
    public class Flor : BaseElements
    {

        public Flor()
        {

        }
    }
}

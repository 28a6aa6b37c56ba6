/*
 * A serializable list of motion regions with no members of its own.
 */
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Base.Motion
{
    [Serializable]
    public class MotionRegionContainer : List<MotionRegion>
    {
       
    }
}

/*
 * Declares an empty internal class with no members or behaviour.
 */
using Quasaren.Vss.Enums;

namespace Quasaren.Common.Base.LogSystem
{
    class EventPackage
    {
       
    }
}

/*
 * Declares the callback signature that hands one map element to listeners.
 */
using Quasaren.Map.Maps.Elements;

namespace Quasaren.Map.Maps.Common
{
    public class Delegates
    {
        public delegate void DelegateNewElement(BaseElements element);
    }
}

using Quasaren.Map.Maps.Elements;
using Quasaren.Map.Maps.Webs;

namespace Quasaren.Map.Maps.Common
{
    public class Delegates
    {
        /// <summary>
        /// Signature of the event raised when the viewer moves to a new element.
        /// </summary>
        public delegate void DelegateNewElement(BaseElements element);
    }
}

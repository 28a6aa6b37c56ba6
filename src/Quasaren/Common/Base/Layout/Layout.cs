/*
 * Declares an internal class that has only an empty constructor and holds no state.
 */
namespace Quasaren.Common.Base.Layout
{
    class Layout
    {
        public Layout()
        {
        }
    }

}

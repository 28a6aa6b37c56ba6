/*
 * Holds a single DefaultStates value for one schedule element.
 */
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.Schedule
{
    public class ScheduleElement
    {
        private DefaultStates elementState;

        public DefaultStates ElementState
        {
            get
            {
                return elementState;
            }
            set
            {
                elementState = value;
            }
        }
    }
}

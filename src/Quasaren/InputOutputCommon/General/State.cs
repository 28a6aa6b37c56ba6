/*
 * Tracks a bool's current and previous value. Before the first set, WasChanged is false; each set
 * moves current into last. Example: setting a fresh State to true gives last false, current true
 * and WasChanged true.
 */
namespace Quasaren.InputOutputCommon.General
{
    public class State
    {
        bool current = false;
        internal bool Current
        {
            get
            {
                return current;
            }
            set
            {
                last = current;
                current = value;
                StartFlag = false;
            }
        }

        bool last = false; //last->current->last
        public bool? Last
        {
            get
            {
                return last;
            }
        }

        bool StartFlag = true;

        public bool WasChanged
        {
            get
            {
                if (StartFlag)
                    return false;
                else
                    return (Current != Last);
            }
        }
    }
}

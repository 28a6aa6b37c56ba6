/*
 * Carries the integer slider value that AdjustCtrl passes with its ValueChange and ValueChanged
 * events.
 */
using System;

namespace Quasaren.Common.CtrlsProperty
{
    public class AdjustCtrlEventArgs : EventArgs
    {
        private int value = 0;
        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public AdjustCtrlEventArgs(int val)
        {
            value = val;
        }
        
    }
}

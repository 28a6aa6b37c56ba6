/*
 * Event data carrying one value of any type, set through the constructor and read-only to other
 * code.
 */
using System;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI
{
    public class MessageArgument<T>: EventArgs
    {
        public T Message
        {
            get;
            private set;
        }

        public MessageArgument(T message)
        {   
            Message = message;
        }
    }
}

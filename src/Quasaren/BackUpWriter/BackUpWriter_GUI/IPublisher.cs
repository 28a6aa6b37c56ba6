/*
 * Declares a FileSelect event whose argument carries a typed message.
 */
using System;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI
{
    public interface IPublisher<T>
    {
        event EventHandler<MessageArgument<T>> FileSelect;
    }
}

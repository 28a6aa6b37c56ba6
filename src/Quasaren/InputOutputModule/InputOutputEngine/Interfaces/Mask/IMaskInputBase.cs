/*
 * Root mask-input contract: an input reference, a read stamp and an enabled flag, with IsOn
 * returning an InputOutputState such as NotConnected rather than a bool.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System;
    using System.Xml.Serialization;

    public interface IMaskInputBase
        : IMaskInputOutputBase
    {
        IInputBaseElement RefElement { get; set; }

        DateTime LastReadStamp { get; set; }

        bool Enabled { get; set; }

        InputOutputState IsOn();
    }
}

/*
 * Serialisable pair of a Command and an arbitrary object value, both plain read-write properties
 * left at their defaults by the constructor.
 */
#region Using

using System;
using Quasaren.Common.Interfaces;

#endregion

namespace Quasaren.FileSystem.Recorder;

[Serializable]
public class Message
{
    #region Fields

    private Command cmd;
    private object value;

    #endregion

    #region Properties

    public Command Cmd
    {
        get => cmd;
        set => cmd = value;
    }

    public object Value
    {
        get => value;
        set => this.value = value;
    }

    #endregion

    public Message()
    {
    }
}

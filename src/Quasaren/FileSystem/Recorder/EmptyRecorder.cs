/*
 * Recorder with no owner by default whose OpenInit ignores the given command and runs the base
 * initialisation with null instead.
 */
#region Using

using System;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Enums;

#endregion

namespace Quasaren.FileSystem.Recorder;

[Serializable]
public class EmptyRecorder : Recorder
{
    public EmptyRecorder()
        : this(null)
    {
    }

    public EmptyRecorder(QuasarenObject owner)
        : base(owner)
    {
    }

    public override string OpenInit(ICmd cmd)
    {
        return base.OpenInit(null);
    }
}

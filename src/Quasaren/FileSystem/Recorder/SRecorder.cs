/*
 * Serializable subclass of Recorder whose constructors only pass an owner, possibly null, to the
 * base.
 */
using Quasaren.Common.Base;
using System;

namespace Quasaren.FileSystem.Recorder
{
    [Serializable]
    public class SRecorder : Recorder
    {
        #region ctor
        public SRecorder(QuasarenObject owner)
            : base(owner)
        {

        }
        public SRecorder() :this(null)
        {

        }
        #endregion
    }
}

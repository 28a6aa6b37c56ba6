using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.DataStream
{
    public class DataEventSplitter : DataSplitter
    {
        #region Public methods

        /// <summary>
        /// Only event-stream frames are passed on; anything else gets InvalidVariable.
        /// </summary>
        public override ReturnCode AddData(DataFrame df)
        {
            ReturnCode ret = ReturnCode.InvalidVariable;
            if(df.head.StreamType == StreamType.Events)
            {
                ret = base.AddData(df);
            }
            return ret;
        }

        #endregion
    }
}

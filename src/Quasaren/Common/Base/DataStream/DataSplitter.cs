/*
 * Passes each frame given to AddData straight to NewDataFrameReady subscribers, wrapped in event
 * args, and reports noOperation; AddData is virtual, so subclasses can replace this pass-through.
 */
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.DataStream
{

  public class DataSplitter
  {

    public event DataFlowEventHandler NewDataFrameReady;

    protected void OnNewDataFrameReady(DataFlowEventArgs e)
    {
      if (NewDataFrameReady != null) {
        NewDataFrameReady(this, e);
      }
    }

    public virtual ReturnCode AddData(DataFrame df)
    {
      OnNewDataFrameReady(new DataFlowEventArgs(df));

      return ReturnCode.noOperation;
    }
  }
}

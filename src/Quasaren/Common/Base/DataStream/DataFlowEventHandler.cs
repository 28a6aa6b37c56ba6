namespace Quasaren.Common.Base.DataStream
{
    /// <summary>
    /// Method that handles an event data flow and has a parameter with an data flow event arguments (<see cref="DataFlowEventArgs"/>).
    /// </summary>
    public delegate void DataFlowEventHandler(object sender, DataFlowEventArgs e);
}

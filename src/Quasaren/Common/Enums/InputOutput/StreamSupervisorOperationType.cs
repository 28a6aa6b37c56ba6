namespace Quasaren.Common.Enums.InputOutput
{
    /// <summary>
    /// What a stream supervisor condition waits for. The supervisor reports AllStreamsRuning or
    /// NotAllStreamsRunning, which are the AllRecover and Lost that the user picks.
    /// </summary>
    public enum StreamSupervisorOperationType
    {
        Lost,
        AllRecover,

        NotAllStreamsRunning = Lost,
        AllStreamsRuning = AllRecover,
    }
}

namespace Quasaren.Common.Interfaces
{
    /// <summary>
    /// A server session that exports recorded video; servers leave such sessions out of the
    /// connection limit and out of the sessions they drop when it is exceeded.
    /// </summary>
    public interface IVideoExportSession : IServerSession
    {
    }
}

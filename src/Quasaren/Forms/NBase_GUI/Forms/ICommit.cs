namespace Quasaren.Forms.NBase_GUI.Forms
{
    /// <summary>
    /// Work that NMessageBox runs once when the box closes (ShowAndAddCommitAfterClose).
    /// </summary>
    public interface ICommit
    {
        void AddCommitEvent();
    }
}

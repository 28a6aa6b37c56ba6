/*
 * Extends ISave with a change check, reset, a tree node and a text summary of changes.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IClose: ISave
    {
        bool IsChanged();
        bool Reset();
        System.Windows.Forms.TreeNode Node { get; set; }

        string GetInfoChange();
    }
}

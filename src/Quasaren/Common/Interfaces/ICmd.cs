/*
 * Takes text lines with a WarningsCode, OK by default, and a progress value.
 */
namespace Quasaren.Common.Interfaces
{
    public interface ICmd
    {
        void AddText(string Text, WarningsCode code = WarningsCode.OK, object Parent = null);

        int Progress { get; set; }
    }
}

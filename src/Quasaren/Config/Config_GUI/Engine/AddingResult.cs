/*
 * Outcomes of an adding operation, where zero means success.
 */
namespace Quasaren.Config.Config_GUI.Engine
{
    public enum AddingResult
    {
        ok = 0,
        unsupported,
        unknown,
        notResponding
    }
}

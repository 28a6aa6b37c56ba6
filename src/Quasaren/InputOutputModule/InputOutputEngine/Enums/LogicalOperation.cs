/*
 * AND or OR, selected by blocks, signals, actions and element lists.
 */
namespace Quasaren.InputOutputModule.InputOutputEngine.Enums
{
    public enum LogicalOperation
    {
        AND,
        OR
    }
}

/*
 * Column positions within tree node rows: block nodes have id, name and checkbox, and IO nodes add
 * state and description.
 */
namespace Quasaren.InputOutputModule.InputOutput_GUI.Enums
{
    public enum EIOBlockNodeIndex
    {
        IndexId=0,
        IndexName,
        IndexCheckBox

    };

    public enum IONodeIndex
    {
        IndexId=0,
        IndexName,
        IndexCheckBox,
        IndexState,
        IndexDescriprion
    };      
}

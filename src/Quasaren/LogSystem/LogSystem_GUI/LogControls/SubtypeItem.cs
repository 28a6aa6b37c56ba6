/*
 * Pairs an integer value with an optional display name for showing in lists.
 */
using Quasaren.Common.Static;

namespace Quasaren.LogSystem.LogSystem_GUI.LogControls;

internal class SubtypeItem
{
    public SubtypeItem(int item, string name)
    {
        Value = item;
        Name = name;
    }

    public string Name { get; }
    public int Value { get; }
    public SubtypeItem Self => this;

    public override string ToString()
    {
        // A null name falls back to the unknown label plus the value, e.g. Value 3 shows "(3)".
        return Name ?? $"{StaticTexts.text_unknown} ({Value})";
    }
}

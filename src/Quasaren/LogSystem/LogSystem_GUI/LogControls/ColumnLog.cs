using System.Collections.Generic;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.LogSystem.LogSystem_GUI.LogControls;

/// <summary>
/// The column layout of a log list as saved to its column order file: one item per column name.
/// </summary>
public class ColumnLogConfig
{
    public List<ColumnLog> Items { get; set; }
}

/// <summary>
/// One column of a log list: its name and its width, visibility and display index.
/// </summary>
public class ColumnLog
{
    public string Name { get; set; }

    public ColumnInfo Column { get; set; }
}

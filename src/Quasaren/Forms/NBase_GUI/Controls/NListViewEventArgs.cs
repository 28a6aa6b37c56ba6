namespace Quasaren.Forms.NBase_GUI.Controls {
    /// <summary>
    /// Handlers of NListView.BeginDrawSubItem; they may change the TextColor of the args.
    /// </summary>
    public delegate void DrawNListViewSubItemEventHandler(object sender, DrawNListSubViewItemEventArgs e);

    /// <summary>
    /// Handlers of NListView.BeginDrawItem; they may change the BackColor of the args.
    /// </summary>
    public delegate void DrawNListViewItemEventHandler(object sender, DrawNListViewItemEventArgs e);
}

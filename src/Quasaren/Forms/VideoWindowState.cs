namespace Quasaren.Forms
{
	/// <summary>
	/// Состояния отображения формы просмотра видеоизображения.
	/// </summary>
	public enum VideoWindowState
	{
		ShowLive,
		ShowPlayback,
		ShowRemotePlayback,
		/// <summary>
		/// Placed last so the existing states keep their numeric values.
		/// </summary>
		NullState
	}
}

namespace Quasaren.Forms
{
	/// <summary>
	/// Типы всплывающего окна.
	/// </summary>
	public enum FormPopupType : short
	{
		/// <summary>
		/// Сообщение - только текст.
		/// </summary>
		Message = 0,
		/// <summary>
		/// Сообщение - изображение и текст.
		/// </summary>
		Image = 1,
		/// <summary>
		/// Сообщение - видео и текст.
		/// </summary>
		Video = 2,
	}
}

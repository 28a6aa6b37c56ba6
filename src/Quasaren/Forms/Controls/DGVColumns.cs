namespace Quasaren.Forms.Controls
{
	/// <summary>
	/// Содержит инструкции для доступа к колонкам "DeviceList".
	/// </summary>
	public static class DGVColumns
	{
		/// <summary>
		/// Колонка с иконками состояния устройства.
		/// </summary>
		public const string DeviceState = "colState";

		/// <summary>
		/// Колонка с описанием устройств.
		/// </summary>
		public const string DeviceDescription = "colDescription";
		
		/// <summary>
		/// Колонка с названием устройств.
		/// </summary>
		public const string DeviceName = "colName";

		/// <summary>
		/// Колонка с количеством клиентов отображающих устройство.
		/// </summary>
		public const string DeviceClients = "colClients";

		/// <summary>
		/// Колонка с идентификатором устройства.
		/// </summary>
		public const string DeviceIndex = "colIndex";

		/// <summary>
		/// Колонка с приоритетом записи в журнале.
		/// </summary>
		public static int LogPriority;
		
		/// <summary>
		/// Колонка с описанием источника записи в журнале.
		/// </summary>
		public static int LogSource;
		
		/// <summary>
		/// Колонка с сообщением записи в журнале.
		/// </summary>
		public static int LogValue;
		
		/// <summary>
		/// Колонка с описанием события записи в журнале.
		/// </summary>
		public static int LogDescription;
		
		/// <summary>
		/// Колонка с датой создания записи в журнале.
		/// </summary>
		public static int LogDate;

		/// <summary>
		/// Колонка с названием групп возможностей.
		/// </summary>
		public static int GrantState;

		/// <summary>
		/// Колонка с описанием возможностей.
		/// </summary>
		public static int GrantDescription;

		/// <summary>
		/// Колонка с названием возможностей.
		/// </summary>
		public static int GrantName;
		
		/// <summary>
		/// Колонка с описанием групп возможностей.
		/// </summary>
		public static int GrantsDescription;
		
		/// <summary>
		/// Колонка с именем групп возможностей.
		/// </summary>
		public static int GrantsName;
	}
}

using System.Collections.Generic;

using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Forms.Controls
{
	/// <summary>
	/// Интерфейс представления сервера в клиенте
	/// </summary>
	public interface IServerInClient
	{
		/// <summary>
		/// Название сервера
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Список камер
		/// </summary>
		List<IDeviceIP> Devices { get; }
	}
}

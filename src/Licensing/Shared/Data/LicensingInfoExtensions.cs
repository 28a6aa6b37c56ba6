using System.Linq;

namespace Licensing.Shared.Data
{
	/// <summary>
	/// Licensing info extensions that operates on <see cref="LicensingInfo"/> class object.
	/// </summary>
	public static class LicensingInfoExtensions
	{
		/// <summary>
		/// Checks whether <paramref name="licensingInfo"/> has an valid license.
		///
		/// For WorkTime the components should also be active.
		/// </summary>
		/// <param name="licensingInfo">Licensing info.</param>
		/// <returns></returns>
		public static bool IsWorkTimeSystemAvailable(this LicensingInfo licensingInfo)
		{
			// Components that are not active are ignored even when their time-tracking flag is
			// set.
			var availableComponents = licensingInfo.LicenseComponents
				.Where(c => c.IsActive);

			// One active component with time tracking switched on is enough; an empty component
			// list gives false.
			var hasTna = availableComponents.Any(c => c.IsTnaOn);

			return hasTna;
		}

		/// <summary>
		/// Returns sum of all configured users for wortime component from all active components.
		/// </summary>
		/// <param name="licensingInfo"></param>
		/// <returns></returns>
		public static int GetTotalWorkTimeUsers(this LicensingInfo licensingInfo)
		{
			// Only active components contribute users, so an expired part stops adding to the
			// total.
			var availableComponents = licensingInfo.LicenseComponents
				.Where(c => c.IsActive);

			// Users from several active parts add up, for example 10 and 25 give 35; no components
			// gives 0.
			var totalUsers = availableComponents.Sum(c => c.TnaUsers);

			return totalUsers;
		}
	}
}

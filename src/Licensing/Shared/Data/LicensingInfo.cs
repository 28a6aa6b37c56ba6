using System.Collections.Generic;
using System.Linq;
using Licensing.External.Interfaces;

namespace Licensing.Shared.Data
{
	/// <summary>
	/// Data structure that contains licensing and installation information.
	/// </summary>
	[System.Serializable]
	[System.Obsolete]
	public record LicensingInfo : ILicensingInfoCommon<LicenseComponentInfo>
	{
		/// <summary>
		/// Represents empty licensing information without any license components.
		/// </summary>
		public static readonly LicensingInfo Empty = new()
		{
			LicenseComponents = Enumerable.Empty<LicenseComponentInfo>()
		};
		/// <summary>
		/// Unlike the other members, registration can still be changed after construction, so one
		/// instance can move from unregistered to registered.
		/// </summary>
		private bool _isRegistered;
		/// <inheritdoc />
		public bool IsRegistered
		{
			// The shared Empty instance is mutable through this setter, so setting it changes
			// Empty for every caller.
			get { return _isRegistered; }
			set { _isRegistered = value; }
		}

		/// <summary>
		/// Gets or sets the software license components.
		/// </summary>
		public IEnumerable<LicenseComponentInfo> LicenseComponents { get; init; }

		/// <inheritdoc />
		public InstallerData InstallerData { get; init; }

		/// <inheritdoc />
		public ObjectUserData ObjectUserData { get; init; }

		/// <inheritdoc />
		public bool IsOfflineOperationAwaiting { get; init; }
	}

	/// <summary>
	/// Data structure that contains licensing and installation information, similar to <see cref="LicensingInfo"/>.
	/// </summary>
	/// <typeparam name="TILicenseType">Generic type defining the License component which implements <see cref="ILicenseComponentInfoBase"/>,
	/// usually there will be only 2 generic types available to use: <see cref="ILicenseComponentInfo"/> or <see cref="ILicenseComponent"/>.</typeparam>
	[System.Serializable]
	public record LicensingInfo<TILicenseType> : ILicensingInfoCommon<TILicenseType>
	{
	    /// <summary>
	    /// Backing field for the only settable member; the generic Empty instance is shared per
	    /// type argument and can be changed through it too.
	    /// </summary>
	    private bool _isRegistered;

	    /// <summary>
	    /// Represents empty licensing information without any license components.
	    /// </summary>
	    public static readonly LicensingInfo<TILicenseType> Empty = new()
	    {
		    LicenseComponents = Enumerable.Empty<TILicenseType>()
	    };

	    /// <inheritdoc />
	    public bool IsRegistered
	    {
	        // Same behaviour as the non-generic record, so both types stay interchangeable through
	        // the common interface.
	        get => _isRegistered;
		    set => _isRegistered = value;
	    }

	    /// <inheritdoc />
	    public IEnumerable<TILicenseType> LicenseComponents { get; init; }

	    /// <inheritdoc />
	    public InstallerData InstallerData { get; init; }

	    /// <inheritdoc />
	    public ObjectUserData ObjectUserData { get; init; }

	    /// <inheritdoc />
	    public bool IsOfflineOperationAwaiting { get; init; }
	}
}

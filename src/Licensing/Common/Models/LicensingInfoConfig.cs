/*
 * Holds a hardware ID and the licensing info for one license type. The hardware ID is read from
 * the provider once, at construction, and can later be overwritten through HardwareId. SetLicenses
 * replaces the licensing info and returns the same instance, so calls can be chained.
 */
using System;
using Licensing.Common.Interfaces;
using Licensing.External.Interfaces.Data;
using Seldelor.Utilities;
using Seldelor.Utilities.Interfaces;
using System.Collections.Concurrent;

namespace Licensing.Common.Models
{
    [Serializable]
    public class LicensingInfoConfig<T> : ILicensingInfoConfig<T>
    {
        private readonly IHardwareIdProvider _hardwareIdProvider;
        private string _hardwareId;

        /// <summary>
        /// A null provider does not cause an error here; the hardware ID starts empty and can be
        /// assigned later.
        /// </summary>
        public LicensingInfoConfig(IHardwareIdProvider hardwareIdProvider)
        {
            _hardwareIdProvider = hardwareIdProvider;

            if (_hardwareIdProvider is null)
            {
                _hardwareId = "";
            }
            else
            {
                _hardwareId = _hardwareIdProvider.GetHardwareId();
            }
        }

        public LicensingInfoConfig()
        {
            if (_hardwareIdProvider is null)
            {
                _hardwareId = "";
            }
            else
            {
                _hardwareIdProvider.GetHardwareId();
            }
        }

        public string HardwareId
        {
            get
            {
                return _hardwareId;
            }

            set
            {
                _hardwareId = value;
            }
        }

        public ILicensingInfo<T> LicensingInfo { get; set; }

        /// <summary>
        /// Null input is ignored, so the existing LicensingInfo is kept; either way this same
        /// instance is returned.
        /// </summary>
        public ILicensingInfoConfig<T> SetLicenses(ILicensingInfo<T> licensesInfo)
        {
            if (licensesInfo is null)
            {
                return this;
            }

            LicensingInfo = licensesInfo;

            return this;
        }
    }
}

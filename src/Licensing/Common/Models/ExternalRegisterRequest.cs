/*
 * Registration request record carrying installer data, object user data and a hardware ID, set
 * only at initialization and compared by value.
 */
using System.Diagnostics.CodeAnalysis;
using Seldelor.Utilities.Interfaces;
using Licensing.External.Interfaces.Data;
using Licensing.External.Interfaces.Registration;

namespace Licensing.Common.Models
{
    public record ExternalRegisterRequest : IRegisterRequest
    {
        public IInstallerData InstallerData { get; init; }

        public IObjectUserData ObjectUserData { get; init; }

        public string HardwareId { get; init; }
    }
}

using Microsoft.Extensions.DependencyInjection;

namespace Seldelor.Utilities.Configurators
{
    /// <summary>
    /// A module's registration of its services in the dependency container.
    /// </summary>
    public interface IDependencyConfigurator
    {
        void Configure(IServiceCollection services);
    }
}

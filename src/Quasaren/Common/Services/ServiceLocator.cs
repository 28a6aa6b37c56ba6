using System;
using Microsoft.Extensions.DependencyInjection;
using Quasaren.Common.Interfaces.ServiceLocator;

namespace Quasaren.Common.Services
{
    /// <summary>
    /// Resolves the program's services (web server, web sessions, certificate provider, integrity
    /// checks...) from the container the configurators (IDependencyConfigurator) filled.
    /// </summary>
    public class ServiceLocator : IServiceLocator
    {
        private readonly IServiceProvider _provider;

        public ServiceLocator(IServiceProvider provider)
        {
            _provider = provider;
        }

        /// <summary>
        /// The registered service of type T; throws InvalidOperationException when none is
        /// registered.
        /// </summary>
        public T GetService<T>()
        {
            return _provider.GetRequiredService<T>();
        }
    }
}

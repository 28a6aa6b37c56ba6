/*
 * Resolves a service of type T through a single generic GetService.
 */
namespace Quasaren.Common.Interfaces.ServiceLocator
{
    public interface IServiceLocator
    {
        T GetService<T>();
    }
}

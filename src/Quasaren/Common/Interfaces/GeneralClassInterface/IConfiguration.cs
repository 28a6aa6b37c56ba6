/*
 * Generic settings contract: Copy returns T, while comparison, loading and saving return bool.
 */
namespace Quasaren.Common.Interfaces.GeneralClassInterface
{
    public interface IConfiguration<T>
    {
        T Copy();
        bool DifferentContent(T IQuasarenServerSettings);
        bool LoadConfigure();
        bool SaveConfigure();
    }
}

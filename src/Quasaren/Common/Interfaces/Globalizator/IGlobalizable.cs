/*
 * Declares a single parameterless Initialize method and nothing else.
 */
namespace Quasaren.Common.Interfaces.Globalizator
{
    public interface IGlobalizable
    {
        void Initialize();
    }
}

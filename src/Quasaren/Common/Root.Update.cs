using Quasaren.Common.Interfaces.Update;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Silnik aktualizacji programu.</summary>
        public static IUpdate_Engine Update_EngineObject { get; set; }
    }
}

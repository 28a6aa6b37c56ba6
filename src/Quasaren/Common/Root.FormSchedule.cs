namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Otwarte okno harmonogramu.</summary>
        public static global::Quasaren.TorteDor.Forms.FormSchedule FormSchedule { get; set; }
    }
}

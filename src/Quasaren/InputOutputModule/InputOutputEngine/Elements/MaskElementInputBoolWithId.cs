/*
 * Adds an integer Id, defaulting to -1, so that configs are applied by matching Id.
 */
namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [System.Serializable]
    public abstract class MaskElementInputBoolWithId : MaskElementInputBool
    {
        private int id = -1;

        #region constructors
        public MaskElementInputBoolWithId() : base() { }
        #endregion

        #region Get Set
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        #endregion

        /// <summary>
        /// Copies Enabled only from a config with the same Id; otherwise it returns false and
        /// leaves this mask unchanged.
        /// </summary>
        protected override bool OnApplyConfig(MaskElementInputBool config)
        {
            if (config is MaskElementInputBoolWithId m)
                if (m.Id == this.Id)
                {
                    Enabled = m.Enabled;
                    return true;
                }
            return false;
        }
    }
}

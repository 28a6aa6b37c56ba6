/*
 * Holds a CommandRecorder value together with an untyped payload, both exposed as plain read/write
 * properties on a serializable class.
 */
namespace Quasaren.FileSystem.Recorder
{
    //---------------------------------------------------------
    [System.Serializable]
    public class RecorderObject
    {
        #region private
        CommandRecorder command;
        /// <summary>
        /// The payload starts null and is typed as object, so readers must cast it to whatever type
        /// they expect for the command.
        /// </summary>
        System.Object obj = null;
        #endregion
        //-----------------------------------------------------
        #region ctor
        /// <summary>
        /// Создает новый класс RecorderObject.
        /// </summary>
        public RecorderObject() : base()
        { }
        #endregion
        //-----------------------------------------------------
        #region properties
        public CommandRecorder Command
        {
            get => command;
            set => command = value;
        }
        public object Obj
        {
            get => obj;
            set => obj = value;
        }
        #endregion
    }

    //---------------------------------------------------------
}

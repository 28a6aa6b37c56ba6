/*
 * Records a scenario commit as a high-priority application-trace log entry tagged with the current
 * login, using one shared, lazily created instance.
 */
using Quasaren.Common.Enums.LogSystem;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Vss.Enums;

namespace Quasaren.OutputManagement.AlvoLor
{
    public class Commiter : ICommit
    {
        static Commiter singleton;
        public static Commiter Instance
        {
            get
            {
                // The first read creates the instance, and later reads return that same object.
                if (singleton == null)
                {
                    singleton = new Commiter();
                }
                return singleton;
            }
        }


        public void AddCommitEvent()
        {
            // The fixed commit text is logged for whoever is logged in when this method is called.
            LogSystemObject.AddLogApplication(StaticTexts.text_scenarioCommited, Priority.High, LogType.Application_Trace, BaseQuasarenRoot.CurrentLogin, null);
        }
    }
}

/*
 * Tree node bound to a DBViewSettings object. DbViewSettings and BaseObject share one field, and a
 * BaseObject value of another type is stored as null. The caption comes from the SetTexts
 * override.
 */
using Quasaren.Common.Base.LogSystem;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class LogsSettingsNode : BaseNode
    {
        DBViewSettings dbViewSettings = null;
        protected override void SetTexts()
        {
            Text = text_logsSettings;
        }
        public DBViewSettings DbViewSettings
        {
            get { return dbViewSettings; }
            set { dbViewSettings = value; }
        }
        public override object BaseObject
        {
            get { return dbViewSettings; }
            set { dbViewSettings = value as DBViewSettings; }
        }
        string text_logsSettings = "Logs settings";
        public LogsSettingsNode()
        {

        }
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using Xunit;

namespace Quasaren.Tests.InputOutput
{
    // The shutdown action's settings page (CtrlCfgQUASARENClose): the editor saves a page
    // only when it reports a change (CheckAndSave), so a new delay must count as one.
    public class ShutdownActionSettingsTests
    {
        class ShutdownAction : IOutputAction
        {
            public ActionConfig Config { get; set; } = new ActionConfig();
            public LogicalOperation LogOperation { get; set; }
            public bool SignalIsNegation { get; set; }
            public QUASARENEventOutput OutAction => QUASARENEventOutput.ShutdownQUASAREN;
            public int ID => 1;
            public string Desciption { get; set; }
            public void Action(ICollection<IMaskInputBase> fireInputs) { }
            public void Init() { }
            public void AddDescription() { }
        }

        [Fact]
        public void ANewDelayAloneIsAChangeAndIsSaved()
        {
            ShutdownAction action = new ShutdownAction();
            action.Config.ShutdownQUASAREN_IsInstantly = false;
            action.Config.ShutdownQUASAREN_delay_time = 10;
            using (CtrlCfgQUASARENClose page = new CtrlCfgQUASARENClose())
            {
                page.Init(action);
                Assert.False(page.IsChanged());

                ((NumericUpDown)page.Controls.Find("numericUpDownSecond", true)[0]).Value = 30;

                Assert.True(page.IsChanged());
                Assert.True(page.Save());
            }
            Assert.Equal(30, action.Config.ShutdownQUASAREN_delay_time);
        }
    }
}

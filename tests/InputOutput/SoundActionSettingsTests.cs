using System.Collections.Generic;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using Xunit;

namespace Quasaren.Tests.InputOutput
{
    // The sound action's settings page (CtrlSetAudio on the ControlPickAudio) shows the
    // action's buzzer or audio file and saves the choice back into the action's config, which the
    // engine plays (AlvoLor.PlayAudio(config.Buzzer, config.AudioPath)).
    public class SoundActionSettingsTests
    {
        // The scenario action as the settings page sees it: its config.
        class SoundAction : IOutputAction
        {
            public ActionConfig Config { get; set; } = new ActionConfig();
            public LogicalOperation LogOperation { get; set; }
            public bool SignalIsNegation { get; set; }
            public QUASARENEventOutput OutAction => QUASARENEventOutput.BEEP;
            public int ID => 1;
            public string Desciption { get; set; }
            public void Action(ICollection<IMaskInputBase> fireInputs) { }
            public void Init() { }
            public void AddDescription() { }
        }

        static void OpenAndSave(IOutputAction action)
        {
            using (CtrlSetAudio page = new CtrlSetAudio())
            {
                page.Init(action);
                Assert.False(page.IsChanged());
                Assert.True(page.Save());
            }
        }

        [Fact]
        public void TheBuzzerOrTheAudioFileOfTheActionIsKeptThroughItsSettingsPage()
        {
            SoundAction action = new SoundAction();
            action.Config.SetAudio(false, "alarm.wav");
            OpenAndSave(action);
            Assert.False(action.Config.Buzzer);
            Assert.Equal("alarm.wav", action.Config.AudioPath);

            action.Config.SetAudio(true, "");
            OpenAndSave(action);
            Assert.True(action.Config.Buzzer);
        }
    }
}

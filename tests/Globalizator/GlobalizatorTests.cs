using System.Windows.Forms;
using Quasaren.Common.Base.Translates;
using Quasaren.Common.Enums;
using Quasaren.Common.Static;
using Quasaren.Config.Config_GUI.Nodes;
using Xunit;
using G = Quasaren.Globalizator.Globalizator;

namespace Quasaren.Tests.Translation
{
    // Inside Quasaren.* the name Save binds to the namespace Quasaren.Save.
    using Save = Quasaren.Globalizator.Save;

    public class GlobalizatorTests : IDisposable
    {
        private readonly string _langDir = Paths.LangDirectory;
        private readonly string _selectFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        /// <summary>
        /// Chooses the language as the program's lang.txt does; writes its language file when text is given.
        /// </summary>
        private void Choose(string prefix, string languageFile = null)
        {
            if (languageFile != null)
            {
                Directory.CreateDirectory(_langDir);
                File.WriteAllText(Path.Combine(_langDir, prefix + ".lng"), languageFile);
            }
            File.WriteAllText(_selectFile, prefix + "\r\n");
            Save.FileSelectPath = _selectFile;
        }

        public void Dispose()
        {
            Choose("en");
            G.Run();
            StaticTexts.UpdataTranslation();
            File.Delete(_selectFile);
            foreach (var file in new[] { "xt.lng", "xe.lng" })
                File.Delete(Path.Combine(_langDir, file));
        }

        [Fact]
        public void ChosenLanguageTranslatesStaticTextsAndEnglishPutsThemBack()
        {
            Choose("xt", "[StaticTexts]\ntext_OK=Dobrze\n");

            Assert.True(G.Run());
            StaticTexts.UpdataTranslation();
            Assert.Equal("xt", Save.LangPrefix);
            Assert.Equal("Dobrze", StaticTexts.text_OK);
            Assert.Equal("Cancel", StaticTexts.text_Cancel);

            Choose("en");
            Assert.True(G.Run());
            StaticTexts.UpdataTranslation();
            Assert.Equal("OK", StaticTexts.text_OK);
        }

        [Fact]
        public void ConfigNodeShowsItsTranslatedLabel()
        {
            Choose("xt", "# node labels\n[LanguageNode]\ntext_LanguageConfig=Język\\nwybór\n");
            Assert.True(G.Run());

            Assert.Equal("Język\nwybór", new LanguageNode().Text);
        }

        [Fact]
        public void MissingLanguageFileFailsAndKeepsEnglish()
        {
            Choose("zz");

            Assert.False(G.Run());
            Assert.Equal("zz", G.CurrentLang);
            Assert.Equal("en", Save.LangPrefix);
        }

        [Fact]
        public void CheckFileLangReportsEntriesWithoutText()
        {
            Choose("xe", "[StaticTexts]\ntext_OK=\n");
            Assert.True(G.Run());

            var ex = Assert.Throws<InvalidDataException>(() => G.CheckFileLang());
            Assert.Contains("StaticTexts.text_OK", ex.Message);
        }

        private class TestPanel : UserControl
        {
            public readonly GroupBox Group = new GroupBox { Name = "groupBox1", Text = "Group" };
            public readonly Label Label = new Label { Name = "label1", Text = "Label" };

            public TestPanel()
            {
                Group.Controls.Add(Label);
                Controls.Add(Group);
            }
        }

        [Fact]
        public void ControlsAreTranslatedByNameInTheirUserControlsSection()
        {
            Choose("xt", "[TestPanel]\ngroupBox1=Grupa\nlabel1=Etykieta\n");
            Assert.True(G.Run());
            var panel = new TestPanel();

            G.TranslateControlsNoRecurency(panel);
            Assert.Equal("Grupa", panel.Group.Text);
            Assert.Equal("Label", panel.Label.Text);

            G.TranslateControls(panel.Group);
            Assert.Equal("Etykieta", panel.Label.Text);
        }

        [Fact]
        public void EnumComboItemsCarryTranslatedTextAndMapBackToTheValue()
        {
            Choose("xt", "[RecMode]\nSchedule=Harmonogram\n");
            Assert.True(G.Run());

            var modes = new ElementCollection<RecMode>(typeof(RecMode));
            var item = modes.GetTranslateItem(RecMode.Schedule);

            Assert.Equal("Harmonogram", item.ToString());
            Assert.Equal("Off", modes.GetTranslateItem(RecMode.Off).ToString());
            Assert.Equal(RecMode.Schedule, modes.GetItem(item));
        }
    }
}

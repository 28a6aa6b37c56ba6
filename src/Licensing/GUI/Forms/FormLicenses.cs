/*
 * Hosts a registration tab and a licence info tab, each backed by a child of one
 * LicensingViewModel built from the root licence manager and the web-app session manager.
 * Construction sets the translated captions, then creates the view model and passes its parts to
 * the two controls. Closing unbinds both controls before releasing the view model.
 */
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Common.WebServer.Abstractions.Sessions;
using Licensing.GUI.Controls;
using Licensing.GUI.Binders;
using Quasaren.Forms.NBase_GUI.Controls;
using Licensing.ViewModels;

namespace Licensing.GUI.Forms
{
    public partial class FormLicenses : Form
    {
        private LicensingViewModel _viewModel;
        private VisibilityBinder _visibilityBinder;  

        public FormLicenses()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to tab pages that call creates.
            SetTranslation();

            FormClosing += FormLicenses_FormClosing;
            tabPage1.ForeColor = Color.White;
            tabPage2.ForeColor = Color.White;

            InitViewModels();
        }

        /// <summary>
        /// Index 0 selects the registration tab and 1 the licence info tab, matching the order the
        /// pages were added.
        /// </summary>
        public void SetTab(int tab = 0)
        {
            nTabControl1.SelectedIndex = tab;
        }

        void SetTranslation()
        {
            tabPage1.Text = StaticTexts.text_Licenses_Registration;
            tabPage2.Text = StaticTexts.text_Licenses_Licensing;

            Text = StaticTexts.text_Licenses_Licensing;
        }

        private void InitViewModels()
        {
            _viewModel = new LicensingViewModel(Root.LicenseManager, Root.ServiceLocator.GetService<IWebAppSessionManager>());

            registrationCtrl.Init(_viewModel.RegistrationViewModel);
            licensesInfoCtrl.Init(_viewModel.LicensesInfoViewModel);
        }

        private void FormLicenses_FormClosing(object? sender, FormClosingEventArgs e)
        {
            registrationCtrl.UnbindControls();
            licensesInfoCtrl.Unbind();

            _visibilityBinder?.ReleaseAll();
            _viewModel.Release();
        }
    }
}

/*
 * Hosts a CtrlBackup_VSS control in export mode. It sets IsExport again after InitializeComponent
 * and takes the window title from StaticTexts.
 */
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI.Forms
{
    public partial class FormBackup : NBaseForm
    {
        public FormBackup()
        {
            InitializeComponent();
            this.ctrlBackup1.IsExport = true;
            
            this.Text = StaticTexts.text_backup;
        }
    }
}

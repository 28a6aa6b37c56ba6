using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Test control of FormTest: a text box bound to a BindObject and a Rec box bound to a camera's
    /// IsRecording, both two-way.
    /// </summary>
    public class CtrlBindingTest : UserControl
    {
        private BindObject bindObj;
        private ICamera cam;
        private TextBox textBox;
        private CheckBox checkBoxRec;

        public CtrlBindingTest()
        {
            InitializeComponent();
        }

        public BindObject BindObj
        {
            get { return bindObj; }
            set
            {
                bindObj = value;
                textBox.DataBindings.Clear();
                if (bindObj != null)
                    textBox.DataBindings.Add("Text", bindObj, "Text", false, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        public ICamera Cam
        {
            get { return cam; }
            set
            {
                cam = value;
                checkBoxRec.DataBindings.Clear();
                if (cam != null)
                    checkBoxRec.DataBindings.Add("Checked", cam, "IsRecording", false, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        private void InitializeComponent()
        {
            this.textBox = new TextBox();
            this.checkBoxRec = new CheckBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Location = new Point(3, 3);
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(150, 20);
            this.textBox.TabIndex = 0;
            // 
            // checkBoxRec
            // 
            this.checkBoxRec.Location = new Point(3, 29);
            this.checkBoxRec.Name = "checkBoxRec";
            this.checkBoxRec.Size = new Size(150, 20);
            this.checkBoxRec.TabIndex = 1;
            this.checkBoxRec.Text = "Rec";
            // 
            // CtrlBindingTest
            // 
            this.Controls.Add(this.checkBoxRec);
            this.Controls.Add(this.textBox);
            this.Name = "CtrlBindingTest";
            this.Size = new Size(160, 124);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Quasaren.Common.Base;

using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Quasaren.Common.CtrlsProperty
{
    public class ColorAdjustCtrl : UserControl
    {
        public IWindowsFormsEditorService edSvc;
        private ColorAdjust adjust;

        private AdjustCtrl adjustBrightness;
        private AdjustCtrl adjustContrast;
        private AdjustCtrl adjustHue;
        private AdjustCtrl adjustSaturation;
        private IContainer components = null;

        public ColorAdjust Adjust
        {

            get { return adjust; }
            set
            {
                adjust = value;
                if (adjust != null)
                {
                    adjustBrightness.Value = adjust.Brightness;
                    adjustContrast.Value = adjust.Contrast;
                    adjustHue.Value = adjust.Hue;
                    adjustSaturation.Value = adjust.Saturation;
                }
            }
        }
        
        public ColorAdjustCtrl(ColorAdjust adjust)
        {
            InitializeComponent();
            Adjust = adjust;
        }        

        #region event handler methods        

        private void adjustBrightness_ValueChange(object sender, AdjustCtrlEventArgs e)
        {
            if (adjust != null) adjust.Brightness = e.Value;
        }

        private void adjustContrast_ValueChange(object sender, AdjustCtrlEventArgs e)
        {
            if (adjust != null) adjust.Contrast = e.Value;
        }

        private void adjustHue_ValueChange(object sender, AdjustCtrlEventArgs e)
        {
            if (adjust != null) adjust.Hue = e.Value;
        }

        private void adjustSaturation_ValueChange(object sender, AdjustCtrlEventArgs e)
        {
            if (adjust != null) adjust.Saturation = e.Value;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            adjustSaturation = new AdjustCtrl();
            adjustHue = new AdjustCtrl();
            adjustContrast = new AdjustCtrl();
            adjustBrightness = new AdjustCtrl();
            SuspendLayout();

            adjustSaturation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            adjustSaturation.Location = new Point(0, 69);
            adjustSaturation.Margin = new Padding(0);
            adjustSaturation.MaxVal = 255;
            adjustSaturation.MinVal = 0;
            adjustSaturation.Name = "adjustSaturation";
            adjustSaturation.NameAdjust = "Saturation";
            adjustSaturation.Size = new Size(299, 23);
            adjustSaturation.TabIndex = 0;
            adjustSaturation.Value = 128;
            adjustSaturation.ValueChange += new AdjustCtrlEventHandler(adjustSaturation_ValueChange);

            adjustHue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            adjustHue.Location = new Point(0, 46);
            adjustHue.Margin = new Padding(0);
            adjustHue.MaxVal = 255;
            adjustHue.MinVal = 0;
            adjustHue.Name = "adjustHue";
            adjustHue.NameAdjust = "Hue";
            adjustHue.Size = new Size(299, 23);
            adjustHue.TabIndex = 0;
            adjustHue.Value = 128;
            adjustHue.ValueChange += new AdjustCtrlEventHandler(adjustHue_ValueChange);

            adjustContrast.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            adjustContrast.Location = new Point(0, 23);
            adjustContrast.Margin = new Padding(0);
            adjustContrast.MaxVal = 255;
            adjustContrast.MinVal = 0;
            adjustContrast.Name = "adjustContrast";
            adjustContrast.NameAdjust = "Contrast";
            adjustContrast.Size = new Size(299, 23);
            adjustContrast.TabIndex = 0;
            adjustContrast.Value = 128;
            adjustContrast.ValueChange += new AdjustCtrlEventHandler(adjustContrast_ValueChange);

            adjustBrightness.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            adjustBrightness.Location = new Point(0, 0);
            adjustBrightness.Margin = new Padding(0);
            adjustBrightness.MaxVal = 255;
            adjustBrightness.MinVal = 0;
            adjustBrightness.Name = "adjustBrightness";
            adjustBrightness.NameAdjust = "Brightness";
            adjustBrightness.Size = new Size(299, 23);
            adjustBrightness.TabIndex = 0;
            adjustBrightness.Value = 128;
            adjustBrightness.ValueChange += new AdjustCtrlEventHandler(adjustBrightness_ValueChange);

            Controls.Add(adjustSaturation);
            Controls.Add(adjustHue);
            Controls.Add(adjustContrast);
            Controls.Add(adjustBrightness);
            Name = "ColorAdjustCtrl";
            Size = new Size(303, 97);
            ResumeLayout(false);
        }

    }    
}

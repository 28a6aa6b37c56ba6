using System;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;

namespace Quasaren.Forms.FenvaZa.Controls.IO
{
    /// <summary>
    /// Camera picker of the video popup action, with the video window the picked cameras open in
    /// (the action's VideoWindow).
    /// </summary>
    public class CtrlCfgCamWithWindows : CtrlCfgCamera
    {
        private IOutputAction outputAction;
        private Label labelVideoWindow;
        private NComboBox comboBoxVideoWindow;

        public CtrlCfgCamWithWindows()
        {
            labelVideoWindow = new Label();
            comboBoxVideoWindow = new NComboBox();
            SuspendLayout();
            labelVideoWindow.AutoSize = true;
            labelVideoWindow.Dock = DockStyle.Top;
            labelVideoWindow.ForeColor = NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            labelVideoWindow.Name = "labelVideoWindow";
            labelVideoWindow.Text = StaticTexts.text_videoWindowSelection;
            comboBoxVideoWindow.Dock = DockStyle.Top;
            comboBoxVideoWindow.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxVideoWindow.Name = "comboBoxVideoWindow";
            comboBoxVideoWindow.DataSource = Enum.GetValues(typeof(VideoWindow));
            // Added after the camera tree, so they dock first and take the top edge.
            Controls.Add(comboBoxVideoWindow);
            Controls.Add(labelVideoWindow);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Shows the video window of the action; Save writes the one picked back into it.
        /// </summary>
        public void InitializeVideoWindow(IOutputAction action)
        {
            outputAction = action;
            comboBoxVideoWindow.SelectedItem = action.Config.VideoWindow;
        }

        public override bool IsChanged()
        {
            if (base.IsChanged())
                return true;
            return outputAction != null && comboBoxVideoWindow.SelectedItem is VideoWindow window && window != outputAction.Config.VideoWindow;
        }

        public override bool Save()
        {
            if (outputAction != null && comboBoxVideoWindow.SelectedItem is VideoWindow window)
                outputAction.Config.VideoWindow = window;
            return base.Save();
        }
    }
}

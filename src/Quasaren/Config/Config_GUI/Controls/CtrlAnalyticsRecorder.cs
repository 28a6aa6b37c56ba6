/*
 * Shows a camera's recording rules as a checklist. It lists one row per analytics entry when the
 * camera's device implements IAnalyticsExtras, then one row per thermal entry when it implements
 * IThermalExtras. SelectObject stores the camera and rebuilds the list, IsChanged compares the
 * check marks with the IsRecorded flags, Save writes them back, and Reset rebuilds the list from
 * the camera. Rows are matched to entries by position.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Interfaces;
using Quasaren.Common.VssCommon;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using static Quasaren.Common.Root;
using Quasaren.Forms.NBase_GUI.Enum;
using Quasaren.Vss.Enums;
using Quasaren.Devices;
using Quasaren.Common.Interfaces.Devices;


namespace Quasaren.Config.Config_GUI.Controls
{
    public partial class CtrlAnalyticsRecorder : NBaseControl, ISelectedElement, IClose, ISave
    {
        private ICamera camera;

        public CtrlAnalyticsRecorder()
        {
            InitializeComponent();
            AnalyticsRules.Text = StaticTexts.text_RecordingRules;
        }

        private void RefreshAnalytic()
        {
            // The group is hidden and emptied first, so a camera without either extras interface,
            // or a null camera, leaves an empty hidden group.
            AnalyticsRules.Visible = false;
            cblAnalytic.Items.Clear();

            if ((!(camera?.Device is IAnalyticsExtras)) && (!(camera?.Device is IThermalExtras)))
                return;
            if (camera?.Device is IAnalyticsExtras)
            {
                AnalyticsRules.Visible = true;
                for (int i = 0; i < camera.Analytics.Length; i++)
                {
                // Object analytics are shown as Indeterminate instead of reflecting IsRecorded,
                // and cblAnalytic_ItemCheck keeps them that way.
                if(camera.Analytics[i].Type == AnalysisType.Object)
                    cblAnalytic.Items.Add(AnalyticsText.AnalyticDescription(camera.Analytics[i].Type ), CheckState.Indeterminate);   
                else
                    cblAnalytic.Items.Add(AnalyticsText.AnalyticDescription(camera.Analytics[i].Type), camera.Analytics[i].IsRecorded);
                }
            }

            if (camera?.Device is IThermalExtras)
            {
                AnalyticsRules.Visible = true;
                for (int i = 0; i < camera.Thermal.Length; i++)
                {
                    // Thermal rows come after the analytics rows, so thermal entry i sits at row i
                    // + Analytics.Length; with 3 analytics entries, thermal entry 0 is row 3.
                    cblAnalytic.Items.Add(AnalyticsText.ThermalanalyticsDescription(camera.Thermal[i].type), camera.Thermal[i].IsRecorded);
                }
            }
        }
        
        public void SelectObject(object sender, object obj)
        {
           
            // Any selection that is not an ICamera sets camera to null, which clears and hides the
            // list.
            camera = obj as ICamera;
            RefreshAnalytic();
        }

        public bool IsDisposedObject
        {
            get { return IsDisposed; }
        }
        public bool IsChanged()
        {
            // A hidden group means no rows were listed, so there is nothing to compare.
            if (camera == null || !AnalyticsRules.Visible) 
                return false;
            for (int i = 0; i < camera.Analytics.Length; i++)
            {
                // Indeterminate rows are skipped because their state is not taken from IsRecorded.
                if(cblAnalytic.GetItemCheckState(i) != CheckState.Indeterminate)
                    if (camera.Analytics[i].IsRecorded != cblAnalytic.GetItemChecked(i))
                        return true;
            }                    
            
            for (int i = 0; i < camera.Thermal.Length; i++)
            {
                // Uses the same Analytics.Length offset that RefreshAnalytic used to place thermal
                // rows.
                if (camera.Thermal[i].IsRecorded != cblAnalytic.GetItemChecked(i + camera.Analytics.Length))
                    return true;
            }

            return false;
        }

        public bool Save()
        {
            if (camera != null && camera.Analytics != null)
            {
                for (int i = 0; i < camera.Analytics.Length; i++)
                    camera.Analytics[i].IsRecorded = cblAnalytic.GetItemChecked(i);
            }

            if (camera != null && camera.Thermal != null)
            {
                for (int i = 0; i < camera.Thermal.Length; i++)
                    camera.Thermal[i].IsRecorded = cblAnalytic.GetItemChecked(i + camera.Analytics.Length);
            }
            return true;
        }
        /// <summary>
        /// Discards unsaved checks by rebuilding the rows from the camera's stored IsRecorded
        /// values.
        /// </summary>
        public bool Reset()
        {
            RefreshAnalytic();
            return true;
        }
        public TreeNode Node
        {
            get { return new TreeNode(); }
            set { }
        }
        public string GetInfoChange()
        {
            return "";
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so copying CurrentValue into NewValue cancels
        /// any click on an Indeterminate row.
        /// </summary>
        private void cblAnalytic_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.CurrentValue == CheckState.Indeterminate)
                e.NewValue = e.CurrentValue;
        }
    }
}

/*
 * Fills the HDD column of a tree-grid row from an object's reported disk status, as translated
 * text plus a background colour: red for Error or Fail, orange for Warning, the row's default
 * otherwise. Objects without a status report show as No.
 */
using Quasaren.Common.Static;
using System.Diagnostics;
using System.Drawing;

namespace Quasaren.RecInfo.Forms
{
    public static class StatusResolver
    {
        public static void ResolveStatus(Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridNode node, object obj)
        {
            // The first cell's colour serves as the row default, so Init, No and unknown statuses
            // reset the HDD cell and drop any earlier red or orange.
            Color defaultBackColor = node.Cells[0].Style.BackColor;
            if (obj is Common.Interfaces.IStatusReport)
            {
                node.Cells[FormRecordingsInfo.COL_HDD].Value = (obj as Common.Interfaces.IStatusReport).HddStatus.GetStatusTranslation();
                switch ((obj as Common.Interfaces.IStatusReport).HddStatus)
                {
                    case Common.Enums.ParamStatus.Init:
                        node.Cells[FormRecordingsInfo.COL_HDD].Style.BackColor = defaultBackColor;
                        break;
                    case Common.Enums.ParamStatus.Error:
                        node.Cells[FormRecordingsInfo.COL_HDD].Style.BackColor = Color.Red;
                        break;
                    case Common.Enums.ParamStatus.Fail:
                        node.Cells[FormRecordingsInfo.COL_HDD].Style.BackColor = Color.Red;
                        break;
                    case Common.Enums.ParamStatus.Warning:
                        node.Cells[FormRecordingsInfo.COL_HDD].Style.BackColor = Color.Orange;
                        break;
                    case Common.Enums.ParamStatus.No:
                        node.Cells[FormRecordingsInfo.COL_HDD].Style.BackColor = defaultBackColor;
                        break;
                    default:
                        // Unknown status values trip the assert in debug builds but still get the
                        // default colour.
                        Debug.Assert(false);
                        node.Cells[FormRecordingsInfo.COL_HDD].Style.BackColor = defaultBackColor;
                        break;
                }
            }
            else
            {
                // Null objects also land here, because the type test fails for null.
                node.Cells[FormRecordingsInfo.COL_HDD].Value = Common.Enums.ParamStatus.No.GetStatusTranslation();
                node.Cells[FormRecordingsInfo.COL_HDD].Style.BackColor = defaultBackColor;
            }
        }
    }
}

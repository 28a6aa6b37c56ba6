/*
 * Log grid type that adds nothing and inherits all its behaviour from NDataGridView.
 */
using Quasaren.Forms.NBase_GUI.Controls;
using System.Windows.Forms;
using Quasaren.Common.Base.Translates;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Globalizator;

namespace Quasaren.Forms.Controls
{
    public class NDataGridViewLog : NDataGridView
    {
    }
}

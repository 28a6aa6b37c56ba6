/*
 * Builds the extra SQL filter for an ANPR receipt search from the plate, country, access, channel,
 * zone, direction, confidence and notes fields. The constructor lays out the controls and Init
 * then fills the labels, combo items, default selections and tooltips. PosANPRdodatkowe reads the
 * current field values and appends one condition per active filter, always starting with the
 * receipt type. In every combo the last item means "all" and adds no condition, so
 * PosANPRdodatkowe depends on the item order set in Init.
 */
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Pos;
using System.Windows.Forms;
namespace Quasaren.Forms.Controls.POSControls
{
    public partial class searchANPR : UserControl
    {
        public searchANPR()
        {
            InitializeComponent();
            // Init must run after InitializeComponent because it writes into the controls created
            // there.
            Init();
        }

        private void Init()
        {
            labelNumberOKPlate.Text = StaticTexts.text_plate;
            labelNumberOKPlate.Text = StaticTexts.text_plate;
            lbCountry.Text = StaticTexts.text_country;
            lbZone.Text = StaticTexts.text_Zone;
            lbChannel.Text = StaticTexts.text_channel;
            lbDirection.Text = StaticTexts.text_direction;
            lbConfidence.Text = StaticTexts.text_confidence;
            lbNotes.Text = StaticTexts.text_note;
            lbAccess.Text = StaticTexts.text_access;


            // The item order is read back by index in PosANPRdodatkowe (0 allowed, 1 denied, 2
            // all), so reordering or adding items means changing those switch cases too.
            cbAccess.Items.Add(StaticTexts.text_only_allowed);
            cbAccess.Items.Add(StaticTexts.text_only_denied);
            cbAccess.Items.Add(StaticTexts.text_All);
            // Each combo starts on its trailing "all" item, so a freshly created control filters
            // only on receipt type and any typed text.
            cbAccess.SelectedIndex = 2;

            cbChannel.Items.Add("1");
            cbChannel.Items.Add("2");
            cbChannel.Items.Add(StaticTexts.text_All);
            cbChannel.SelectedIndex = 2;

            cbZone.Items.Add("1");
            cbZone.Items.Add("2");
            cbZone.Items.Add("3");
            cbZone.Items.Add("4");
            cbZone.Items.Add(StaticTexts.text_All);
            cbZone.SelectedIndex = 4;

            cbDirection.Items.Add(StaticTexts.text_directionIn);
            cbDirection.Items.Add(StaticTexts.text_directionOut);
            cbDirection.Items.Add(StaticTexts.text_directionUndefined);
            cbDirection.Items.Add(StaticTexts.text_All);
            cbDirection.SelectedIndex = 3;
            ToolTip toolTipTxtPlate = new ToolTip();
            toolTipTxtPlate.SetToolTip(txtPlate, StaticTexts.text_PosTooltipText);
            ToolTip toolTipTxtNotes = new ToolTip();
            toolTipTxtNotes.SetToolTip(txtNotes, StaticTexts.text_PosTooltipText);
            ToolTip toolTipTxtCountry = new ToolTip();
            toolTipTxtCountry.SetToolTip(txtCountry, StaticTexts.text_PosTooltipText);
            ToolTip toolTipTxtConfidence = new ToolTip();
            // The confidence tooltip shows the numeric hint above the general text hint.
            toolTipTxtConfidence.SetToolTip(txtConfidence, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        }

        /// <summary>
        /// The result is a chain of fragments, each joined by the caller onto an existing
        /// condition, in field order: type, plate, country, access, channel, zone, direction,
        /// confidence, notes.
        /// </summary>
        public string PosANPRdodatkowe()
        {
            string pos = "";
           pos += " and receipt.receipt_type = 33 "; //33 - ANPR
            // Plate and country are passed even when empty, so whether an empty box adds a
            // condition is left to the builder methods.
            pos+= PosDBGueries.CretaPartSQLrequest_WithExpression("NumberOk.plate", txtPlate.Text);
            pos+= PosDBGueries.SkladniatorNapisowy("NumberOk.country", txtCountry.Text);
            
            // Index 2 is "all"; any other index outside 0 and 1, such as -1 with nothing selected,
            // matches no case and adds nothing.
            if (cbAccess.SelectedIndex != 2)
            {

                switch (cbAccess.SelectedIndex)
                {
                    case 0: //Tylko dopuszczone
                        pos += PosDBGueries.SkladniatorNapisowy("NumberOk.access", StaticTexts.text_Allow);
                        break;
                    case 1: //Tylko zablokowane
                        pos += PosDBGueries.SkladniatorNapisowy("NumberOk.access", StaticTexts.text_Deny);
                        break;
                }
            }

            if (cbChannel.SelectedIndex != 2)
            {
                switch (cbChannel.SelectedIndex)
                {
                    case 0: 
                        pos += PosDBGueries.SkladniatorNapisowy("NumberOk.channel", "1");
                        break;
                    case 1: 
                        pos += PosDBGueries.SkladniatorNapisowy("NumberOk.Channel", "2");
                        break;
                }
            }

            if (cbZone.SelectedIndex != 4)
            {
                // Indexes 0 to 3 map to zone numbers one higher, e.g. index 2 adds zone "3"; index
                // 4 is "all".
                switch (cbZone.SelectedIndex)
                {
                    case 0: 
                        pos += PosDBGueries.SkladniatorNapisowy("NumberOk.zone", "1");
                        break;
                    case 1: 
                        pos += PosDBGueries.SkladniatorNapisowy("NumberOk.zone", "2");
                        break;
                    case 2: 
                        pos += PosDBGueries.SkladniatorNapisowy("NumberOk.zone", "3");
                        break;
                    case 3: 
                        pos += PosDBGueries.SkladniatorNapisowy("NumberOk.zone", "4");
                        break;

                }
            }

            if (cbDirection.SelectedIndex != 3)
            {
                switch (cbDirection.SelectedIndex)
                {
                    case 0: //Wjazd
                        // The compared value is the upper-cased display text of the chosen item,
                        // so stored directions must match that exact form.
                        pos += PosDBGueries.SkladniatorNapisowy("NumberOk.direction", StaticTexts.text_directionIn.ToUpper());
                        break;
                    case 1: //Wyjazd
                        pos += PosDBGueries.SkladniatorNapisowy("NumberOk.direction", StaticTexts.text_directionOut.ToUpper());
                        break;
                    case 2: //Undefined
                        pos += PosDBGueries.SkladniatorNapisowy("NumberOk.direction", StaticTexts.text_directionUndefined.ToUpper());
                        break;
                }
            }

            // Confidence uses the numeric builder and is skipped entirely when the box is empty,
            // unlike plate and country.
            if(txtConfidence.Text!="")
            pos+= PosDBGueries.SkladniatorLiczbowy("NumberOk.confidence", txtConfidence.Text);

            if (txtNotes.Text != "")
                pos += PosDBGueries.SkladniatorNapisowy("NumberOk.notes", txtNotes.Text);

            return pos;
        }

    }
}

/*
 * Dialog that collects a date-time range and report options, fetches a CSV report through
 * IPN_CGI_COMM and writes it to a chosen file. The constructor stores the address and credentials
 * and calls FillAll. FillAll fills the combo boxes, starts a background thread that loads the
 * sampling-table choices, and disables the save button until that load posts its results back. A
 * save click copies the controls into string properties, builds FromDate and ToDate, and starts a
 * second background thread that requests the report and writes it to FullPathToCsv. Both requests
 * are made while holding _sync, so they never overlap.
 */
using System;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FileDialog;
using Quasaren.Devices.Welnolio.IPN;
using System.IO;
using System.Threading;
using Quasaren.Common.Interfaces.Devices;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms.VisualStyles;

namespace Quasaren.Config.Config_GUI.Forms
{
    public partial class IPNReportForm : Form
    {
        private NSaveFileDialog saveFileDialog;
        /// <summary>
        /// FromDate and ToDate hold the "year/month/day hour:minute" strings built by SetFromDate
        /// and SetToDate and read by the worker thread through ReportCsv.
        /// </summary>
        private string FromDate;
        private string ToDate;
        /// <summary>
        /// th2 loads the sampling choices and th1 writes the report; both are background threads,
        /// so closing the application does not wait for them.
        /// </summary>
        private Thread th2;
        private Thread th1;
        public IPNReportForm(string ipaddr, string username, string password)
        {
            InitializeComponent();
            MyCamIpAddress=ipaddr;
            Username=username;
            Password=password;
            // The default target is report.csv beside the executable; ctrlNPicture2 can replace
            // it.
            this.FullPathToCsv = AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\report.csv";
            FillAll(); 
        }
        private string MyCamIpAddress { get; set; }
        private string Username { get; set; }
        private string Password { get; set; }
        //get parameters
        private string CounterId { get; set; }
        private string TableMins { get; set; }
        private string SortingOrder { get; set; }
        private string ValueType { get; set; }
        private string FromYear { get; set; }
        private string FromMonth { get; set; }
        private string FromDay { get; set; }
        private string FromHour { get; set; }
        private string FromMinutes { get; set; }
        private string ToYear { get; set; }
        private string ToMonth { get; set; }
        private string ToDay { get; set; }
        private string ToHour { get; set; }
        private string ToMinutes { get; set; }
        private string ReportCsv
        {
            get
            {
                // The request is made while holding _sync, so a report fetch and the sampling-list
                // fetch, or two report fetches from repeated clicks, run one at a time.
                lock (_sync)
                {
                    return IPN_CGI_COMM.GetCsvReport(MyCamIpAddress, FromDate, ToDate, CounterId, TableMins, SortingOrder, ValueType, Username, Password);
                }
            }
        }

        private string[] DatabaseSamlingValues
        {
            get
            {
                lock (_sync)
                {
                    return IPN_CGI_COMM.GetDatabaseSamling(MyCamIpAddress, Username, Password);
                }
            }
        }

        public void FillAll()
        {
            this.Width = 300;
            this.Height = 450;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;
            // AddCbItems must run before SetValuesToProp, which calls ToString on the SelectedItem
            // of the counter, sorting and value-type boxes; those are null until AddCbItems
            // selects index 0. The table box has no selection yet, so TableMins stays null here.
            AddCbItems();
            SetReportDateAtStart();
            SetHandledInputForTextBoxes();
            SetValuesToProp();
            SetFromDate();
            SetToDate();
            // The button is disabled here, after the fetch has started; the fetch's fill runs later
            // in the dialog's message loop and enables it.
            ctrlNPicture1.Enabled = false;
            if (!string.IsNullOrEmpty(FullPathToCsv))
            {
                lblPath.Text = FullPathToCsv;
            }
        }

        public void SetReportDateAtStart()
        {
            // Month and day are not zero-padded, so for month 3 and day 5 the boxes show "3" and
            // "5"; the time defaults cover 01:00 to 23:59 of the current day.
            textBoxFromYear.Text = DateTime.Now.Year.ToString();
            textBoxFromMonth.Text = DateTime.Now.Month.ToString();
            textBoxFromDay.Text = DateTime.Now.Day.ToString();
            textBoxFromHour.Text = "01";
            textBoxFromMinutes.Text = "00";
            textBoxToYear.Text = DateTime.Now.Year.ToString();
            textBoxToMonth.Text = DateTime.Now.Month.ToString();
            textBoxToDay.Text = DateTime.Now.Day.ToString();
            textBoxToHour.Text = "23";
            textBoxToMinutes.Text = "59";
        }

        public void AddCbItems()
        {
            // Counter choices are "active", "all", then "0" through "19", 22 items in all, with
            // "active" selected.
            this.nComboBoxCounterID.Items.Add("active");
            this.nComboBoxCounterID.Items.Add("all");
            for (int i = 0; i < 20; i++)
            { 
                this.nComboBoxCounterID.Items.Add(i.ToString());
            }
            this.nComboBoxCounterID.SelectedIndex = 0;

            this.nComboBoxSortingOrder.Items.Add("Descending");
            this.nComboBoxSortingOrder.Items.Add("Ascending");
            this.nComboBoxSortingOrder.SelectedIndex = 0;

            this.nComboBoxValueType.Items.Add("abs");
            this.nComboBoxValueType.Items.Add("diff");
            this.nComboBoxValueType.SelectedIndex = 0;
            this.nComboBoxTableMins.Text = "loading...";

            // Reading Handle makes it here, on the UI thread, so however early the fetch finishes it
            // finds InvokeRequired true and queues its fill.
            IntPtr handle = this.Handle;
            th2 = new Thread(new ThreadStart(UpdateDbCbFromAnThread));
            th2.IsBackground = true;
            th2.Start();
        }
    

        private void UpdateDbCbFromAnThread()
        {
            // Runs on th2, so the fetch blocks this thread and not the UI. If it returns null
            // nothing is posted, so the table box keeps "loading..." and the save button stays
            // disabled.
            var samplingValues = DatabaseSamlingValues;
            if (samplingValues != null)
            {
                if (nComboBoxTableMins.InvokeRequired)
                {
                    // BeginInvoke queues the fill on the UI thread, where the items are added, the
                    // first entry is selected so SetValuesToProp can read TableMins, and the save
                    // button is enabled.
                    nComboBoxTableMins.BeginInvoke(new MethodInvoker(() =>
                    {
                        foreach (var item in samplingValues)
                        {
                            this.nComboBoxTableMins.Items.Add(item).ToString();
                        }
                        this.nComboBoxTableMins.SelectedIndex = 0;
                        this.ctrlNPicture1.Enabled = true;
                    }));
                }
            }
        }
        private void ctrlNPicture1_Click(object sender, EventArgs e)
        {
            // SetValuesToProp returns true unconditionally, so both date builders do too and the
            // condition holds unless one of them throws. The properties and date strings are set
            // on the UI thread before th1 reads them.
            this.SetValuesToProp();
            this.SetFromDate();
            this.SetToDate();
            if (this.SetValuesToProp()&& this.SetFromDate() && this.SetToDate())
            {
                th1 = new Thread(new ThreadStart(WriteCsvToFile));
                th1.IsBackground = true;
                th1.Start();
            }
        }

        /// <summary>
        /// Runs on th1, and MessageBox is called from this worker thread. A write failure shows
        /// "Fail" and stops. Otherwise a zero-byte file, such as when ReportCsv returns an empty
        /// string, also ends in "Fail", and a non-empty file ends in the success message.
        /// </summary>
        private void WriteCsvToFile()
        {
            if (this.FullPathToCsv != null)
            {
                try
                {
                    File.WriteAllText(this.FullPathToCsv, ReportCsv);
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Fail");
                    return;
                }
            }
            if (new FileInfo(this.FullPathToCsv).Length > 0 && System.IO.File.Exists(this.FullPathToCsv))
            {
                System.Windows.Forms.MessageBox.Show("Pobrano");
            }
            else System.Windows.Forms.MessageBox.Show("Fail");
        }

        private string FullPathToCsv { get; set; }
        private void ctrlNPicture2_Click(object sender, EventArgs e)
        { 
            this.saveFileDialog = new NSaveFileDialog();
            this.saveFileDialog.OverwritePrompt = true;
            saveFileDialog.Filter = "CSV file|*.csv";
            this.saveFileDialog.ShowDialog();
            // The path and label change only when the dialog's DialogResult is true; otherwise the
            // earlier path is kept.
            if (this.saveFileDialog.DialogResult)
            {
                this.FullPathToCsv = this.saveFileDialog.FileName;
                lblPath.Text = this.FullPathToCsv;
            }
        }

        private void textBoxFromYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and control characters such as Backspace pass; any other key is marked
            // handled and dropped.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private bool SetValuesToProp()
        {
            CounterId = this.nComboBoxCounterID.SelectedItem.ToString();
            if (this.nComboBoxTableMins.SelectedItem != null)
            { TableMins = this.nComboBoxTableMins.SelectedItem.ToString(); }
            SortingOrder = this.nComboBoxSortingOrder.SelectedItem.ToString();
            ValueType = this.nComboBoxValueType.SelectedItem.ToString();
            FromYear = this.textBoxFromYear.Text.ToString();
            FromMonth = this.textBoxFromMonth.Text.ToString();
            FromDay = this.textBoxFromDay.Text.ToString();
            FromHour = this.textBoxFromHour.Text.ToString();
            FromMinutes = this.textBoxFromMinutes.Text.ToString();
            ToYear = this.textBoxToYear.Text.ToString();
            ToMonth = this.textBoxToMonth.Text.ToString();
            ToDay = this.textBoxToDay.Text.ToString();
            ToHour = this.textBoxToHour.Text.ToString();
            ToMinutes = this.textBoxToMinutes.Text.ToString();
            return true;
        }
        
        private bool SetFromDate()
        {
            if (this.SetValuesToProp())
            {
                // Raw text is joined without validation or padding: year Y, month "3", day "5",
                // hour "01" and minutes "00" give "Y/3/5 01:00". Each call rereads all controls
                // through SetValuesToProp.
                this.FromDate = FromYear + "/" + FromMonth + "/" + FromDay + " " + FromHour + ":" + FromMinutes;
                return true;
            }
            else return false;
        }

        private bool SetToDate()
        {
            if (this.SetValuesToProp())
            {
                this.ToDate = ToYear + "/" + ToMonth + "/" + ToDay + " " + ToHour + ":" + ToMinutes;
                return true;
            }
            else return false;
        }

        private void SetHandledInputForTextBoxes()
        {
            // Only direct children of the form are visited. All ten date boxes are direct
            // children, so each gets the digit filter, and textBoxFromYear, already wired in the
            // designer, gets it twice with the same effect.
            foreach (Control control in this.Controls)
            {
                if (control is System.Windows.Forms.TextBox)
                    control.KeyPress += new KeyPressEventHandler(textBoxFromYear_KeyPress);
            }
        }
    }
}

/*
 * Writes the machine's WMI hardware and OS data as an HTML report. The user first picks a path
 * through the save dialog, either from the Path button or on Start when no path is set. Start then
 * hides itself and the close box and runs BuildFile on a background thread. ExportNow writes a
 * header and a list of anchor links, then one table per WMI class, each holding a sub-table per
 * instance with its non-empty properties. Progress goes to the bar through BeginInvoke, and
 * BuildFile finally posts OnNoVisableElement to bring the controls back.
 */
using System;
using System.Drawing;
using System.Text;
using System.Management;
using System.Windows.Forms;

using System.Threading;
using System.IO;
using Quasaren.Globalizator;

using Quasaren.Forms.FileDialog;

using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Common.Static;

namespace Quasaren.Forms
{
	/// <summary>
	/// Form for export system configuration to HTML 
	/// </summary>
	public class FormExportSystemConfiguration : System.Windows.Forms.Form
	{
		/// <summary>
		/// Button that only opens the save dialog; the chosen path arrives through FileOk.
		/// </summary>
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_export;
		/// <summary>
		/// Read-only box holding the target path; only saveFileDialog1_FileOk sets it, and
		/// BuildFile reads it.
		/// </summary>
		private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_fileName;
		private Quasaren.Forms.FileDialog.NSaveFileDialog saveFileDialog1;
		/// <summary>
		/// Control for beginning export process
		/// </summary>
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_start;

		/// <summary>
		/// Shows export progress from 0 to 100, set from the worker thread through SetProgres.
		/// </summary>
		private Quasaren.Forms.NBase_GUI.Controls.NProgressBar nProgressBar1;
		/// <summary>
		/// Collector container 
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Labels written into the report's title, links and table headers.
		/// </summary>
		string text_ThisFileIsGeneratedByQUASAREN = "This HTML file was created by QUASAREN ";
		string text_YourDisk = "Disk";
		string text_YourProcessor = "Processor";
		string text_YourNetworkAdapter = "Network adapter";
		string text_YourBaseBoard = "BaseBoard";
		string text_YourBIOS = "BIOS";
		string text_YourCacheMemory = "Cache memory";
		string text_YourDiskDrive = "Disk driver";
		string text_YourDiskPartition = "Disk partition";
		string text_YourEnvironment = "Environment";
		string text_YourOperatingSystem = "Operating system";
		string text_YourPhisicalMemory = "Physical memory";
		string text_YourVideoController = "Video controller";

		
		/// <summary>
		/// TranslateControls is called after InitializeComponent because the controls must exist
		/// before it can walk them.
		/// </summary>
		public FormExportSystemConfiguration()
		{
			// Translate consts in this form
			Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");

			// Initialize controls
			InitializeComponent();

			//Set color
			ctrlNPicture_export.BackColor = BasePalette.DimGray;
			textBox_fileName.BackColor = BasePalette.DimGray;
			ctrlNPicture_start.BackColor = BasePalette.DimGray;
			this.BackColor = BasePalette.DimGray;

			// This assignment overrides the DimGray set just above, so the form ends up Graphite.
			this.BackColor = BasePalette.Graphite;

			// Translate controls
			Quasaren.Globalizator.Globalizator.TranslateControls(this);
		}

		/// <summary>
		/// Copies the chosen path into the text box, which is what Start checks and BuildFile
		/// exports to.
		/// </summary>
		private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			textBox_fileName.Text = saveFileDialog1.FileName;
		}

		/// <summary>
		/// Runs on the UI thread, posted by BuildFile once the file is written, and restores the
		/// close box and the Start button.
		/// </summary>
		private void OnNoVisableElement()
		{
			this.ControlBox = true;
			ctrlNPicture_start.Visible = true;
		}

		/// <summary>
		/// Writes one row per property, skipping null or empty values. The stripe flag flips only
		/// for rows actually written, so the visible rows alternate: for values "A", null, "B", A
		/// gets #AAAAAA, null is skipped, and B gets #BBBBBB.
		/// </summary>
		private void AddRows(StreamWriter sw, PropertyDataCollection  coll)
		{
			string firstStripeColor = "\"#AAAAAA\"";
			string secondStripeColor = "\"#BBBBBB\"";

			bool type = false;
			foreach(PropertyData item in coll)
			{
				if((item.Value != null) && (item.Value.ToString() != ""))
				{
					string bgcolor = firstStripeColor;
					if(type)
					{
						bgcolor = secondStripeColor;
					}
					type = !type;
					sw.WriteLine("<tr bgcolor=" + bgcolor + ">");
					sw.WriteLine("\t<td>" + item.Name + "</td>  <td>" + item.Value.ToString() + "</td>");
					sw.WriteLine("</tr>");
				}
				

			}
		}

		private void AddTableRows(StreamWriter sw, string key)
		{
			// Builds the WQL query from the class name; every key passed in is one of the fixed
			// Win32_ class names used in ExportNow.
			ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from " + key);
			// Any exception ends this class's output silently: rows already written stay, and the
			// export goes on with the next class.
			try
			{
				foreach (ManagementObject queryObj in searcher.Get())
				{
					sw.WriteLine("<table>");
					sw.WriteLine("<tr>");
					sw.WriteLine("<thead>");
					sw.WriteLine("<tr>");
					// An instance whose Name is null throws here and so ends this class through
					// the catch below.
					sw.WriteLine("\t<th STYLE=\"font-size: 12pt; color: orange;\">" + queryObj["Name"].ToString() + "</th>");
					sw.WriteLine("</tr>");
					sw.WriteLine("</thead>");
					sw.WriteLine("<tbody>");
					AddRows(sw, queryObj.Properties);
					sw.WriteLine("</tbody>");
					sw.WriteLine("</tr>");
					sw.WriteLine("</table>");
				}
			}
			catch
			{
			}


		}

		/// <summary>
		/// The outer table's id equals the WMI class name, which is what the menu links' "#key"
		/// targets. Its single cell holds every per-instance table from AddTableRows.
		/// </summary>
		private void AddTable(StreamWriter sw, string key, string header)
		{
			sw.WriteLine("<table id=\"" + key.ToString() + "\">");
			sw.WriteLine("<tr>");
			sw.WriteLine("<thead>");
			sw.WriteLine("<tr  align=\"left\">");
			sw.WriteLine("\t<th STYLE=\"font-size: 18pt; color: orange;\">" + header + "</th>");
			sw.WriteLine("</tr>");
			sw.WriteLine("</thead>");
			sw.WriteLine("<tbody>");
			sw.WriteLine("<tr align=\"center\">");
			sw.WriteLine("\t<td> ");
			AddTableRows(sw, key);
			sw.WriteLine("</td>");
			sw.WriteLine("</tr>");
			sw.WriteLine("</tbody>");
			sw.WriteLine("</tr>");
			sw.WriteLine("</table>");
			sw.WriteLine("<br><br>");
		}

		private void AddMenu(StreamWriter sw, string id, string title)
		{
			sw.WriteLine("<li><a STYLE=\"font-size: 16pt; color: Red;\" href=\"#" + id.ToString() + "\" title=\"" + title + "\">" + title.ToString() + "</a></li>");
		}

		/// <summary>
		/// The list order matches the table order in ExportNow. CENTER is closed before the links
		/// and reopened after them.
		/// </summary>
		private void AddAllMenu(StreamWriter sw)
		{
			sw.WriteLine("</CENTER>");
			AddMenu(sw, "Win32_LogicalDisk", text_YourDisk);
			AddMenu(sw, "Win32_Processor", text_YourProcessor);
			AddMenu(sw, "Win32_NetworkAdapter", text_YourNetworkAdapter);

			AddMenu(sw, "Win32_BaseBoard", text_YourBaseBoard);
			AddMenu(sw, "Win32_BIOS", text_YourBIOS);
			AddMenu(sw, "Win32_CacheMemory", text_YourCacheMemory);
			AddMenu(sw, "Win32_DiskDrive", text_YourDiskDrive);
			AddMenu(sw, "Win32_DiskPartition", text_YourDiskPartition);
			AddMenu(sw, "Win32_Environment", text_YourEnvironment);
			AddMenu(sw, "Win32_OperatingSystem", text_YourOperatingSystem);
			AddMenu(sw, "Win32_PhysicalMemory", text_YourPhisicalMemory);
			AddMenu(sw, "Win32_VideoController", text_YourVideoController);
			sw.WriteLine("<CENTER>");
		}


		private delegate void SetProgresDelegat(double val);

		/// <summary>
		/// Runs on the UI thread. Convert.ToInt32 rounds to the nearest whole number, so step 1 of
		/// 12 (8.33) shows 8 and step 6 shows 50.
		/// </summary>
		private void SetProgresBeginInvoke(double val)
		{
			nProgressBar1.Value = Convert.ToInt32(val);
		}
		/// <summary>
		/// Called from the export thread, so the update is posted with BeginInvoke; the worker does
		/// not wait for it.
		/// </summary>
		private void SetProgres(double val)
		{
			this.BeginInvoke(new SetProgresDelegat(SetProgresBeginInvoke), new Object[]{val});
		}

		/// <summary>
		/// Percent of max: for example, 3 of 12 gives 25.0.
		/// </summary>
		double GetProcent(double val, double max)
		{
			return val*100/max;
		}

		private void ExportNow(string fileName)
		{

			// FileMode.Create overwrites an existing file at this path.
			FileStream fs = new FileStream(fileName, FileMode.Create);
			StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);

			// Equals the number of WMI classes exported below, so progress steps from 0 before the
			// first table to 100 after the twelfth.
			double maxVal = 12.0;

			sw.WriteLine("<HTML>");
			sw.WriteLine("<HEAD>");
			sw.WriteLine("<TITLE STYLE=\"font-size: 20pt; color: red;\">");

			sw.WriteLine(text_ThisFileIsGeneratedByQUASAREN + Quasaren.Common.Static.Version.GetVersion());
			sw.WriteLine("</TITLE>");
			sw.WriteLine("</HEAD>");
			sw.WriteLine("<BODY BGCOLOR='BLACK'>");
			sw.WriteLine("<CENTER>");
			sw.WriteLine("<H2 STYLE=\"font-size: 20pt; color: blue;\" >Example Vendor</H2>");
			sw.WriteLine("<H4><A HREF='http://www.vendor.example'>www.vendor.example</A></H4>");
			AddAllMenu(sw);
			
			SetProgres(GetProcent(0, maxVal));
			AddTable(sw, "Win32_LogicalDisk", text_YourDisk);

			SetProgres(GetProcent(1, maxVal));
			AddTable(sw, "Win32_Processor", text_YourProcessor);
			SetProgres(GetProcent(2, maxVal));
			AddTable(sw, "Win32_NetworkAdapter", text_YourNetworkAdapter);

			SetProgres(GetProcent(3, maxVal));
			AddTable(sw, "Win32_BaseBoard", text_YourBaseBoard);
			SetProgres(GetProcent(4, maxVal));
			AddTable(sw, "Win32_BIOS", text_YourBIOS);
			SetProgres(GetProcent(5, maxVal));
			AddTable(sw, "Win32_CacheMemory", text_YourCacheMemory);
			SetProgres(GetProcent(6, maxVal));
			AddTable(sw, "Win32_DiskDrive", text_YourDiskDrive);
			SetProgres(GetProcent(7, maxVal));
			AddTable(sw, "Win32_DiskPartition", text_YourDiskPartition);
			SetProgres(GetProcent(8, maxVal));
			AddTable(sw, "Win32_Environment", text_YourEnvironment);
			SetProgres(GetProcent(9, maxVal));
			AddTable(sw, "Win32_OperatingSystem", text_YourOperatingSystem);
			SetProgres(GetProcent(10, maxVal));
			AddTable(sw, "Win32_PhysicalMemory", text_YourPhisicalMemory);
			SetProgres(GetProcent(11, maxVal));
			AddTable(sw, "Win32_VideoController", text_YourVideoController);
			SetProgres(GetProcent(12, maxVal));

			sw.WriteLine("</CENTER>");
			sw.WriteLine("</BODY>");
			sw.WriteLine("</HTML>");
			// Closing the writer flushes the buffered UTF-8 text before the stream itself is
			// closed.
			sw.Close();
			sw.Dispose();
			fs.Close();
			fs.Dispose();
		}
		/// <summary>
		/// Runs on the background thread started by Start, so the long WMI queries do not block the
		/// window.
		/// </summary>
		private void BuildFile()
		{
			ExportNow(textBox_fileName.Text);
			this.BeginInvoke(new ThreadStart(OnNoVisableElement));


		}
		/// <summary>
		/// NSaveFileDialog.ShowDialog returns a bool here; false leaves the form unchanged. Hiding
		/// Start and the control box stops a second export or a close while the thread runs. The
		/// thread is a background thread, so it does not keep the process alive.
		/// </summary>
		private void ctrlNPicture_start_Click(object sender, System.EventArgs e)
		{
			if (textBox_fileName.Text == "")
			{
				if (!saveFileDialog1.ShowDialog())
				{
					return ;
				}
			}
			this.ControlBox = false;
			ctrlNPicture_start.Visible = false;
			ThreadStart ts = new ThreadStart(BuildFile);
			Thread t = new Thread(ts);
			t.IsBackground = true;
			t.Start();
		}

		/// <summary>
		/// Only opens the dialog; the path is stored by saveFileDialog1_FileOk.
		/// </summary>
		private void ctrlNPicture_export_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.ShowDialog();
		}
		/// <summary>
		/// Clean resources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Same disposal pattern as the other forms: the container is disposed only on an
			// explicit Dispose, then the base class.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initialize controls (VS Generated)
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExportSystemConfiguration));
            this.ctrlNPicture_export = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.textBox_fileName = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.saveFileDialog1 = new Quasaren.Forms.FileDialog.NSaveFileDialog();
            this.ctrlNPicture_start = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nProgressBar1 = new Quasaren.Forms.NBase_GUI.Controls.NProgressBar();
            this.SuspendLayout();
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            // 
            // ctrlNPicture_export
            // 
            this.ctrlNPicture_export.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_export.Location = new System.Drawing.Point(11, 9);
            this.ctrlNPicture_export.Name = "ctrlNPicture_export";
            this.ctrlNPicture_export.Size = new System.Drawing.Size(55, 15);
            this.ctrlNPicture_export.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_export.TabIndex = 68;
            this.ctrlNPicture_export.Text = "Path";
            this.ctrlNPicture_export.ToolTipString = "";
            this.ctrlNPicture_export.Click += new System.EventHandler(this.ctrlNPicture_export_Click);
            // 
            // textBox_fileName
            // 
            this.textBox_fileName.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.textBox_fileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_fileName.ForeColor = System.Drawing.Color.White;
            this.textBox_fileName.Location = new System.Drawing.Point(73, 6);
            this.textBox_fileName.Name = "textBox_fileName";
            this.textBox_fileName.ReadOnly = true;
            this.textBox_fileName.Size = new System.Drawing.Size(515, 21);
            this.textBox_fileName.TabIndex = 69;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "html";
            this.saveFileDialog1.Filter = "HTML|*.html";
            this.saveFileDialog1.Title = "File name";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // ctrlNPicture_start
            // 
            this.ctrlNPicture_start.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_start.Location = new System.Drawing.Point(531, 33);
            this.ctrlNPicture_start.Name = "ctrlNPicture_start";
            this.ctrlNPicture_start.Size = new System.Drawing.Size(55, 15);
            this.ctrlNPicture_start.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_start.TabIndex = 70;
            this.ctrlNPicture_start.Text = "Start";
            this.ctrlNPicture_start.ToolTipString = "";
            this.ctrlNPicture_start.Click += new System.EventHandler(this.ctrlNPicture_start_Click);
            // 
            // nProgressBar1
            // 
            this.nProgressBar1.Angle = 85F;
            this.nProgressBar1.Color1 = System.Drawing.Color.Orange;
            this.nProgressBar1.Color2 = System.Drawing.Color.Orange;
            this.nProgressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.nProgressBar1.Location = new System.Drawing.Point(0, 59);
            this.nProgressBar1.Name = "nProgressBar1";
            this.nProgressBar1.Rec = new System.Drawing.Rectangle(0, 0, 1, 4);
            this.nProgressBar1.Size = new System.Drawing.Size(598, 4);
            this.nProgressBar1.TabIndex = 71;
            this.nProgressBar1.Value = 0;
            // 
            // FormExportSystemConfiguration
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ClientSize = new System.Drawing.Size(598, 63);
            this.Controls.Add(this.nProgressBar1);
            this.Controls.Add(this.ctrlNPicture_start);
            this.Controls.Add(this.textBox_fileName);
            this.Controls.Add(this.ctrlNPicture_export);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormExportSystemConfiguration";
            this.ShowIcon = false;
            this.Text = "Export system configuration";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}

/*
 * Shows a fixed dialog that takes an IRecorder through ten wipe calls, from blocking new
 * connections to the final completion call. Start cleaning runs StartRemoveProcess on a new
 * thread. That thread calls the recorder methods one by one and pauses between calls. It posts
 * each checkbox result, and at the end the button state, back to the UI thread through
 * BeginInvoke. Break interrupts the worker and enables Close. The Enabled flags of the Start,
 * Break and Close buttons decide which action the user can take next.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Globalizator;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System.Threading;

namespace Quasaren.FileSystem.NRecorder_GUI.Controls
{
	/// <summary>
	/// Runs the wipe on a worker thread and ticks one read-only box per step with the bool that
	/// step returned.
	/// </summary>
	public class ReleaseLocationProgres : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared with the worker thread, which reads it once per step; it is null until Record is
		/// set.
		/// </summary>
		private Quasaren.Common.Interfaces.IRecorder record = null;
		
		/// <summary>
		/// Matches SetCheckedElementInvoke so that method can be marshalled to the UI thread by
		/// BeginInvoke.
		/// </summary>
		private delegate void SetCheckedElementDelegate(CheckBox element, bool value);
		/// <summary>
		/// Holds the worker started by Start cleaning so Break can interrupt it; null until the
		/// first run.
		/// </summary>
		private Thread removeThread = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Control
		/// <summary>
		/// All ten boxes have AutoCheck off, so a user click never changes them and only the
		/// worker's results do.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox_disconnect_all_files;
		private System.Windows.Forms.CheckBox checkBox_remove_database_file;
		private System.Windows.Forms.CheckBox checkBox_remove_message_file;		
		private System.Windows.Forms.CheckBox checkBox_remove_lock_file;
		private System.Windows.Forms.CheckBox checkBox_remove_data_files;
		private System.Windows.Forms.CheckBox checkBox_remove_settings_files;
		private System.Windows.Forms.CheckBox checkBox_remove_logins_files;
		private System.Windows.Forms.CheckBox checkBox_directory;
		private System.Windows.Forms.CheckBox checkBox_complet;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_clear;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_close;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_abort;
		#endregion Control

		/// <summary>
		/// After InitializeComponent the three buttons and the form get their colour again, and
		/// then the whole form is passed to TranslateControls.
		/// </summary>
		public ReleaseLocationProgres()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            ctrlNPicture_abort.BackColor = BasePalette.DimGray;
            ctrlNPicture_close.BackColor = BasePalette.DimGray;
            ctrlNPicture_clear.BackColor = BasePalette.DimGray;
            BackColor = BasePalette.DimGray;

			Quasaren.Globalizator.Globalizator.TranslateControls(this);
		}

		/// <summary>
		/// Must be set before Start cleaning is clicked, because the worker calls it without a null
		/// check.
		/// </summary>
		public IRecorder Record
		{
			get { return(record); }
			set { record = value; }
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			checkBox1.Checked = record.BlockNewConnection();
		}

		private void ctrlNPicture_clear_Click(object sender, System.EventArgs e)
		{
			// Disabling Start first keeps the dialog to one worker.
			ctrlNPicture_clear.Enabled = false;
			ctrlNPicture_abort.Enabled = true;
			// Each click makes a new thread. It is not marked as a background thread, so it can
			// keep the process alive until its steps finish or it is interrupted.
			removeThread=new Thread(new ThreadStart(StartRemoveProcess));
			removeThread.Start();
		}

		private void SetCheckedElementInvoke(CheckBox element, bool value)
		{ element.Checked = value; }

		private void SetCheckedElement(CheckBox element, bool value)
		{
			// Controls may only be changed on the UI thread. BeginInvoke queues the update without
			// making the worker wait for it.
			// Once the dialog has been closed there is nothing left to update.
			try
			{
				this.BeginInvoke(new SetCheckedElementDelegate(SetCheckedElementInvoke), new object[]{element, value});
			}
			catch (InvalidOperationException)
			{}
		}

		/// <summary>
		/// The form has no control box, so Close is the only way out. It is enabled only here and
		/// after Break.
		/// </summary>
		private void SetEnableCloseInvoke()
		{
			ctrlNPicture_close.Enabled = true;
			ctrlNPicture_abort.Enabled = false;
			ctrlNPicture_clear.Enabled = false;
		}

		private delegate void StartRemoveProcessDelegate();

		private void StartRemoveProcess()
		{
			// Each pause is 200 to 1499 ms, so the ten pauses add about 2 to 15 seconds.
			int min=200;
			int max=1500;
			// Seeded with the current second, 0 to 59, so two runs started at the same second of a
			// minute get the same pause sequence.
			Random ran = new Random(DateTime.Now.Second);

			// Steps run in a fixed order, and a false result does not stop the ones after it. An
			// interrupt ends the run at its next pause or blocking wait. Steps already done stay
			// done, and the worker exits quietly.
			try
			{
				// Each recorder call runs on this worker thread, so a slow step does not freeze
				// the dialog; only the resulting bool is queued for the UI thread.
				SetCheckedElement(checkBox1, record.BlockNewConnection());
				Thread.Sleep(ran.Next(min, max));
				SetCheckedElement(checkBox_disconnect_all_files, record.DisconnectWithAllFiles());
				Thread.Sleep(ran.Next(min, max));
				SetCheckedElement(checkBox_remove_database_file, record.RemoveDataBaseFile());
				Thread.Sleep(ran.Next(min, max));
				SetCheckedElement(checkBox_remove_message_file, record.RemoveMessageFile());
				Thread.Sleep(ran.Next(min, max));
				SetCheckedElement(checkBox_remove_lock_file, record.RemoveLockFile());
				Thread.Sleep(ran.Next(min, max));
				SetCheckedElement(checkBox_remove_data_files, record.RemoveDataFiles());
				Thread.Sleep(ran.Next(min, max));
				SetCheckedElement(checkBox_remove_settings_files, record.RemoveSettingsFile());
				Thread.Sleep(ran.Next(min, max));
				SetCheckedElement(checkBox_remove_logins_files, record.RemoveLoginsFile());
				Thread.Sleep(ran.Next(min, max));
				SetCheckedElement(checkBox_directory, record.RemoveDirectory());
				Thread.Sleep(ran.Next(min, max));
				SetCheckedElement(checkBox_complet, record.CompletRemoved());
				Thread.Sleep(ran.Next(min, max));
				// Reached only after the last pause; an interrupted run skips it, and Break
				// enables Close by itself instead.
				this.BeginInvoke(new ThreadStart(SetEnableCloseInvoke));
			}
			catch (ThreadInterruptedException)
			{}
		}

		/// <summary>
		/// Runs on the UI thread. Interrupt takes effect only when the worker sleeps or blocks. A
		/// recorder call that does not block runs to its end, and its box is still ticked before
		/// the next pause throws.
		/// </summary>
		private void ctrlNPicture_abort_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The empty catch also covers Break before any run, when removeThread is still null.
				removeThread.Interrupt();
			}
			catch
			{}
			// Start stays disabled, so a broken run cannot be resumed from this dialog.
			ctrlNPicture_clear.Enabled = false;
			ctrlNPicture_abort.Enabled = false;
			// Close becomes available at once, while the worker may still be finishing its current
			// step.
			ctrlNPicture_close.Enabled = true;
		}

		private void ctrlNPicture_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when Dispose is called from code and false on the finalizer path,
			// where only the base class cleans up.
			if( disposing )
			{				
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReleaseLocationProgres));
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox_disconnect_all_files = new System.Windows.Forms.CheckBox();
            this.checkBox_remove_database_file = new System.Windows.Forms.CheckBox();
            this.checkBox_remove_message_file = new System.Windows.Forms.CheckBox();
            this.checkBox_remove_lock_file = new System.Windows.Forms.CheckBox();
            this.checkBox_remove_data_files = new System.Windows.Forms.CheckBox();
            this.checkBox_remove_settings_files = new System.Windows.Forms.CheckBox();
            this.checkBox_remove_logins_files = new System.Windows.Forms.CheckBox();
            this.checkBox_directory = new System.Windows.Forms.CheckBox();
            this.checkBox_complet = new System.Windows.Forms.CheckBox();
            this.ctrlNPicture_abort = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_close = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_clear = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoCheck = false;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(33, 12);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(157, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Blocked all new connection.";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox_disconnect_all_files
            // 
            this.checkBox_disconnect_all_files.AutoCheck = false;
            this.checkBox_disconnect_all_files.AutoSize = true;
            this.checkBox_disconnect_all_files.Location = new System.Drawing.Point(33, 35);
            this.checkBox_disconnect_all_files.Name = "checkBox_disconnect_all_files";
            this.checkBox_disconnect_all_files.Size = new System.Drawing.Size(113, 17);
            this.checkBox_disconnect_all_files.TabIndex = 1;
            this.checkBox_disconnect_all_files.Text = "Disconnect all files";
            this.checkBox_disconnect_all_files.UseVisualStyleBackColor = true;
            // 
            // checkBox_remove_database_file
            // 
            this.checkBox_remove_database_file.AutoCheck = false;
            this.checkBox_remove_database_file.AutoSize = true;
            this.checkBox_remove_database_file.Location = new System.Drawing.Point(33, 58);
            this.checkBox_remove_database_file.Name = "checkBox_remove_database_file";
            this.checkBox_remove_database_file.Size = new System.Drawing.Size(134, 17);
            this.checkBox_remove_database_file.TabIndex = 2;
            this.checkBox_remove_database_file.Text = "Remove Data Base file";
            this.checkBox_remove_database_file.UseVisualStyleBackColor = true;
            // 
            // checkBox_remove_message_file
            // 
            this.checkBox_remove_message_file.AutoCheck = false;
            this.checkBox_remove_message_file.AutoSize = true;
            this.checkBox_remove_message_file.Location = new System.Drawing.Point(33, 81);
            this.checkBox_remove_message_file.Name = "checkBox_remove_message_file";
            this.checkBox_remove_message_file.Size = new System.Drawing.Size(127, 17);
            this.checkBox_remove_message_file.TabIndex = 3;
            this.checkBox_remove_message_file.Text = "Remove message file";
            this.checkBox_remove_message_file.UseVisualStyleBackColor = true;
            // 
            // checkBox_remove_lock_file
            // 
            this.checkBox_remove_lock_file.AutoCheck = false;
            this.checkBox_remove_lock_file.AutoSize = true;
            this.checkBox_remove_lock_file.Location = new System.Drawing.Point(33, 104);
            this.checkBox_remove_lock_file.Name = "checkBox_remove_lock_file";
            this.checkBox_remove_lock_file.Size = new System.Drawing.Size(103, 17);
            this.checkBox_remove_lock_file.TabIndex = 4;
            this.checkBox_remove_lock_file.Text = "Remove lock file";
            this.checkBox_remove_lock_file.UseVisualStyleBackColor = true;
            // 
            // checkBox_remove_data_files
            // 
            this.checkBox_remove_data_files.AutoCheck = false;
            this.checkBox_remove_data_files.AutoSize = true;
            this.checkBox_remove_data_files.Location = new System.Drawing.Point(33, 127);
            this.checkBox_remove_data_files.Name = "checkBox_remove_data_files";
            this.checkBox_remove_data_files.Size = new System.Drawing.Size(112, 17);
            this.checkBox_remove_data_files.TabIndex = 5;
            this.checkBox_remove_data_files.Text = "Remove data files";
            this.checkBox_remove_data_files.UseVisualStyleBackColor = true;
            // 
            // checkBox_remove_settings_files
            // 
            this.checkBox_remove_settings_files.AutoCheck = false;
            this.checkBox_remove_settings_files.AutoSize = true;
            this.checkBox_remove_settings_files.Location = new System.Drawing.Point(33, 150);
            this.checkBox_remove_settings_files.Name = "checkBox_remove_settings_files";
            this.checkBox_remove_settings_files.Size = new System.Drawing.Size(128, 17);
            this.checkBox_remove_settings_files.TabIndex = 12;
            this.checkBox_remove_settings_files.Text = "Remove settings files";
            this.checkBox_remove_settings_files.UseVisualStyleBackColor = true;
            // 
            // checkBox_remove_logins_files
            // 
            this.checkBox_remove_logins_files.AutoCheck = false;
            this.checkBox_remove_logins_files.AutoSize = true;
            this.checkBox_remove_logins_files.Location = new System.Drawing.Point(32, 173);
            this.checkBox_remove_logins_files.Name = "checkBox_remove_logins_files";
            this.checkBox_remove_logins_files.Size = new System.Drawing.Size(117, 17);
            this.checkBox_remove_logins_files.TabIndex = 14;
            this.checkBox_remove_logins_files.Text = "Remove logins files";
            this.checkBox_remove_logins_files.UseVisualStyleBackColor = true;
            // 
            // checkBox_directory
            // 
            this.checkBox_directory.AutoCheck = false;
            this.checkBox_directory.AutoSize = true;
            this.checkBox_directory.Location = new System.Drawing.Point(33, 196);
            this.checkBox_directory.Name = "checkBox_directory";
            this.checkBox_directory.Size = new System.Drawing.Size(111, 17);
            this.checkBox_directory.TabIndex = 16;
            this.checkBox_directory.Text = "Remove directory";
            this.checkBox_directory.UseVisualStyleBackColor = true;
            // 
            // checkBox_complet
            // 
            this.checkBox_complet.AutoCheck = false;
            this.checkBox_complet.AutoSize = true;
            this.checkBox_complet.Location = new System.Drawing.Point(33, 219);
            this.checkBox_complet.Name = "checkBox_complet";
            this.checkBox_complet.Size = new System.Drawing.Size(122, 17);
            this.checkBox_complet.TabIndex = 18;
            this.checkBox_complet.Text = "Completed removed";
            this.checkBox_complet.UseVisualStyleBackColor = true;
            // 
            // ctrlNPicture_abort
            // 
            this.ctrlNPicture_abort.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_abort.Location = new System.Drawing.Point(116, 254);
            this.ctrlNPicture_abort.Name = "ctrlNPicture_abort";
            this.ctrlNPicture_abort.Size = new System.Drawing.Size(74, 17);
            this.ctrlNPicture_abort.TabIndex = 22;
            this.ctrlNPicture_abort.Text = "Break";
            this.ctrlNPicture_abort.ToolTipString = "";
            this.ctrlNPicture_abort.Click += new System.EventHandler(this.ctrlNPicture_abort_Click);
            // 
            // ctrlNPicture_close
            // 
            this.ctrlNPicture_close.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_close.Enabled = false;
            this.ctrlNPicture_close.Location = new System.Drawing.Point(196, 254);
            this.ctrlNPicture_close.Name = "ctrlNPicture_close";
            this.ctrlNPicture_close.Size = new System.Drawing.Size(74, 17);
            this.ctrlNPicture_close.TabIndex = 21;
            this.ctrlNPicture_close.Text = "Close";
            this.ctrlNPicture_close.ToolTipString = "";
            this.ctrlNPicture_close.Click += new System.EventHandler(this.ctrlNPicture_close_Click);
            // 
            // ctrlNPicture_clear
            // 
            this.ctrlNPicture_clear.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_clear.Location = new System.Drawing.Point(12, 254);
            this.ctrlNPicture_clear.Name = "ctrlNPicture_clear";
            this.ctrlNPicture_clear.Size = new System.Drawing.Size(98, 17);
            this.ctrlNPicture_clear.TabIndex = 20;
            this.ctrlNPicture_clear.Text = "Start cleaning";
            this.ctrlNPicture_clear.ToolTipString = "";
            this.ctrlNPicture_clear.Click += new System.EventHandler(this.ctrlNPicture_clear_Click);
            // 
            // ReleaseLocationProgres
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ClientSize = new System.Drawing.Size(279, 287);
            this.ControlBox = false;
            this.Controls.Add(this.ctrlNPicture_abort);
            this.Controls.Add(this.ctrlNPicture_close);
            this.Controls.Add(this.ctrlNPicture_clear);
            this.Controls.Add(this.checkBox_complet);
            this.Controls.Add(this.checkBox_directory);
            this.Controls.Add(this.checkBox_remove_logins_files);
            this.Controls.Add(this.checkBox_remove_settings_files);
            this.Controls.Add(this.checkBox_remove_data_files);
            this.Controls.Add(this.checkBox_remove_lock_file);
            this.Controls.Add(this.checkBox_remove_message_file);
            this.Controls.Add(this.checkBox_remove_database_file);
            this.Controls.Add(this.checkBox_disconnect_all_files);
            this.Controls.Add(this.checkBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ReleaseLocationProgres";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "    Delete recorder space";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}

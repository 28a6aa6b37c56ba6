using System;
using System.Reflection;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using static Quasaren.Common.Root;

namespace Quasaren.Forms
{
	/// <summary>
	/// Grantable control
	/// </summary>
	public class FormGrantable : WeifenLuo.WinFormsUI.Docking.DockContent, Quasaren.Common.Interfaces.IUserGrantable
	{
		/// <summary>
		/// Grant category - &quot;App&quot; 
		/// </summary>
		private grantsType grantCategory = grantsType.App;

		/// <summary>
		/// Grant description string
		/// </summary>
		private string grantDescription = "";

		/// <summary>
		/// Collector container 
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// This field is never read; the AssemblyName property computes its value every time.
		/// </summary>
		private string assemblyName = "";

		/// <summary>
		/// Default construstor
		/// </summary>
		public FormGrantable()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Return grant category
		/// </summary>
		public grantsType GrantCategory
		{
			get{ return grantCategory; }
		}

		/// <summary>
		/// Set/return grant description
		/// </summary>
		public string GrantDescription
		{
			get{ return grantDescription; }
			set{ grantDescription = value; }
		}

		/// <summary>
		/// Return assembly name
		/// </summary>
		public string AssemblyName
		{
			get	
			{
				// FullName has the form "Name, Version=..., Culture=..., PublicKeyToken=...";
				// cutting at ", Version" leaves the simple assembly name.
				Assembly a = Assembly.GetExecutingAssembly();
				string s = a.FullName;
				int i = s.IndexOf(", Version");
				if (i != -1)
				{
					return s.Remove(i);
				}
				// Returns null if the full name has no version part.
				return null;
			}
			
		}

		/// <summary>
		/// Get grant for item
		/// </summary>
		/// <param name="reflectionName">Name</param>
		/// <returns>True if grant is set</returns>
		public bool GetGrant(string reflectionName)
		{
            try
            {
                if (Quasaren.Common.Root.BaseQuasarenRoot.UserManager.CurrentGroup != null)
                {
                    // Writes the current group to the debug output before every grant check.
                    System.Diagnostics.Debug.WriteLine(Quasaren.Common.Root.BaseQuasarenRoot.UserManager.CurrentGroup.ToString());
                }
                // If CurrentGroup is null, this throws; the catch then shows the error and denies
                // the grant.
                Quasaren.Common.Base.Accounts.Grants grants = Quasaren.Common.Root.BaseQuasarenRoot.UserManager.CurrentGroup.GrantsCategories.GetGrants(GrantCategory);
                // The lookup uses the name passed by the caller.
                return grants.GetGrant(reflectionName).HaveGrant;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return false;

            }
            
		}

		private void FormGrantable_Shown(object sender, System.EventArgs e)
		{
			// The grant is checked on each Shown event; a denied user sees the window but it is
			// disabled.
			Enabled = GetGrant(AssemblyName);
		}

		/// <summary>
		/// Return reflection name
		/// </summary>
		public string ReflectionName
		{
			get
			{
				Assembly a = Assembly.GetExecutingAssembly();
				string s = a.FullName;
				int i = s.IndexOf(", Version");
				if (i != -1)
				{
					// Example: assembly "Quasaren.Forms" with form Name "FormGrantable" gives
					// "Quasaren.Forms.FormGrantable".
					return s.Remove(i) + "." + Name;
				}
				return null;
			}
			
		}

		/// <summary>
		/// Clean resources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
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
			this.SuspendLayout();
			// 
			// FormGrantable
			// 
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "FormGrantable";
			this.TabText = "FormGrantable";
			this.Text = "FormGrantable";
			this.Shown += new System.EventHandler(this.FormGrantable_Shown);
			this.ResumeLayout(false);

		}
	}
}

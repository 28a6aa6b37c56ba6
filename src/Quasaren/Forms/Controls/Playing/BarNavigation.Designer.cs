namespace Quasaren.Forms.Controls.Playing
{
	partial class BarNavigation
	{
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_mouse_over_id = new System.Windows.Forms.Label();
			this.label_selected_element = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_mouse_over_id
			// 
			this.label_mouse_over_id.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
			this.label_mouse_over_id.ForeColor = System.Drawing.Color.Black;
			this.label_mouse_over_id.Location = new System.Drawing.Point(284, 0);
			this.label_mouse_over_id.Margin = new System.Windows.Forms.Padding(0);
			this.label_mouse_over_id.Name = "label_mouse_over_id";
			this.label_mouse_over_id.Size = new System.Drawing.Size(38, 15);
			this.label_mouse_over_id.TabIndex = 0;
			this.label_mouse_over_id.Text = "0";
			this.label_mouse_over_id.UseCompatibleTextRendering = true;
			this.label_mouse_over_id.Visible = false;
			// 
			// label_selected_element
			// 
			this.label_selected_element.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
			this.label_selected_element.ForeColor = System.Drawing.Color.Black;
			this.label_selected_element.Location = new System.Drawing.Point(0, 0);
			this.label_selected_element.Margin = new System.Windows.Forms.Padding(0);
			this.label_selected_element.Name = "label_selected_element";
			this.label_selected_element.Size = new System.Drawing.Size(38, 15);
			this.label_selected_element.TabIndex = 1;
			this.label_selected_element.Text = "0";
			this.label_selected_element.UseCompatibleTextRendering = true;
			// 
			// BarNavigation
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.label_selected_element);
			this.Controls.Add(this.label_mouse_over_id);
			this.DoubleBuffered = true;
			this.Name = "BarNavigation";
			this.Size = new System.Drawing.Size(475, 52);
			this.SizeChanged += new System.EventHandler(this.BarNavigation_SizeChanged);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label label_mouse_over_id;
		private System.Windows.Forms.Label label_selected_element;
	}
}

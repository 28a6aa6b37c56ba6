namespace Licensing.GUI.Forms
{
    partial class FormLicenses
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            nTabControl1 = new Quasaren.Forms.NBase_GUI.Controls.NTabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            registrationCtrl = new Licensing.GUI.Controls.RegistrationCtrl();
            tabPage2 = new System.Windows.Forms.TabPage();
            licensesInfoCtrl = new Licensing.GUI.Controls.LicensesInfoCtrl();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            nTabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // nTabControl1
            // 
            nTabControl1.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            nTabControl1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            nTabControl1.Controls.Add(tabPage1);
            nTabControl1.Controls.Add(tabPage2);
            nTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            nTabControl1.Location = new System.Drawing.Point(0, 0);
            nTabControl1.Name = "nTabControl1";
            nTabControl1.SelectedIndex = 0;
            nTabControl1.Size = new System.Drawing.Size(1325, 861);
            nTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(registrationCtrl);
            tabPage1.Location = new System.Drawing.Point(4, 29);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(1317, 828);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // registrationCtrl
            // 
            registrationCtrl.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            registrationCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            registrationCtrl.Location = new System.Drawing.Point(3, 3);
            registrationCtrl.Name = "registrationCtrl";
            registrationCtrl.Size = new System.Drawing.Size(1311, 822);
            registrationCtrl.TabIndex = 0;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(licensesInfoCtrl);
            tabPage2.Location = new System.Drawing.Point(4, 29);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(989, 821);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // licensesInfoCtrl
            // 
            licensesInfoCtrl.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            licensesInfoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            licensesInfoCtrl.Location = new System.Drawing.Point(3, 3);
            licensesInfoCtrl.Name = "licensesInfoCtrl";
            licensesInfoCtrl.Size = new System.Drawing.Size(983, 815);
            licensesInfoCtrl.TabIndex = 0;
            // 
            // FormLicenses
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1325, 861);
            Controls.Add(nTabControl1);
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Name = "FormLicenses";
            Text = "Licenses";
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            nTabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Quasaren.Forms.NBase_GUI.Controls.NTabControl nTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Licensing.GUI.Controls.RegistrationCtrl registrationCtrl;
        private Licensing.GUI.Controls.LicensesInfoCtrl licensesInfoCtrl;
    }
}

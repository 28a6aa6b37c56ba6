namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    partial class CtrlSetAudio
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
		{
            this.controlPickAudio = new Quasaren.Forms.FenvaZa.Controls.ControlPickAudio();
            this.SuspendLayout();
            // 
            // controlPickAudio
            // 
            this.controlPickAudio.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.controlPickAudio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPickAudio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.controlPickAudio.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.controlPickAudio.Location = new System.Drawing.Point(0, 0);
            this.controlPickAudio.Name = "controlPickAudio";
            this.controlPickAudio.Size = new System.Drawing.Size(391, 144);
            this.controlPickAudio.TabIndex = 0;
            // 
            // CtrlSetAudio
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.Controls.Add(this.controlPickAudio);
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.Name = "CtrlSetAudio";
            this.Size = new System.Drawing.Size(391, 144);
            this.ResumeLayout(false);

        }
		
		#endregion

        private Quasaren.Forms.FenvaZa.Controls.ControlPickAudio controlPickAudio;
    }
}

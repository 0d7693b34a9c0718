namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI
{
    partial class CSplashScreen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_LabelTitle = new System.Windows.Forms.Label();
            this.m_LabelText = new System.Windows.Forms.Label();
            this.m_Timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // m_LabelTitle
            // 
            this.m_LabelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_LabelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelTitle.Location = new System.Drawing.Point(0, 0);
            this.m_LabelTitle.Name = "m_LabelTitle";
            this.m_LabelTitle.Size = new System.Drawing.Size(400, 60);
            this.m_LabelTitle.TabIndex = 0;
            this.m_LabelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_LabelText
            // 
            this.m_LabelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelText.Location = new System.Drawing.Point(0, 60);
            this.m_LabelText.Name = "m_LabelText";
            this.m_LabelText.Size = new System.Drawing.Size(400, 60);
            this.m_LabelText.TabIndex = 1;
            this.m_LabelText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_Timer
            // 
            this.m_Timer.Interval = 1000;
            this.m_Timer.Tick += new System.EventHandler(this.m_Timer_Tick);
            // 
            // CSplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.m_LabelText);
            this.Controls.Add(this.m_LabelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CSplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_LabelTitle;
        private System.Windows.Forms.Label m_LabelText;
        private System.Windows.Forms.Timer m_Timer;
    }
}

namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI
{
    partial class CFormLogview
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
            this.m_ButtonClose = new System.Windows.Forms.Button();
            this.m_TextBoxLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_ButtonClose
            // 
            this.m_ButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_ButtonClose.Location = new System.Drawing.Point(212, 410);
            this.m_ButtonClose.Name = "m_ButtonClose";
            this.m_ButtonClose.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonClose.TabIndex = 0;
            this.m_ButtonClose.Text = "Close";
            this.m_ButtonClose.UseVisualStyleBackColor = true;
            // 
            // m_TextBoxLog
            // 
            this.m_TextBoxLog.Location = new System.Drawing.Point(12, 12);
            this.m_TextBoxLog.Multiline = true;
            this.m_TextBoxLog.Name = "m_TextBoxLog";
            this.m_TextBoxLog.ReadOnly = true;
            this.m_TextBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_TextBoxLog.Size = new System.Drawing.Size(474, 392);
            this.m_TextBoxLog.TabIndex = 1;
            // 
            // CFormLogview
            // 
            this.AcceptButton = this.m_ButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 440);
            this.Controls.Add(this.m_TextBoxLog);
            this.Controls.Add(this.m_ButtonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFormLogview";
            this.Text = "Softwareupdate log";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_ButtonClose;
        private System.Windows.Forms.TextBox m_TextBoxLog;
    }
}

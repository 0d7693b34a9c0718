namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI
{
    partial class CFormSoftwareUpdate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFormSoftwareUpdate));
            this.m_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.m_ButtonClose = new System.Windows.Forms.Button();
            this.m_Timer = new System.Windows.Forms.Timer(this.components);
            this.m_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanel
            // 
            this.m_TableLayoutPanel.AutoSize = true;
            this.m_TableLayoutPanel.ColumnCount = 1;
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Controls.Add(this.m_FlowLayoutPanel, 0, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_ButtonClose, 0, 1);
            this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.m_TableLayoutPanel.RowCount = 2;
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.m_TableLayoutPanel.Size = new System.Drawing.Size(695, 70);
            this.m_TableLayoutPanel.TabIndex = 0;
            // 
            // m_FlowLayoutPanel
            // 
            this.m_FlowLayoutPanel.AutoSize = true;
            this.m_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.m_FlowLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.m_FlowLayoutPanel.Name = "m_FlowLayoutPanel";
            this.m_FlowLayoutPanel.Size = new System.Drawing.Size(689, 29);
            this.m_FlowLayoutPanel.TabIndex = 0;
            // 
            // m_ButtonClose
            // 
            this.m_ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_ButtonClose.Enabled = false;
            this.m_ButtonClose.Location = new System.Drawing.Point(3, 38);
            this.m_ButtonClose.Name = "m_ButtonClose";
            this.m_ButtonClose.Size = new System.Drawing.Size(689, 29);
            this.m_ButtonClose.TabIndex = 1;
            this.m_ButtonClose.Text = "Close";
            this.m_ButtonClose.UseVisualStyleBackColor = true;
            this.m_ButtonClose.Click += new System.EventHandler(this.m_ButtonClose_Click);
            // 
            // m_Timer
            // 
            this.m_Timer.Interval = 250;
            this.m_Timer.Tick += new System.EventHandler(this.m_Timer_Tick);
            // 
            // CFormSoftwareUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(695, 70);
            this.ControlBox = false;
            this.Controls.Add(this.m_TableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CFormSoftwareUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Softwareupdate running... Please wait";
            this.m_TableLayoutPanel.ResumeLayout(false);
            this.m_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel m_FlowLayoutPanel;
        private System.Windows.Forms.Button m_ButtonClose;
        private System.Windows.Forms.Timer m_Timer;
    }
}

namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI
{
    partial class CControlSoftwareUpdate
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
            this.m_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_PanelLeft = new System.Windows.Forms.Panel();
            this.m_LabelStepStatus = new System.Windows.Forms.Label();
            this.m_LabelStep = new System.Windows.Forms.Label();
            this.m_LabelSerialNumber = new System.Windows.Forms.Label();
            this.m_LabelSerial = new System.Windows.Forms.Label();
            this.m_PanelMiddle = new System.Windows.Forms.Panel();
            this.m_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.m_PanelCenter = new System.Windows.Forms.Panel();
            this.m_ButtonViewLog = new System.Windows.Forms.Button();
            this.m_PictureBox = new System.Windows.Forms.PictureBox();
            this.m_TableLayoutPanel.SuspendLayout();
            this.m_PanelLeft.SuspendLayout();
            this.m_PanelMiddle.SuspendLayout();
            this.m_PanelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanel
            // 
            this.m_TableLayoutPanel.ColumnCount = 4;
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 314F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.m_TableLayoutPanel.Controls.Add(this.m_PanelLeft, 0, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_PanelMiddle, 1, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_PanelCenter, 2, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_PictureBox, 3, 0);
            this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.m_TableLayoutPanel.RowCount = 1;
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.m_TableLayoutPanel.Size = new System.Drawing.Size(790, 37);
            this.m_TableLayoutPanel.TabIndex = 0;
            // 
            // m_PanelLeft
            // 
            this.m_PanelLeft.Controls.Add(this.m_LabelStepStatus);
            this.m_PanelLeft.Controls.Add(this.m_LabelStep);
            this.m_PanelLeft.Controls.Add(this.m_LabelSerialNumber);
            this.m_PanelLeft.Controls.Add(this.m_LabelSerial);
            this.m_PanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelLeft.Location = new System.Drawing.Point(3, 3);
            this.m_PanelLeft.Name = "m_PanelLeft";
            this.m_PanelLeft.Size = new System.Drawing.Size(308, 31);
            this.m_PanelLeft.TabIndex = 0;
            // 
            // m_LabelStepStatus
            // 
            this.m_LabelStepStatus.AutoSize = true;
            this.m_LabelStepStatus.Location = new System.Drawing.Point(205, 8);
            this.m_LabelStepStatus.Name = "m_LabelStepStatus";
            this.m_LabelStepStatus.Size = new System.Drawing.Size(93, 13);
            this.m_LabelStepStatus.TabIndex = 3;
            this.m_LabelStepStatus.Text = "Waiting for device";
            // 
            // m_LabelStep
            // 
            this.m_LabelStep.AutoSize = true;
            this.m_LabelStep.Location = new System.Drawing.Point(141, 8);
            this.m_LabelStep.Name = "m_LabelStep";
            this.m_LabelStep.Size = new System.Drawing.Size(32, 13);
            this.m_LabelStep.TabIndex = 2;
            this.m_LabelStep.Text = "Step:";
            // 
            // m_LabelSerialNumber
            // 
            this.m_LabelSerialNumber.AutoSize = true;
            this.m_LabelSerialNumber.Location = new System.Drawing.Point(53, 8);
            this.m_LabelSerialNumber.Name = "m_LabelSerialNumber";
            this.m_LabelSerialNumber.Size = new System.Drawing.Size(82, 13);
            this.m_LabelSerialNumber.TabIndex = 1;
            this.m_LabelSerialNumber.Text = "9876RZ012345";
            // 
            // m_LabelSerial
            // 
            this.m_LabelSerial.AutoSize = true;
            this.m_LabelSerial.Location = new System.Drawing.Point(3, 8);
            this.m_LabelSerial.Name = "m_LabelSerial";
            this.m_LabelSerial.Size = new System.Drawing.Size(44, 13);
            this.m_LabelSerial.TabIndex = 0;
            this.m_LabelSerial.Text = "Device:";
            // 
            // m_PanelMiddle
            // 
            this.m_PanelMiddle.Controls.Add(this.m_ProgressBar);
            this.m_PanelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelMiddle.Location = new System.Drawing.Point(317, 3);
            this.m_PanelMiddle.Name = "m_PanelMiddle";
            this.m_PanelMiddle.Size = new System.Drawing.Size(342, 31);
            this.m_PanelMiddle.TabIndex = 1;
            // 
            // m_ProgressBar
            // 
            this.m_ProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ProgressBar.ForeColor = System.Drawing.Color.Blue;
            this.m_ProgressBar.Location = new System.Drawing.Point(0, 0);
            this.m_ProgressBar.Name = "m_ProgressBar";
            this.m_ProgressBar.Size = new System.Drawing.Size(342, 31);
            this.m_ProgressBar.Step = 1;
            this.m_ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.m_ProgressBar.TabIndex = 0;
            // 
            // m_PanelCenter
            // 
            this.m_PanelCenter.Controls.Add(this.m_ButtonViewLog);
            this.m_PanelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelCenter.Location = new System.Drawing.Point(665, 3);
            this.m_PanelCenter.Name = "m_PanelCenter";
            this.m_PanelCenter.Size = new System.Drawing.Size(82, 31);
            this.m_PanelCenter.TabIndex = 2;
            // 
            // m_ButtonViewLog
            // 
            this.m_ButtonViewLog.Enabled = false;
            this.m_ButtonViewLog.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonViewLog.Name = "m_ButtonViewLog";
            this.m_ButtonViewLog.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonViewLog.TabIndex = 0;
            this.m_ButtonViewLog.Text = "View log";
            this.m_ButtonViewLog.UseVisualStyleBackColor = true;
            this.m_ButtonViewLog.Click += new System.EventHandler(this.m_ButtonViewLog_Click);
            // 
            // m_PictureBox
            // 
            this.m_PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PictureBox.Image = global::VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI.Properties.Resources.symbol_success;
            this.m_PictureBox.Location = new System.Drawing.Point(753, 3);
            this.m_PictureBox.Name = "m_PictureBox";
            this.m_PictureBox.Size = new System.Drawing.Size(34, 31);
            this.m_PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_PictureBox.TabIndex = 3;
            this.m_PictureBox.TabStop = false;
            // 
            // CControlSoftwareUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_TableLayoutPanel);
            this.Name = "CControlSoftwareUpdate";
            this.Size = new System.Drawing.Size(790, 37);
            this.m_TableLayoutPanel.ResumeLayout(false);
            this.m_PanelLeft.ResumeLayout(false);
            this.m_PanelLeft.PerformLayout();
            this.m_PanelMiddle.ResumeLayout(false);
            this.m_PanelCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel;
        private System.Windows.Forms.Panel m_PanelLeft;
        private System.Windows.Forms.Panel m_PanelMiddle;
        private System.Windows.Forms.Panel m_PanelCenter;
        private System.Windows.Forms.Label m_LabelSerial;
        private System.Windows.Forms.ProgressBar m_ProgressBar;
        private System.Windows.Forms.Button m_ButtonViewLog;
        private System.Windows.Forms.PictureBox m_PictureBox;
        private System.Windows.Forms.Label m_LabelSerialNumber;
        private System.Windows.Forms.Label m_LabelStep;
        private System.Windows.Forms.Label m_LabelStepStatus;
    }
}

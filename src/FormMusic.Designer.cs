namespace renbeRen
{
    partial class FormMusic
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEQs = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelEQBand = new System.Windows.Forms.Label();
            this.lmEQParamLabel = new renbeRen.lmUI.lmEQParamLabel();
            this.panelMusicInput = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelMusicInput = new System.Windows.Forms.Label();
            this.labelMusicInputPort = new System.Windows.Forms.Label();
            this.panelMusicInputGain = new System.Windows.Forms.Panel();
            this.cmbMusicGain = new renbeRen.lmUI.Controls.lmComboBox();
            this.labelMusicInputGain = new System.Windows.Forms.Label();
            this.panelMusicInputPort = new System.Windows.Forms.Panel();
            this.rdoPort2 = new renbeRen.lmUI.Controls.lmRdoButton();
            this.rdoPort1 = new renbeRen.lmUI.Controls.lmRdoButton();
            this.panelEQs.SuspendLayout();
            this.panelMusicInput.SuspendLayout();
            this.panelMusicInputGain.SuspendLayout();
            this.panelMusicInputPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(9, 0);
            this.panelEQs.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(830, 263);
            this.panelEQs.TabIndex = 5;
            this.panelEQs.Text = "9段EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.AutoSize = true;
            this.labelEQBand.Location = new System.Drawing.Point(12, 13);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(59, 12);
            this.labelEQBand.TabIndex = 1;
            this.labelEQBand.Text = "9 band EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Location = new System.Drawing.Point(23, 13);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(60, 230);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // panelMusicInput
            // 
            this.panelMusicInput.borderVisibleRight = true;
            this.panelMusicInput.Controls.Add(this.labelMusicInput);
            this.panelMusicInput.Controls.Add(this.labelMusicInputPort);
            this.panelMusicInput.Controls.Add(this.panelMusicInputGain);
            this.panelMusicInput.Controls.Add(this.labelMusicInputGain);
            this.panelMusicInput.Controls.Add(this.panelMusicInputPort);
            this.panelMusicInput.isShowLabel = false;
            this.panelMusicInput.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.panelMusicInput.Location = new System.Drawing.Point(839, 0);
            this.panelMusicInput.Margin = new System.Windows.Forms.Padding(0);
            this.panelMusicInput.Name = "panelMusicInput";
            this.panelMusicInput.Size = new System.Drawing.Size(422, 263);
            this.panelMusicInput.TabIndex = 4;
            this.panelMusicInput.Text = "音乐输入";
            // 
            // labelMusicInput
            // 
            this.labelMusicInput.AutoSize = true;
            this.labelMusicInput.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusicInput.Location = new System.Drawing.Point(174, 17);
            this.labelMusicInput.Name = "labelMusicInput";
            this.labelMusicInput.Size = new System.Drawing.Size(84, 14);
            this.labelMusicInput.TabIndex = 7;
            this.labelMusicInput.Text = "Music Input";
            // 
            // labelMusicInputPort
            // 
            this.labelMusicInputPort.AutoSize = true;
            this.labelMusicInputPort.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusicInputPort.Location = new System.Drawing.Point(81, 71);
            this.labelMusicInputPort.Name = "labelMusicInputPort";
            this.labelMusicInputPort.Size = new System.Drawing.Size(77, 14);
            this.labelMusicInputPort.TabIndex = 6;
            this.labelMusicInputPort.Text = "Music Port";
            // 
            // panelMusicInputGain
            // 
            this.panelMusicInputGain.Controls.Add(this.cmbMusicGain);
            this.panelMusicInputGain.Location = new System.Drawing.Point(182, 138);
            this.panelMusicInputGain.Name = "panelMusicInputGain";
            this.panelMusicInputGain.Size = new System.Drawing.Size(147, 28);
            this.panelMusicInputGain.TabIndex = 4;
            // 
            // cmbMusicGain
            // 
            this.cmbMusicGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMusicGain.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbMusicGain.FormattingEnabled = true;
            this.cmbMusicGain.Items.AddRange(new object[] {
            "0dB",
            "3dB",
            "6dB"});
            this.cmbMusicGain.Location = new System.Drawing.Point(16, 5);
            this.cmbMusicGain.Name = "cmbMusicGain";
            this.cmbMusicGain.Size = new System.Drawing.Size(115, 23);
            this.cmbMusicGain.TabIndex = 0;
            // 
            // labelMusicInputGain
            // 
            this.labelMusicInputGain.AutoSize = true;
            this.labelMusicInputGain.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusicInputGain.Location = new System.Drawing.Point(81, 146);
            this.labelMusicInputGain.Name = "labelMusicInputGain";
            this.labelMusicInputGain.Size = new System.Drawing.Size(77, 14);
            this.labelMusicInputGain.TabIndex = 0;
            this.labelMusicInputGain.Text = "Music Gain";
            // 
            // panelMusicInputPort
            // 
            this.panelMusicInputPort.Controls.Add(this.rdoPort2);
            this.panelMusicInputPort.Controls.Add(this.rdoPort1);
            this.panelMusicInputPort.Location = new System.Drawing.Point(198, 63);
            this.panelMusicInputPort.Name = "panelMusicInputPort";
            this.panelMusicInputPort.Size = new System.Drawing.Size(94, 30);
            this.panelMusicInputPort.TabIndex = 2;
            // 
            // rdoPort2
            // 
            this.rdoPort2.AutoSize = true;
            this.rdoPort2.DisplayOrder = renbeRen.lmUI.Controls.DisplayOrder.TextBox;
            this.rdoPort2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoPort2.Location = new System.Drawing.Point(57, 5);
            this.rdoPort2.MaxRadius = 8;
            this.rdoPort2.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoPort2.MinRadius = 4;
            this.rdoPort2.Name = "rdoPort2";
            this.rdoPort2.Size = new System.Drawing.Size(32, 22);
            this.rdoPort2.TabIndex = 6;
            this.rdoPort2.TabStop = true;
            this.rdoPort2.Text = "2";
            this.rdoPort2.UseVisualStyleBackColor = true;
            // 
            // rdoPort1
            // 
            this.rdoPort1.AutoSize = true;
            this.rdoPort1.DisplayOrder = renbeRen.lmUI.Controls.DisplayOrder.TextBox;
            this.rdoPort1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoPort1.Location = new System.Drawing.Point(3, 5);
            this.rdoPort1.MaxRadius = 8;
            this.rdoPort1.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoPort1.MinRadius = 4;
            this.rdoPort1.Name = "rdoPort1";
            this.rdoPort1.Size = new System.Drawing.Size(32, 22);
            this.rdoPort1.TabIndex = 6;
            this.rdoPort1.TabStop = true;
            this.rdoPort1.Text = "1";
            this.rdoPort1.UseVisualStyleBackColor = true;
            // 
            // FormMusic
            // 
            this.activeEQIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1260, 263);
            this.Controls.Add(this.panelEQs);
            this.Controls.Add(this.panelMusicInput);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormMusic";
            this.Text = "FormMusic";
            this.Load += new System.EventHandler(this.FormMusic_Load);
            this.panelEQs.ResumeLayout(false);
            this.panelEQs.PerformLayout();
            this.panelMusicInput.ResumeLayout(false);
            this.panelMusicInput.PerformLayout();
            this.panelMusicInputGain.ResumeLayout(false);
            this.panelMusicInputPort.ResumeLayout(false);
            this.panelMusicInputPort.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelMusicInputGain;
        private System.Windows.Forms.Panel panelMusicInputGain;
        private System.Windows.Forms.Panel panelMusicInputPort;
        private lmUI.Controls.lmPanelWithLabel panelMusicInput;
        private lmUI.Controls.lmPanelWithLabel panelEQs;
        private lmUI.lmEQParamLabel lmEQParamLabel;
        private lmUI.Controls.lmRdoButton rdoPort1;
        private lmUI.Controls.lmRdoButton rdoPort2;
        private System.Windows.Forms.Label labelMusicInputPort;
        private lmUI.Controls.lmComboBox cmbMusicGain;
        private System.Windows.Forms.Label labelEQBand;
        private System.Windows.Forms.Label labelMusicInput;
    }
}

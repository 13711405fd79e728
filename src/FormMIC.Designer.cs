namespace renbeRen
{
    public partial class FormMIC
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created only when the designer adds components, so it can be null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class must still run so its own resources are released.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMIC));
            this.panelEQs = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelEQBand = new System.Windows.Forms.Label();
            this.panelEQ = new System.Windows.Forms.Panel();
            this.lmEQParamLabel = new renbeRen.lmUI.lmEQParamLabel();
            this.panelMICGroup = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelMICGroup = new System.Windows.Forms.Label();
            this.radioGroupB = new renbeRen.lmUI.Controls.MICGroupBRdo();
            this.radioGroupA = new renbeRen.lmUI.Controls.MICGroupARdo();
            this.panelMICHPF = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelHPF = new System.Windows.Forms.Label();
            this.lmSliderFreq = new renbeRen.lmUI.lmSliderFreq();
            this.panelAutoMute = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelAutoMute = new System.Windows.Forms.Label();
            this.udbMute = new renbeRen.lmUI.Controls.UpDownBox();
            this.panelFrequenceShift = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelMICFBE = new System.Windows.Forms.Label();
            this.udbFBE = new renbeRen.lmUI.Controls.UpDownBox();
            this.panelEQs.SuspendLayout();
            this.panelMICGroup.SuspendLayout();
            this.panelMICHPF.SuspendLayout();
            this.panelAutoMute.SuspendLayout();
            this.panelFrequenceShift.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.panelEQ);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(0, 0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(845, 265);
            this.panelEQs.TabIndex = 7;
            this.panelEQs.Text = "15段EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.AutoSize = true;
            this.labelEQBand.Location = new System.Drawing.Point(3, 8);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(65, 12);
            this.labelEQBand.TabIndex = 2;
            this.labelEQBand.Text = "15 band EQ";
            // 
            // panelEQ
            // 
            this.panelEQ.AutoScroll = true;
            this.panelEQ.BackColor = System.Drawing.Color.Transparent;
            this.panelEQ.Location = new System.Drawing.Point(93, 0);
            this.panelEQ.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQ.Name = "panelEQ";
            this.panelEQ.Size = new System.Drawing.Size(738, 253);
            this.panelEQ.TabIndex = 1;
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Location = new System.Drawing.Point(25, 0);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(62, 230);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // panelMICGroup
            // 
            this.panelMICGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMICGroup.borderVisibleBottom = true;
            this.panelMICGroup.borderVisibleRight = true;
            this.panelMICGroup.Controls.Add(this.labelMICGroup);
            this.panelMICGroup.Controls.Add(this.radioGroupB);
            this.panelMICGroup.Controls.Add(this.radioGroupA);
            this.panelMICGroup.isShowLabel = false;
            this.panelMICGroup.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopCenter;
            this.panelMICGroup.Location = new System.Drawing.Point(849, 0);
            this.panelMICGroup.Name = "panelMICGroup";
            this.panelMICGroup.Size = new System.Drawing.Size(418, 88);
            this.panelMICGroup.TabIndex = 6;
            this.panelMICGroup.Text = "麦克风(组选择)";
            // 
            // labelMICGroup
            // 
            this.labelMICGroup.AutoSize = true;
            this.labelMICGroup.Location = new System.Drawing.Point(154, 8);
            this.labelMICGroup.Name = "labelMICGroup";
            this.labelMICGroup.Size = new System.Drawing.Size(107, 12);
            this.labelMICGroup.TabIndex = 2;
            this.labelMICGroup.Text = "MIC(Group Select)";
            // 
            // radioGroupB
            // 
            this.radioGroupB.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioGroupB.BackgroundImage")));
            this.radioGroupB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioGroupB.Checked = false;
            this.radioGroupB.FlatAppearance.BorderSize = 0;
            this.radioGroupB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioGroupB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioGroupB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioGroupB.Location = new System.Drawing.Point(220, 35);
            this.radioGroupB.Name = "radioGroupB";
            this.radioGroupB.Size = new System.Drawing.Size(88, 26);
            this.radioGroupB.TabIndex = 1;
            this.radioGroupB.Text = "MIC Group B";
            this.radioGroupB.UseVisualStyleBackColor = false;
            // 
            // radioGroupA
            // 
            this.radioGroupA.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioGroupA.BackgroundImage")));
            this.radioGroupA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioGroupA.Checked = true;
            this.radioGroupA.FlatAppearance.BorderSize = 0;
            this.radioGroupA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioGroupA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioGroupA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioGroupA.Location = new System.Drawing.Point(100, 35);
            this.radioGroupA.Name = "radioGroupA";
            this.radioGroupA.Size = new System.Drawing.Size(88, 26);
            this.radioGroupA.TabIndex = 0;
            this.radioGroupA.Text = "MIC Group A";
            this.radioGroupA.UseVisualStyleBackColor = false;
            // 
            // panelMICHPF
            // 
            this.panelMICHPF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMICHPF.borderVisibleBottom = true;
            this.panelMICHPF.borderVisibleRight = true;
            this.panelMICHPF.Controls.Add(this.labelHPF);
            this.panelMICHPF.Controls.Add(this.lmSliderFreq);
            this.panelMICHPF.isShowLabel = false;
            this.panelMICHPF.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopCenter;
            this.panelMICHPF.Location = new System.Drawing.Point(849, 177);
            this.panelMICHPF.Name = "panelMICHPF";
            this.panelMICHPF.Size = new System.Drawing.Size(418, 88);
            this.panelMICHPF.TabIndex = 6;
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.Location = new System.Drawing.Point(32, 33);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(65, 12);
            this.labelHPF.TabIndex = 1;
            this.labelHPF.Text = "麦克风高通";
            // 
            // lmSliderFreq
            // 
            this.lmSliderFreq.currIndex = -1;
            this.lmSliderFreq.Location = new System.Drawing.Point(96, 27);
            this.lmSliderFreq.Name = "lmSliderFreq";
            this.lmSliderFreq.Size = new System.Drawing.Size(262, 26);
            this.lmSliderFreq.TabIndex = 0;
            // 
            // panelAutoMute
            // 
            this.panelAutoMute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAutoMute.borderVisibleBottom = true;
            this.panelAutoMute.borderVisibleRight = true;
            this.panelAutoMute.Controls.Add(this.labelAutoMute);
            this.panelAutoMute.Controls.Add(this.udbMute);
            this.panelAutoMute.isShowLabel = false;
            this.panelAutoMute.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopCenter;
            this.panelAutoMute.Location = new System.Drawing.Point(1058, 88);
            this.panelAutoMute.Name = "panelAutoMute";
            this.panelAutoMute.Size = new System.Drawing.Size(209, 88);
            this.panelAutoMute.TabIndex = 6;
            this.panelAutoMute.Text = "噪声门";
            // 
            // labelAutoMute
            // 
            this.labelAutoMute.AutoSize = true;
            this.labelAutoMute.Location = new System.Drawing.Point(66, 10);
            this.labelAutoMute.Name = "labelAutoMute";
            this.labelAutoMute.Size = new System.Drawing.Size(65, 12);
            this.labelAutoMute.TabIndex = 2;
            this.labelAutoMute.Text = "Noise Gate";
            // 
            // udbMute
            // 
            this.udbMute.BackColor = System.Drawing.Color.White;
            this.udbMute.currIndex = -1;
            this.udbMute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udbMute.Location = new System.Drawing.Point(65, 32);
            this.udbMute.Name = "udbMute";
            this.udbMute.SelectedIndex = -1;
            this.udbMute.Size = new System.Drawing.Size(75, 21);
            this.udbMute.TabIndex = 5;
            // 
            // panelFrequenceShift
            // 
            this.panelFrequenceShift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrequenceShift.borderVisibleBottom = true;
            this.panelFrequenceShift.borderVisibleRight = true;
            this.panelFrequenceShift.Controls.Add(this.labelMICFBE);
            this.panelFrequenceShift.Controls.Add(this.udbFBE);
            this.panelFrequenceShift.isShowLabel = false;
            this.panelFrequenceShift.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopCenter;
            this.panelFrequenceShift.Location = new System.Drawing.Point(849, 88);
            this.panelFrequenceShift.Name = "panelFrequenceShift";
            this.panelFrequenceShift.Size = new System.Drawing.Size(209, 88);
            this.panelFrequenceShift.TabIndex = 5;
            this.panelFrequenceShift.Text = "麦克风移频";
            // 
            // labelMICFBE
            // 
            this.labelMICFBE.AutoSize = true;
            this.labelMICFBE.Location = new System.Drawing.Point(40, 10);
            this.labelMICFBE.Name = "labelMICFBE";
            this.labelMICFBE.Size = new System.Drawing.Size(119, 12);
            this.labelMICFBE.TabIndex = 2;
            this.labelMICFBE.Text = "MIC Frequency Shift";
            // 
            // udbFBE
            // 
            this.udbFBE.BackColor = System.Drawing.Color.White;
            this.udbFBE.currIndex = -1;
            this.udbFBE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udbFBE.Location = new System.Drawing.Point(61, 32);
            this.udbFBE.Name = "udbFBE";
            this.udbFBE.SelectedIndex = -1;
            this.udbFBE.Size = new System.Drawing.Size(75, 21);
            this.udbFBE.TabIndex = 5;
            // 
            // activeEQIndex
            // 
            this.activeEQIndex = 0;
            // 
            // FormMIC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1260, 263);
            this.Controls.Add(this.panelEQs);
            this.Controls.Add(this.panelMICGroup);
            this.Controls.Add(this.panelMICHPF);
            this.Controls.Add(this.panelAutoMute);
            this.Controls.Add(this.panelFrequenceShift);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormMIC";
            this.Text = "FormMIC";
            this.Load += new System.EventHandler(this.FormMIC_Load);
            this.panelEQs.ResumeLayout(false);
            this.panelEQs.PerformLayout();
            this.panelMICGroup.ResumeLayout(false);
            this.panelMICGroup.PerformLayout();
            this.panelMICHPF.ResumeLayout(false);
            this.panelMICHPF.PerformLayout();
            this.panelAutoMute.ResumeLayout(false);
            this.panelAutoMute.PerformLayout();
            this.panelFrequenceShift.ResumeLayout(false);
            this.panelFrequenceShift.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-owned field; it is disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private renbeRen.lmUI.lmEQParamLabel lmEQParamLabel;
        private System.Windows.Forms.Panel panelEQ;
        private lmUI.Controls.lmPanelWithLabel panelFrequenceShift;
        private lmUI.Controls.lmPanelWithLabel panelAutoMute;
        private lmUI.Controls.lmPanelWithLabel panelMICHPF;
        private lmUI.Controls.lmPanelWithLabel panelEQs;
        /// <summary>
        /// currIndex starts at -1 in the designer, and the constructor's UpdateMIC is what loads a
        /// real value.
        /// </summary>
        private lmUI.lmSliderFreq lmSliderFreq;
        private System.Windows.Forms.Label labelHPF;
        private lmUI.Controls.lmPanelWithLabel panelMICGroup;
        private lmUI.Controls.MICGroupBRdo radioGroupB;
        private lmUI.Controls.MICGroupARdo radioGroupA;
        private lmUI.Controls.UpDownBox udbFBE;
        private lmUI.Controls.UpDownBox udbMute;
        private System.Windows.Forms.Label labelEQBand;
        private System.Windows.Forms.Label labelAutoMute;
        private System.Windows.Forms.Label labelMICFBE;
        private System.Windows.Forms.Label labelMICGroup;
    }
}

namespace renbeRen
{
  partial class FormOutput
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOutput));
      this.labelTone = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.rdoBright = new renbeRen.lmUI.Controls.lmRdoButton();
      this.rdoGentle = new renbeRen.lmUI.Controls.lmRdoButton();
      this.chkRCHMute = new renbeRen.lmUI.Controls.ChkMute();
      this.chkLCHMute = new renbeRen.lmUI.Controls.ChkMute();
      this.lmCHDelay1 = new renbeRen.lmUI.lmCHDelay();
      this.lmOutput21 = new renbeRen.lmUI.lmOutput2();
      this.lmOutput11 = new renbeRen.lmUI.lmOutput1();
      this.SuspendLayout();
      // 
      // labelTone
      // 
      this.labelTone.AutoSize = true;
      this.labelTone.Location = new System.Drawing.Point(891, 234);
      this.labelTone.Name = "labelTone";
      this.labelTone.Size = new System.Drawing.Size(35, 12);
      this.labelTone.TabIndex = 23;
      this.labelTone.Text = "Tone:";
      // 
      // panel1
      // 
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(570, 276);
      this.panel1.TabIndex = 28;
      // 
      // rdoBright
      // 
      this.rdoBright.AutoSize = true;
      this.rdoBright.Location = new System.Drawing.Point(1011, 229);
      this.rdoBright.MaxRadius = 8;
      this.rdoBright.MinimumSize = new System.Drawing.Size(22, 22);
      this.rdoBright.MinRadius = 4;
      this.rdoBright.Name = "rdoBright";
      this.rdoBright.Size = new System.Drawing.Size(59, 22);
      this.rdoBright.TabIndex = 26;
      this.rdoBright.TabStop = true;
      this.rdoBright.Text = "Bright";
      this.rdoBright.UseVisualStyleBackColor = true;
      // 
      // rdoGentle
      // 
      this.rdoGentle.AutoSize = true;
      this.rdoGentle.Location = new System.Drawing.Point(948, 229);
      this.rdoGentle.MaxRadius = 8;
      this.rdoGentle.MinimumSize = new System.Drawing.Size(22, 22);
      this.rdoGentle.MinRadius = 4;
      this.rdoGentle.Name = "rdoGentle";
      this.rdoGentle.Size = new System.Drawing.Size(59, 22);
      this.rdoGentle.TabIndex = 26;
      this.rdoGentle.TabStop = true;
      this.rdoGentle.Text = "Gentle";
      this.rdoGentle.UseVisualStyleBackColor = true;
      // 
      // chkRCHMute
      // 
      this.chkRCHMute.BackColor = System.Drawing.Color.Transparent;
      this.chkRCHMute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRCHMute.BackgroundImage")));
      this.chkRCHMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.chkRCHMute.Checked = false;
      this.chkRCHMute.FlatAppearance.BorderSize = 0;
      this.chkRCHMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.chkRCHMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.chkRCHMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.chkRCHMute.isMute = false;
      this.chkRCHMute.Location = new System.Drawing.Point(1175, 227);
      this.chkRCHMute.Name = "chkRCHMute";
      this.chkRCHMute.Size = new System.Drawing.Size(83, 25);
      this.chkRCHMute.TabIndex = 25;
      this.chkRCHMute.Text = "R CH Mute";
      this.chkRCHMute.UseVisualStyleBackColor = false;
      // 
      // chkLCHMute
      // 
      this.chkLCHMute.BackColor = System.Drawing.Color.Transparent;
      this.chkLCHMute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkLCHMute.BackgroundImage")));
      this.chkLCHMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.chkLCHMute.Checked = false;
      this.chkLCHMute.FlatAppearance.BorderSize = 0;
      this.chkLCHMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.chkLCHMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.chkLCHMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.chkLCHMute.isMute = false;
      this.chkLCHMute.Location = new System.Drawing.Point(1086, 227);
      this.chkLCHMute.Name = "chkLCHMute";
      this.chkLCHMute.Size = new System.Drawing.Size(83, 25);
      this.chkLCHMute.TabIndex = 25;
      this.chkLCHMute.Text = "L CH Mute";
      this.chkLCHMute.UseVisualStyleBackColor = false;
      // 
      // lmCHDelay1
      // 
      this.lmCHDelay1.BackColor = System.Drawing.Color.White;
      this.lmCHDelay1.Location = new System.Drawing.Point(886, 177);
      this.lmCHDelay1.Name = "lmCHDelay1";
      this.lmCHDelay1.Size = new System.Drawing.Size(367, 45);
      this.lmCHDelay1.TabIndex = 6;
      // 
      // lmOutput21
      // 
      this.lmOutput21.BackColor = System.Drawing.Color.White;
      this.lmOutput21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
      this.lmOutput21.Location = new System.Drawing.Point(885, 0);
      this.lmOutput21.Name = "lmOutput21";
      this.lmOutput21.Size = new System.Drawing.Size(384, 266);
      this.lmOutput21.TabIndex = 5;
      // 
      // lmOutput11
      // 
      this.lmOutput11.BackColor = System.Drawing.Color.White;
      this.lmOutput11.Location = new System.Drawing.Point(577, 0);
      this.lmOutput11.Name = "lmOutput11";
      this.lmOutput11.Size = new System.Drawing.Size(308, 265);
      this.lmOutput11.TabIndex = 4;
      // 
      // FormOutput
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1260, 271);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.labelTone);
      this.Controls.Add(this.rdoBright);
      this.Controls.Add(this.rdoGentle);
      this.Controls.Add(this.chkRCHMute);
      this.Controls.Add(this.chkLCHMute);
      this.Controls.Add(this.lmCHDelay1);
      this.Controls.Add(this.lmOutput21);
      this.Controls.Add(this.lmOutput11);
      this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "FormOutput";
      this.Text = "FormMainOutput";
      this.Load += new System.EventHandler(this.FormOutput_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private renbeRen.lmUI.lmOutput1 lmOutput11;
    private renbeRen.lmUI.lmCHDelay lmCHDelay1;
    public renbeRen.lmUI.lmOutput2 lmOutput21;
    private System.Windows.Forms.Label labelTone;
    private renbeRen.lmUI.Controls.ChkMute chkLCHMute;
    private renbeRen.lmUI.Controls.ChkMute chkRCHMute;
    private renbeRen.lmUI.Controls.lmRdoButton rdoGentle;
    private renbeRen.lmUI.Controls.lmRdoButton rdoBright;
    private System.Windows.Forms.Panel panel1;
  }
}

/*
 * Binds the music page to the shared music and system modules. Port and gain controls write
 * straight into the system module, and UpdateMusic copies the module values back into those
 * controls. The EQ side fills the base form's EQ fields from the music module and hands work mode,
 * pass and reset changes on to it. InitUIFormData refreshes the whole page, and a single listener
 * can be told when the work selection changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using renbeRen.lmUI;
using renbeRen.lmUI.Controls;

namespace renbeRen
{
    public partial class FormMusic : lmFormBase
    {
        public lmMusicModule musicModule = lmModules.GetInstance().music;
        public lmSystemModule systemModule = lmModules.GetInstance().system;

        private EventHandler UpdateEQPassStateHandler;

        #region 构造函数

        public FormMusic(lmEQPanel panel)
        {
            InitializeComponent();

            Init(panel);
            InitEQOption();
            RegisterHandler();

            // Recorded after Init and handler setup, so any use of the index waits for the form to
            // be fully built.
            _currModuleIndex = this.musicModule.ModuleIndex;
        }

        #endregion

        private void FormMusic_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor, so translated texts are applied once
            // the controls exist.
            LoadLanguage();
        }

        public override void InitUIFormData()
        {
            InitEQs();
            // Calls the base version directly, so the override below that creates and places new
            // EQ controls is not run here.
            base.InitEQParams();
            this.ActiveEQParam(musicModule.currEQIndex);

            if (isActive)
            {
                UpdateEQPanel();
            }

            UpdateMusic();
            CheckPermissions();
        }

        public void CheckPermissions()
        {
            // Only the plain User role loses the gain control; every other role can change it.
            panelMusicInputGain.Enabled = !(systemModule.user == lmCore.lmUser.User);
        }

        #region 音乐输入

        void rdo_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            // Switching ports fires CheckedChanged on both buttons; the unchecked one returns
            // here, so only the newly checked button writes the port.
            if (!rdo.Checked)
            {
                return;
            }

            if (rdo == rdoPort1)
            {
                systemModule.musicInputPort = lmCore.lmMusicInputPort.Port1;
            }
            else if (rdo == rdoPort2)
            {
                systemModule.musicInputPort = lmCore.lmMusicInputPort.Port2;
            }
        }

        void cmbMusicGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo order 0dB, 3dB, 6dB is taken to match the enum order: index 1 becomes the
            // second lmMusicInputGain value.
            systemModule.musicInputGain = (lmMusicInputGain)this.cmbMusicGain.SelectedIndex;
        }

        void RegisterHandler()
        {
            rdoPort1.CheckedChanged += new EventHandler(rdo_CheckedChanged);
            rdoPort2.CheckedChanged += new EventHandler(rdo_CheckedChanged);
            cmbMusicGain.SelectedIndexChanged += new EventHandler(cmbMusicGain_SelectedIndexChanged);
        }

        void RemoveHandler()
        {
            // Removal works with a new delegate because delegates compare equal by target and
            // method.
            rdoPort1.CheckedChanged -= new EventHandler(rdo_CheckedChanged);
            rdoPort2.CheckedChanged -= new EventHandler(rdo_CheckedChanged);
            cmbMusicGain.SelectedIndexChanged -= new EventHandler(cmbMusicGain_SelectedIndexChanged);
        }

        private void UpdateMusic()
        {
            // Handlers are detached first so setting the controls from the module does not fire
            // the change handlers and write the same values back.
            RemoveHandler();

            if (systemModule.musicInputPort == lmMusicInputPort.Port1)
            {
                rdoPort1.Checked = true;
            }
            else
            {
                // Any port other than Port1 is shown as port 2.
                rdoPort2.Checked = true;
            }

            cmbMusicGain.SelectedIndex = (int)systemModule.musicInputGain;

            RegisterHandler();
        }
        #endregion

        #region 处理EQ参数的选中状态

        public void UpdateEQPanel()
        {
            EQPanel.BindingMusicModule(musicModule);
            EQPanel.ActiveEQ(activeEQIndex);
        }

        protected override void InitEQs()
        {
            EQNum = musicModule.EQCount;
            EQs = musicModule.EQs;
        }

        protected override void InitEQParams()
        {
            EQParams = new lmEQParam[EQNum];

            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i] = new lmEQParam();

                // Bands sit in one row to the right of the label. With the label at x 23 and 60
                // wide, band 0 starts at 83 and band 1 at 83 + width + 6.
                EQParams[i].Location = new Point(
                    lmEQParamLabel.Location.X + lmEQParamLabel.Width + i * (EQParams[i].Width + 6),
                    lmEQParamLabel.Location.Y);
                // Names are one-based: EQ1, EQ2 and so on.
                EQParams[i].Name = "EQ" + (i + 1).ToString();
                EQParams[i].TabIndex = 1;
            }

            panelEQs.Controls.AddRange(EQParams);

            base.InitEQParams();
        }

        #endregion

        #region 设置工作模式和工作选择
        public override void SetWorkMode(lmWorkMode wm)
        {
            musicModule.workMode = wm;
            // The EQ panel stays editable only when the module is neither in auto mode nor in
            // pass.
            panelEQs.Enabled = !musicModule.isAuto && !musicModule.isPass;
            EQPanel.isAuto = musicModule.isAuto;
        }

        public override void SetWorkSelect(lmWorkSelect ws)
        {
            musicModule.workSelect = ws;
            UpdateUI();

            if (UpdateEQPassStateHandler != null)
            {
                // The listener runs after the UI has been rebuilt for the new selection, so it
                // sees the new EQ set.
                UpdateEQPassStateHandler(this, EventArgs.Empty);
            }
        }

        private void UpdateUI()
        {
            InitEQs();
            base.InitEQParams();
            UpdateEQPanel();
        }

        public override void EQReset()
        {
            musicModule.Reset();
            // Re-reads the parameters after the module reset before the panel redraws every band.
            base.InitEQParams();
            EQPanel.UpdateAllEQ();
        }

        public override void EQPass(bool isPass)
        {
            musicModule.isPass = isPass;
            EQPanel.isEQPass = isPass;
            panelEQs.Enabled = !musicModule.isAuto && !isPass;
        }

        public void UpdateWorkStatus()
        {
            InitUIFormData();
        }
        #endregion

        public void RegisterUpdateEQPassStateHandler(EventHandler handler)
        {
            // Assignment replaces any earlier listener; only one can be registered at a time.
            UpdateEQPassStateHandler = handler;
        }

        #region 多语言

        public void LoadLanguage()
        {
            string err = "";
            if (!lmMultiLanguage.LoadLanguage(this, out err))
            {
                MessageBox.Show(err + Environment.NewLine +
                    lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}

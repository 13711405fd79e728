/*
 * Edits microphone settings for two module groups, A and B, both taken from the shared lmModules
 * instance, and shows their EQs on the EQ panel passed to the constructor. The group radio buttons
 * set currMicGroup, and a real change runs SwitchGroup. SwitchGroup rebuilds the EQ parameter
 * controls in panelEQ, rebinds the EQ panel to the chosen module and reloads the HPF, frequency
 * shift and noise gate controls. User edits on those controls flow through MICValueChanged into
 * the module fields, and EQ edits go out through commSvc with the selected module's index. While
 * the form writes values into its own controls, it detaches its change handlers so those writes
 * are not fed back into the modules.
 */
using renbeRen.lmUI.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using lmUtility;

namespace renbeRen
{

    public partial class FormMIC : lmUI.lmFormBase
    {
        #region  

        /// <summary>
        /// Group A settings. Every accessor in this form switches between this module and
        /// micBModule by testing for GroupA, so any value other than GroupA selects micBModule.
        /// </summary>
        public lmMICModule micModule = lmModules.GetInstance().mic;
        public lmMICBModule micBModule = lmModules.GetInstance().micB;

        /// <summary>
        /// Backing field for currMicGroup. It starts at the enum's default value, and only the
        /// property setter changes it.
        /// </summary>
        MICGroup _currMicGroup;

        /// <summary>
        /// /与EQPanel交互，更新EQPanel的状态
        /// </summary>
        EventHandler UpdateEQPassStateHandler;

        /// <summary>
        /// The EQ panel is used by the base form after Init. Changes from the controls are routed
        /// to MICValueChanged.
        /// </summary>
        public FormMIC(lmUI.lmEQPanel panel)
        {
            InitializeComponent();

            Init(panel);

            // The value lists are bound before any change handler is attached, so setting up the
            // controls cannot write into the modules.
            udbFBE.BindingList(lmMICModule.MIC_FBEs);
            udbMute.BindingList(lmMICModule.MIC_MUTEs);
            lmSliderFreq.BindingList(lmMICModule.MIC_HPFFreqs);
            _currModuleIndex = micModule.ModuleIndex;

            // Registration comes last so that only user edits from here on reach MICValueChanged.
            RegisterMICChangedHandler();
        }

        #endregion

        #region 

        /// <summary>
        /// 窗口的加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMIC_Load(object sender, EventArgs e)
        {
            LoadLanguage();

            // Focusing the HPF slider makes filter 0 the active filter on the EQ panel.
            lmSliderFreq.GotFocusHandler += new EventHandler(lmSliderFilter_GotFocus);

            //默认选择A组
            this.radioGroupA.Checked = true;

            //绑定组的按钮的切换函数
            radioGroupA.CheckedChanged += new EventHandler(radioGroup_CheckedChanged);
            // Both handlers are attached after group A was checked above, so the initial selection
            // does not trigger SwitchGroup. Both buttons share one handler, which tells them apart
            // by sender.
            radioGroupB.CheckedChanged += new EventHandler(radioGroup_CheckedChanged);
        }

        /// <summary>
        /// radio checked changed的处理函数
        /// 当点了组选择的按钮就切换currModuleGroup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioGroup_CheckedChanged(object sender, EventArgs e)
        {
            lmUI.Controls.lmRdo rdo = sender as lmUI.Controls.lmRdo;
            // Only the button that became checked acts. An event raised by a button being
            // unchecked is ignored.
            if (rdo.Checked)
            {
                if (rdo.Equals(radioGroupA))
                {
                    currMicGroup = MICGroup.GroupA;
                }
                else if (rdo.Equals(radioGroupB))
                {
                    currMicGroup = MICGroup.GroupB;
                }
            }
        }

        /// <summary>
        /// 注册获得更新EQPanel的EQ Passing状态的Handler
        /// </summary>
        /// <param name="handler"></param>
        public void RegisterUpdateEQPassStateHandler(EventHandler handler)
        {
            // Assignment rather than +=, so only one listener is kept and a later call replaces
            // the earlier one.
            UpdateEQPassStateHandler = handler;
        }

        /// <summary>
        /// 设置MIC组
        /// 组改变时更新数据
        /// </summary>
        public MICGroup currMicGroup
        {
            get
            {
                return _currMicGroup;
            }
            set
            {
                // Setting the group that is already selected is a no-op, so SwitchGroup runs only
                // on a real change.
                if (_currMicGroup != value)
                {
                    _currMicGroup = value;
                    //更新数据
                    SwitchGroup();
                }
            }
        }

        /// <summary>
        /// 更新mic A和mic B组的数据
        /// </summary>
        public void SwitchGroup()
        {
            // InitEQs must run first, because InitEQParams sizes its control array from the EQNum
            // that InitEQs sets.
            InitEQs();

            InitEQParams();

            ActiveEQParam(this.currEQIndex);

            UpdateEQControlPanel();

            // Every group other than group A is treated as group B.
            if (currMicGroup == MICGroup.GroupA)
            {
                EQPanel.BindingMICModule(micModule);
            }
            else
            {
                EQPanel.BindingMICBModule(micBModule);
            }

            // The EQ panel is rebound before the EQ is activated, so activeEQIndex refers to the
            // new group's EQs.
            EQPanel.ActiveEQ(activeEQIndex);

            UpdateMIC();

            UpdateEQBandLabel();

            // Notifies the listener set through RegisterUpdateEQPassStateHandler, so it can show
            // the new group's pass state. Nothing happens if no listener was registered.
            if (UpdateEQPassStateHandler != null)
            {
                UpdateEQPassStateHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 获得当前的EQ Index
        /// </summary>
        public int currEQIndex
        {
            get
            {
                // Reads the selected EQ index kept by the current group's module, so each group
                // remembers its own selection.
                if (currMicGroup == MICGroup.GroupA)
                {
                    return micModule._currEQIndex;
                }
                else
                {
                    return micBModule._currEQIndex;
                }
            }
        }

        /// <summary>
        /// 当前组的EQ Pass状态
        /// </summary>
        private bool MicEQIsPass
        {
            get
            {
                // Reads and writes the pass flag on the current group's module only.
                if (currMicGroup == MICGroup.GroupA)
                {
                    return micModule.isPass;
                }
                else
                {
                    return micBModule.isPass;
                }
            }
            set
            {
                if (currMicGroup == MICGroup.GroupA)
                {
                    micModule.isPass = value;
                }
                else
                {
                    micBModule.isPass = value;
                }
            }
        }
        #endregion

        #region 

        /// <summary>
        /// 绑定控件值改变的事件
        /// </summary>
        private void RegisterMICChangedHandler()
        {
            udbFBE.SelectedIndexChanged += new EventHandler<EventArgs>(MICValueChanged);
            udbMute.SelectedIndexChanged += new EventHandler<EventArgs>(MICValueChanged);
            // The slider uses its own register call instead of an event, so detaching must go
            // through RemoveValueChanged.
            lmSliderFreq.RegisterValueChanged(new EventHandler(MICValueChanged));
        }

        /// <summary>
        /// 注销控件值改变的事件
        /// </summary>
        private void RemoveMICChangedHandler()
        {
            // C# delegate equality compares target and method, so a new delegate for
            // MICValueChanged removes the one added in RegisterMICChangedHandler.
            udbFBE.SelectedIndexChanged -= new EventHandler<EventArgs>(MICValueChanged);
            udbMute.SelectedIndexChanged -= new EventHandler<EventArgs>(MICValueChanged);
            lmSliderFreq.RemoveValueChanged(new EventHandler(MICValueChanged));
        }

        /// <summary>
        /// 屏蔽combobox的mouse wheel的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void comboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the event handled stops the default wheel handling, so only the one-step
            // change below applies.
            HandledMouseEventArgs h = e as HandledMouseEventArgs;
            if (h != null) { h.Handled = true; }//屏蔽滚动事件
            ComboBox box = sender as ComboBox;
            // A positive delta moves the index up by one, and zero or negative moves it down,
            // clamped to 0..Count-1. With 5 items, index 4 stays at 4 on wheel up. Index -1 goes
            // to 0 on wheel up and stays at -1 on wheel down.
            if (e.Delta > 0)
            {
                if (box.SelectedIndex < box.Items.Count - 1)
                {
                    box.SelectedIndex++;
                }
            }
            else
                if (box.SelectedIndex > 0)
                {
                    box.SelectedIndex--;
                }
        }

        /// <summary>
        /// lmslider得到焦点就表示它获得激活的滤波器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            // Does nothing when no EQ panel is set.
            if (EQPanel != null)
            {
                EQPanel.ActiveFilter(0);
            }
        }

        /// <summary>
        /// 控件值改变后的处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MICValueChanged(object sender, EventArgs e)
        {
            // The sender decides which field is written. Frequency shift and noise gate are
            // written only to micModule, whichever group is selected, while the HPF goes to the
            // current group's module.
            if (object.Equals(sender, udbFBE))
            {
                micModule.fbe = udbFBE.SelectedIndex;
            }
            else if (object.Equals(sender, udbMute))
            {
                micModule.mute = udbMute.SelectedIndex;
            }
            else if (object.Equals(sender, lmSliderFreq))
            {
                // Marks the slider and filter 0 as active, the same state that focusing the slider
                // or dragging the filter point gives.
                lmSliderFreq.Focused = true;
                activeFilterIndex = 0;
                if (currMicGroup == MICGroup.GroupA)
                {
                    micModule.hpf = lmSliderFreq.currIndex;
                }
                else
                {
                    micBModule.hpf = lmSliderFreq.currIndex;
                }

                // Redraws the filter point and the display so the graph shows the new HPF index.
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
        }
        #endregion

        #region 

        /// <summary>
        /// 初始化要显示的EQ
        /// </summary>
        protected override void InitEQs()
        {
            // Sets the EQ count and EQ list that the base form and InitEQParams read.
            if (currMicGroup == MICGroup.GroupA)
            {
                base.EQNum = micModule.EQCount;
                base.EQs = micModule.EQs;
            }
            else
            {
                base.EQNum = micBModule.EQCount;
                base.EQs = micBModule.EQs;
            }
        }

        /// <summary>
        /// 必须实现这个函数来初始化panelEQ的控件
        /// </summary>
        protected override void InitEQParams()
        {
            // Builds one lmEQParam per EQ, laid out left to right in columns each 6 pixels wider
            // than a control. If Width were 40, the third control (i = 2) would sit at x = 92.
            base.EQParams = new lmUI.lmEQParam[base.EQNum];
            for (int i = 0; i < base.EQNum; i++)
            {
                EQParams[i] = new lmUI.lmEQParam();
                EQParams[i].Location = new Point((EQParams[i].Width + 6) * i, 0);
                EQParams[i].Name = "EQ" + (i + 1).ToString();
                EQParams[i].TabIndex = 1;
            }
            // Controls from the previous group are disposed, which removes them, before the new
            // set is added.
            while (panelEQ.Controls.Count > 0)
            {
                panelEQ.Controls[0].Dispose();
            }
            panelEQ.Controls.AddRange(EQParams);

            // One scroll step equals one column pitch, so each click moves the view by exactly one
            // EQ control. This needs EQNum of at least one, because EQParams[0] is read here.
            panelEQ.HorizontalScroll.LargeChange = EQParams[0].Width + 6;
            panelEQ.HorizontalScroll.SmallChange = EQParams[0].Width + 6;

            // The base version runs only after the new controls are in panelEQ.
            base.InitEQParams();
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        public override void InitUIFormData()
        {
            // Unlike SwitchGroup, this calls the base InitEQParams directly, so the existing
            // controls in panelEQ are kept rather than rebuilt.
            InitEQs();

            base.InitEQParams();

            ActiveEQParam(this.currEQIndex);

            UpdateEQControlPanel();

            // The EQ panel is rebound only while this form is active. The HPF, frequency shift and
            // noise gate controls are refreshed in either case.
            if (base.isActive)
            {
                if (currMicGroup == MICGroup.GroupA)
                {
                    EQPanel.BindingMICModule(micModule);
                }
                else
                {
                    EQPanel.BindingMICBModule(micBModule);
                }
                EQPanel.ActiveEQ(activeEQIndex);
            }

            UpdateMIC();
        }

        /// <summary>
        /// 更新Mic的EQ
        /// </summary>
        /// <param name="eq"></param>
        protected override void UpdateEQ(lmEQ.lmEQ eq)
        {
            if (currMicGroup == MICGroup.GroupA)
            {
                // Sends the changed EQ under the module index of the selected group, so group B
                // edits go to micBModule's index.
                commSvc.UpdateModuleEQ(micModule.ModuleIndex, eq);
            }
            else
            {
                commSvc.UpdateModuleEQ(micBModule.ModuleIndex, eq);
            }
        }

        /// <summary>
        /// 重置mic当前的组的EQ
        /// </summary>
        public override void EQReset()
        {
            if (currMicGroup == MICGroup.GroupA)
            {
                // Resets the selected group's module. The other group is left as it is.
                micModule.Reset();
            }
            else
            {
                micBModule.Reset();
            }
            // Reloads the controls and every EQ point on the graph from the reset module, then
            // reselects the active EQ.
            base.InitEQParams();

            EQPanel.UpdateAllEQPoints();
            EQPanel.ActiveEQ(activeEQIndex);
        }

        /// <summary>
        /// mic EQ Pass
        /// </summary>
        /// <param name="isPass"></param>
        public override void EQPass(bool isPass)
        {
            if (currMicGroup == MICGroup.GroupA)
            {
                // Stores the flag on the current group's module, and mirrors it on the EQ panel
                // and in panelEQ. The EQ controls are disabled while the EQ is in pass.
                micModule.isPass = isPass;
            }
            else
            {
                micBModule.isPass = isPass;
            }
            EQPanel.isEQPass = isPass;
            panelEQ.Enabled = !isPass;
        }

        /// <summary>
        /// 根据Mic的EQ state来更新当前Mic的EQ操作状态
        /// </summary>
        public void UpdateEQControlPanel()
        {
            if (currMicGroup == MICGroup.GroupA)
            {
                // The controls stay editable only while the selected group's EQ is not in pass.
                this.panelEQ.Enabled = !micModule.isPass;
            }
            else
            {
                this.panelEQ.Enabled = !micBModule.isPass;
            }
        }

        /// <summary>
        /// 更新EQPanel的MIC数据
        /// </summary>
        public void UpdateEQPanel()
        {
            // Binds micModule no matter which group is selected.
            EQPanel.BindingMICModule(micModule);
        }

        /// <summary>
        /// 更新mic数据 mutetime
        /// </summary>
        public void UpdateMIC()
        {
            // Handlers are detached while values are written so these writes are not sent back
            // into the modules through MICValueChanged. They are reattached afterward.
            RemoveMICChangedHandler();

            if (currMicGroup == MICGroup.GroupA)
            {
                // The HPF comes from the current group. Frequency shift and noise gate always come
                // from micModule, matching where MICValueChanged stores them.
                lmSliderFreq.currIndex = micModule.hpf;
            }
            else
            {
                lmSliderFreq.currIndex = micBModule.hpf;
            }
            udbFBE.currIndex = micModule.fbe;
            udbMute.currIndex = micModule.mute;
            
            RegisterMICChangedHandler();
        }


        /// <summary>
        /// 交互HPF，更新值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FilterChanged(object sender, EventArgs e)
        {
            // Handles a filter point changed on the EQ panel. The point's frequency index becomes
            // both the slider position and the current group's hpf, keeping graph and slider in
            // step.
            lmUtility.FilterChangedEventArgs filterArgs = e as lmUtility.FilterChangedEventArgs;
            lmSliderFreq.Focused = true;
            activeFilterIndex = 0;

            lmSliderFreq.currIndex = filterArgs._fPoint.EQ.freqIndex;
            if (currMicGroup == MICGroup.GroupA)
            {
                micModule.hpf = filterArgs._fPoint.EQ.freqIndex;
            }
            else
            {
                micBModule.hpf = filterArgs._fPoint.EQ.freqIndex;
            }
        }
        #endregion

        #region 多语言

        /// <summary>
        /// 将界面加载成当前语言
        /// </summary>
        public void LoadLanguage()
        {
            string errString = string.Empty;
            // On failure the loader's error text is shown, followed by localized resource strings.
            // The EQ band label is updated in either case.
            if (!lmMultiLanguage.LoadLanguage(this, out errString))
            {
                System.Windows.Forms.MessageBox.Show(
                     errString + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            UpdateEQBandLabel();
        }

        //显示EQ的段数
        public void UpdateEQBandLabel()
        {
            // Builds the label from the current group's band count and the language setting. A
            // BandCount of 15 gives "15段EQ" in Chinese or "15 band EQ" otherwise.
            if (currMicGroup == MICGroup.GroupA)
            {
                if (lmConfig.GetInstance().isChinese)
                {
                    this.labelEQBand.Text = micModule.BandCount.ToString() + "段EQ";
                }
                else
                {
                    this.labelEQBand.Text = micModule.BandCount.ToString() + " band EQ";
                }
            }
            else
            {
                if (lmConfig.GetInstance().isChinese)
                {
                    this.labelEQBand.Text = micBModule.BandCount.ToString() + "段EQ";
                }
                else
                {
                    this.labelEQBand.Text = micBModule.BandCount.ToString() + " band EQ";
                }
            }
        }
        #endregion



        /// <summary>
        /// A public read-only view of the current group's EQ pass flag.
        /// </summary>
        public bool isPass
        {
            get
            {
                if (currMicGroup == MICGroup.GroupA)
                {
                    return micModule.isPass;
                }
                else
                {

                    return micBModule.isPass;
                }
            }
        }

        micfsDT micfs_dt = new micfsDT();
        noiseGateDT noisegate_dt = new noiseGateDT();
        micHPFDT michpf_dt = new micHPFDT();
    }
}

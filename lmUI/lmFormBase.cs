/*
 * Edits a set of EQ bands through one column control per band and sends each edited band to the
 * device through the comm service, using the page's module index. A subclass fills EQNum and EQs
 * in InitEQs and creates the EQParams in InitEQParams before it calls the base binder, and Init
 * runs the two in that order. The shared graph panel's Pass box, Reset button and mode options
 * reach the virtual hooks only while isActive is true, because other pages can subscribe to the
 * same panel. lmOutput7BandEQ is one such page for a single output, with its columns placed 56
 * pixels apart inside its own panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lmComm;
using lmCore;
using lmUtility;

namespace renbeRen.lmUI
{
    /// <summary>
    /// The base of the EQ pages: the band columns, the shared graph and the strip's options, acted on
    /// only while the page isActive.
    /// </summary>
    public class lmFormBase : Form
    {
        protected lmEQPanel EQPanel;
        protected int _currModuleIndex;
        protected int EQNum;
        protected lmEQ.lmEQ[] EQs;
        protected lmEQParam[] EQParams;
        protected lmCommService commSvc = lmCommService.GetInstance();

        /// <summary>
        /// Index of the highlighted column; ActiveEQParam is the only code here that sets it.
        /// </summary>
        public int activeEQIndex;
        public int activeFilterIndex;
        /// <summary>
        /// Set from outside the page; while it is false, this page ignores the panel's Pass, Reset
        /// and mode events.
        /// </summary>
        public bool isActive;

        #region 初始化

        /// <summary>
        /// Keeps the panel, subscribes to its Pass box and Reset button, and builds the columns.
        /// </summary>
        public void Init(lmEQPanel panel)
        {
            // Scaling runs before InitEQs and InitEQParams, so only the controls already added are
            // rescaled, and the columns created afterwards keep their designed pixel sizes.
            ScaleToDesign(this);
            EQPanel = panel;
            panel.chkPass.CheckedChanged += delegate
            {
                // Changes made while the panel's syncing flag is set do not reach EQPass.
                if (isActive && !panel.syncing)
                {
                    EQPass(panel.chkPass.Checked);
                }
            };
            panel.btnReset.Click += delegate
            {
                if (isActive)
                {
                    EQReset();
                }
            };
            // InitEQs must run first, because InitEQParams loops up to EQNum and indexes EQs with
            // it.
            InitEQs();
            InitEQParams();
        }

        /// <summary>
        /// Subscribes to the strip's Manual / Auto and Sing / Disco options.
        /// </summary>
        public void InitEQOption()
        {
            EQPanel.RegisterEQModeChangedHandler(delegate (object sender, EventArgs e)
            {
                if (!isActive)
                {
                    return;
                }
                EQModeOption option = ((EQModeOptionEventArgs)e).option;
                // Manual and Auto go to SetWorkMode; every other option goes to SetWorkSelect.
                if (option == EQModeOption.Manual || option == EQModeOption.Auto)
                {
                    SetWorkMode(option == EQModeOption.Auto ? lmWorkMode.Auto : lmWorkMode.Manual);
                }
                else
                {
                    // Only Disco maps to Disco, so Sing, and any option other than the four,
                    // becomes lmWorkSelect.Sing.
                    SetWorkSelect(option == EQModeOption.Disco ? lmWorkSelect.Disco : lmWorkSelect.Sing);
                }
            });
        }

        protected virtual void InitEQs()
        {
        }

        /// <summary>
        /// Binds each column to its band: an edit sends the band and redraws the graph, activating a
        /// column activates its band.
        /// </summary>
        protected virtual void InitEQParams()
        {
            for (int i = 0; i < EQNum; i++)
            {
                // Each iteration copies i into its own variable; a lambda that captured i would
                // see the loop's final value, EQNum, in every handler.
                int index = i;
                lmEQ.lmEQ eq = EQs[i];
                // BindingEQ loads the band's values into the column without sending them.
                EQParams[i].BindingEQ(eq);
                EQParams[i].RegisterValueChangedHandler(delegate
                {
                    // The column has already written the edit into eq, so UpdateEQ sends the new
                    // values before the graph is redrawn.
                    UpdateEQ(eq);
                    EQPanel.UpdateDisplay();
                });
                EQParams[i].RegisterActiveHandler(delegate
                {
                    // The highlight on the columns and the band selected on the graph are kept on
                    // the same index.
                    ActiveEQParam(index);
                    EQPanel.ActiveEQ(index);
                });
            }
        }

        /// <summary>
        /// For index 2 of 7 columns, column 2 gets isActive true and the other six false; an index
        /// outside 0 to Length - 1 clears every highlight.
        /// </summary>
        public void ActiveEQParam(int index)
        {
            activeEQIndex = index;
            for (int i = 0; i < EQParams.Length; i++)
            {
                EQParams[i].isActive = i == index;
            }
        }

        /// <summary>
        /// The designers scale from a 6 x 12 font; where that font is missing (under Mono) the
        /// fallback is larger, so a page is put back to its designed size before its columns are built.
        /// </summary>
        public static void ScaleToDesign(Form form)
        {
            // Only forms that scale by font are changed. If the current dimensions are 7 x 14,
            // both factors are 6 / 7 ≈ 0.857, so a control 400 wide becomes about 343.
            if (form.AutoScaleMode == AutoScaleMode.Font)
            {
                SizeF font = form.CurrentAutoScaleDimensions;
                form.Scale(new SizeF(6 / font.Width, 12 / font.Height));
            }
        }

        public void BandingPanel(lmEQPanel panel)
        {
            // Only the reference is replaced; the handlers that Init attached stay on the panel
            // that was passed to Init.
            EQPanel = panel;
        }

        #endregion

        #region 子类实现

        public virtual void InitUIFormData()
        {
        }

        protected virtual void UpdateEQ(lmEQ.lmEQ eq)
        {
            // Sends the whole band to the module set in _currModuleIndex.
            commSvc.UpdateModuleEQ(_currModuleIndex, eq);
        }

        /// <summary>
        /// These hooks are empty here, so a page that does not override one of them ignores the
        /// matching panel event.
        /// </summary>
        public virtual void EQReset()
        {
        }

        public virtual void EQPass(bool isPass)
        {
        }

        public virtual void SetWorkMode(lmWorkMode wm)
        {
        }

        public virtual void SetWorkSelect(lmWorkSelect ws)
        {
        }

        #endregion
    }

    /// <summary>
    /// The 7 band EQ of an output.
    /// </summary>
    public class lmOutput7BandEQ : lmFormBase
    {
        lmOutput output;
        /// <summary>
        /// Holds the band columns and is disabled while the output is passed.
        /// </summary>
        Panel panelEQ = new Panel { Bounds = new Rectangle(70, 30, 400, 235) };
        /// <summary>
        /// Holds one handler; registering again replaces it.
        /// </summary>
        EventHandler workSelectChanged;

        public lmOutput7BandEQ(lmEQPanel panel, lmOutput output)
        {
            this.output = output;
            // The module index is taken before Init, so each edit from UpdateEQ goes to this
            // output's module.
            _currModuleIndex = output.ModuleIndex;
            Name = "lmOutput7BandEQ";
            BackColor = SkinManager.CurrentSkin.ThemeColor;
            Controls.Add(new Label { Name = "labelEQBand", Text = "7 band EQ", Location = new Point(5, 8), AutoSize = true });
            Controls.Add(new lmEQParamLabel { Location = new Point(5, 30) });
            Controls.Add(panelEQ);
            // The labels and panelEQ are added first, so ScaleToDesign inside Init rescales them
            // but not the columns that come later.
            Init(panel);
            InitEQOption();
        }

        protected override void InitEQs()
        {
            // The column count comes from output.EQCount, so it is not fixed at 7 here.
            EQNum = output.EQCount;
            EQs = output.EQs;
        }

        protected override void InitEQParams()
        {
            EQParams = new lmEQParam[EQNum];
            for (int i = 0; i < EQNum; i++)
            {
                // Column i sits at x = i * 56 with the name EQ(i+1): i = 4 gives x 224 and "EQ5",
                // and the seventh column spans 336 to 386 inside the 400-wide panel.
                EQParams[i] = new lmEQParam { Location = new Point(i * 56, 0), Name = "EQ" + (i + 1) };
            }
            panelEQ.Controls.AddRange(EQParams);
            base.InitEQParams();
        }

        public override void InitUIFormData()
        {
            InitEQs();
            // This calls the base binder, not this class's override, so the existing columns are
            // rebound and no new ones are added; the register calls assign the handlers, so they
            // do not stack.
            base.InitEQParams();
            ActiveEQParam(output._currEQIndex);
            panelEQ.Enabled = !output.isPass;
            // Only the visible page binds the shared panel to its output.
            if (isActive)
            {
                EQPanel.BindingOutput(output);
                EQPanel.ActiveEQ(activeEQIndex);
            }
        }

        public override void SetWorkSelect(lmWorkSelect ws)
        {
            // The work select is written to the shared music module, not to this output.
            lmModules.GetInstance().music.workSelect = ws;
            if (workSelectChanged != null)
            {
                workSelectChanged(this, EventArgs.Empty);
            }
        }

        public void RegisterWorkSelectChangedHandler(EventHandler handler)
        {
            workSelectChanged = handler;
        }

        public override void EQReset()
        {
            output.Reset();
            // After the reset the columns are rebound to show the reset values, and then every
            // band on the graph is redrawn.
            base.InitEQParams();
            EQPanel.UpdateAllEQ();
        }

        public override void EQPass(bool isPass)
        {
            output.isPass = isPass;
            EQPanel.isEQPass = isPass;
            // While the output is passed, its columns cannot be edited.
            panelEQ.Enabled = !isPass;
        }
    }
}

/*
 * Draws the EQ curve of the bound module on a log-frequency grid, with its band points and its
 * filter lines. It also has an option strip that mirrors the music module. Bind sets the module
 * and copies its pass flag. It then rebuilds the filter points from the module's HPF and LPF
 * indexes and syncs the strip. Dragging a filter line snaps it to a table frequency and reports
 * the change to one handler. Clicking a radio button reports the option to the eqModeChanged
 * handlers and then re-reads the music module. The syncing flag marks changes made by the panel
 * itself, so they are not taken for user input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using lmCore;
using lmUtility;

namespace renbeRen.lmUI
{
    /// <summary>
    /// The shared EQ graph (log frequency across, gain up) of the bound module, with a strip of EQ
    /// options: Manual / Auto, Sing / Disco, Pass and Reset.
    /// </summary>
    public class lmEQPanel : UserControl
    {
        /// <summary>
        /// The axis spans ±15 dB, wider than the ±12 dB band range, so the extreme points are not
        /// drawn on the border.
        /// </summary>
        const double MaxDB = 15;

        /// <summary>
        /// Null until a Bind call; OnPaint then draws only the grid.
        /// </summary>
        lmEQModule module;
        /// <summary>
        /// These points hold their own lmEQ objects. A drag changes only them, and the module
        /// learns of it only through filterChangeHandler.
        /// </summary>
        List<lmFilterPoint> filterPoints = new List<lmFilterPoint>();
        /// <summary>
        /// -1 means nothing is selected; the same holds for activeFilter and dragFilter.
        /// </summary>
        int activeEQ = -1;
        int activeFilter = -1;
        int dragFilter = -1;
        bool pass;
        bool auto;
        /// <summary>
        /// Single handler: registering another one replaces it.
        /// </summary>
        EventHandler filterChangeHandler;
        EventHandler eqModeChanged;

        /// <summary>
        /// True while the strip is set from the modules, so its controls raise nothing.
        /// </summary>
        internal bool syncing;

        #region 选项条

        /// <summary>
        /// Docked on the right; graph subtracts its width.
        /// </summary>
        Panel strip = new Panel { Dock = DockStyle.Right, Width = 130 };
        public RadioButton rdoManual = new RadioButton { Name = "rdoManual", Text = "Manual", Bounds = new Rectangle(10, 10, 110, 22) };
        public RadioButton rdoAuto = new RadioButton { Name = "rdoAuto", Text = "Auto", Bounds = new Rectangle(10, 34, 110, 22) };
        /// <summary>
        /// Bounds are relative to selectPanel at y 70, so Sing and Disco sit at 70 and 94 in the
        /// strip.
        /// </summary>
        public RadioButton rdoSing = new RadioButton { Name = "rdoSing", Text = "Sing", Bounds = new Rectangle(10, 0, 110, 22) };
        public RadioButton rdoDisco = new RadioButton { Name = "rdoDisco", Text = "Disco", Bounds = new Rectangle(10, 24, 110, 22) };
        public CheckBox chkPass = new CheckBox { Name = "chkPass", Text = "EQ Pass", Bounds = new Rectangle(10, 130, 110, 22) };
        public Button btnReset = new Button { Name = "btnReset", Text = "EQ Reset", Bounds = new Rectangle(10, 160, 100, 26) };

        #endregion

        public lmEQPanel()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Panel selectPanel = new Panel { Bounds = new Rectangle(0, 70, 130, 50) };
            selectPanel.Controls.AddRange(new Control[] { rdoSing, rdoDisco });
            strip.Controls.AddRange(new Control[] { rdoManual, rdoAuto, selectPanel, chkPass, btnReset });
            Controls.Add(strip);
            foreach (RadioButton rdo in new[] { rdoManual, rdoAuto, rdoSing, rdoDisco })
            {
                rdo.CheckedChanged += OptionChanged;
            }
        }

        #region 绑定模块

        public void BindingMICModule(lmMICModule mic)
        {
            Bind(mic, false);
        }

        public void BindingMICBModule(lmMICBModule micB)
        {
            Bind(micB, false);
        }

        public void BindingMusicModule(lmMusicModule music)
        {
            // Only the music module can start in auto, which greys the curve; the other modules
            // always bind with auto false.
            Bind(music, music.isAuto);
        }

        public void BindingOutput(lmOutput output)
        {
            Bind(output, false);
        }

        void Bind(lmEQModule module, bool isAuto)
        {
            this.module = module;
            auto = isAuto;
            // Through the setter, which also updates chkPass.
            isEQPass = module.isPass;
            UpdateFilterPoint();
            SyncOptions();
        }

        /// <summary>
        /// Reads the filter frequencies of the bound module again: MIC HPF; output HPF and LPF.
        /// </summary>
        public void UpdateFilterPoint()
        {
            filterPoints.Clear();
            lmMICModule mic = module as lmMICModule;
            lmOutput output = module as lmOutput;
            // A MIC module, including lmMICBModule, gets one point, index 0, for its HPF. An
            // output gets HPF at index 0 and LPF at index 1, and the music module gets none.
            if (mic != null)
            {
                AddFilterPoint(mic.hpf);
            }
            if (output != null)
            {
                AddFilterPoint(output.hpf);
                AddFilterPoint(output.lpf);
            }
            Invalidate();
        }

        void AddFilterPoint(int freqIndex)
        {
            // The index equals the list position, which lets activeFilter and dragFilter be
            // compared with point.index.
            int index = filterPoints.Count;
            filterPoints.Add(new lmFilterPoint { EQ = new lmEQ.lmEQ(index) { freqIndex = freqIndex }, index = index });
        }

        #endregion

        #region 显示

        public void ActiveEQ(int index)
        {
            activeEQ = index;
            // This also sets the bound module's current band, so it needs a bound module.
            module._currEQIndex = index;
            Invalidate();
        }

        public void ActiveFilter(int index)
        {
            activeFilter = index;
            Invalidate();
        }

        public void UpdateDisplay()
        {
            Invalidate();
        }

        public void UpdateAllEQPoints()
        {
            Invalidate();
        }

        public void UpdateAllEQ()
        {
            Invalidate();
        }

        /// <summary>
        /// While true the curve is drawn flat; the strip's Pass box follows.
        /// </summary>
        public bool isEQPass
        {
            get { return pass; }
            set
            {
                pass = value;
                // Raised around the assignment so that code checking syncing sees a change made by
                // the panel, not by the user.
                syncing = true;
                chkPass.Checked = value;
                syncing = false;
                Invalidate();
            }
        }

        /// <summary>
        /// While true the curve is drawn grey.
        /// </summary>
        public bool isAuto
        {
            get { return auto; }
            set
            {
                auto = value;
                Invalidate();
            }
        }

        Rectangle graph
        {
            // 45 px left for the dB labels and 10 px on top. The width leaves room for the strip
            // plus 15 px, and the height leaves 25 px below for the Hz labels.
            get { return new Rectangle(45, 10, Width - strip.Width - 60, Height - 35); }
        }

        protected int XOfFreq(double hz)
        {
            // Three decades from 20 Hz to 20 kHz span the width. Example: 2000 Hz is
            // log(100)/log(1000), which is 2/3 of the way across.
            return graph.Left + (int)(graph.Width * Math.Log(hz / 20) / Math.Log(1000));
        }

        int YOfGain(double gain)
        {
            // +15 dB is at the top, 0 in the middle and -15 at the bottom. Example: 6 dB in a 300
            // px graph is (15-6)/30*300, 90 px below the top.
            return graph.Top + (int)(graph.Height * (MaxDB - gain) / (2 * MaxDB));
        }

        /// <summary>
        /// The summed gain of the bands at hz: a bell around each centre, narrower for a larger Q.
        /// </summary>
        double GainAt(double hz)
        {
            // Each band adds gain/(1+d²). At its centre d is 0 and it adds its full gain. Example:
            // at twice the centre with Q 1.4, d = 1.4*(2-0.5) = 2.1, so it adds gain/5.41.
            return pass ? 0 : module.EQs.Sum(eq =>
            {
                double f0 = lmEQ.lmEQ.Freqs[eq.freqIndex], q = lmEQ.lmEQ.Qs[eq.q], d = q * (hz / f0 - f0 / hz);
                return eq.gain / (1 + d * d);
            });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (int gain in new[] { -12, -6, 0, 6, 12 })
            {
                g.DrawLine(Pens.LightGray, graph.Left, YOfGain(gain), graph.Right, YOfGain(gain));
                TextRenderer.DrawText(g, gain + "dB", Font, new Point(2, YOfGain(gain) - 7), Color.Gray);
            }
            foreach (int hz in new[] { 20, 100, 1000, 10000, 20000 })
            {
                g.DrawLine(Pens.LightGray, XOfFreq(hz), graph.Top, XOfFreq(hz), graph.Bottom);
                TextRenderer.DrawText(g, hz < 1000 ? hz + "Hz" : hz / 1000 + "kHz", Font, new Point(XOfFreq(hz) - 12, graph.Bottom + 4), Color.Gray);
            }
            if (module == null)
            {
                return;
            }
            Color color = auto ? Color.Gray : Color.DodgerBlue;
            // One point per pixel column; each x is turned back into a frequency with the inverse
            // of XOfFreq.
            Point[] curve = Enumerable.Range(0, graph.Width + 1)
                .Select(x => new Point(graph.Left + x, YOfGain(GainAt(20 * Math.Pow(1000, (double)x / graph.Width))))).ToArray();
            using (Pen pen = new Pen(color, 2))
            {
                g.DrawLines(pen, curve);
            }
            // Each band point is a 10 px dot centred on its frequency and gain, and the active
            // band's dot is orange-red.
            for (int i = 0; i < module.EQCount; i++)
            {
                lmEQ.lmEQ eq = module.EQs[i];
                Rectangle r = new Rectangle(XOfFreq(lmEQ.lmEQ.Freqs[eq.freqIndex]) - 5, YOfGain(eq.gain) - 5, 10, 10);
                using (Brush brush = new SolidBrush(i == activeEQ ? Color.OrangeRed : color))
                {
                    g.FillEllipse(brush, r);
                }
            }
            foreach (lmFilterPoint point in filterPoints)
            {
                int x = XOfFreq(lmEQ.lmEQ.Freqs[point.EQ.freqIndex]);
                Pen pen = point.index == activeFilter ? Pens.OrangeRed : Pens.SeaGreen;
                g.DrawLine(pen, x, graph.Top, x, graph.Bottom);
                // Filters have no gain, so their handle is drawn on the 0 dB line.
                g.DrawRectangle(pen, x - 5, YOfGain(0) - 5, 10, 10);
            }
        }

        #endregion

        #region 滤波器拖动

        public void RegisterFilterChangeEventHandler(EventHandler handler)
        {
            filterChangeHandler = handler;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the x distance counts. The first filter line within 6 px of the click is
            // picked, or -1 if none is.
            dragFilter = filterPoints.FindIndex(p => Math.Abs(XOfFreq(lmEQ.lmEQ.Freqs[p.EQ.freqIndex]) - e.X) <= 6);
            if (dragFilter >= 0)
            {
                ActiveFilter(dragFilter);
            }
        }

        /// <summary>
        /// Moves the dragged filter point to the frequency index nearest the mouse.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragFilter < 0 || e.Button != MouseButtons.Left)
            {
                return;
            }
            // The drag snaps to the nearest of the table frequencies by screen x, so only table
            // values are possible.
            int nearest = Enumerable.Range(0, lmEQ.lmEQ.Freqs.Length).OrderBy(i => Math.Abs(XOfFreq(lmEQ.lmEQ.Freqs[i]) - e.X)).First();
            lmFilterPoint point = filterPoints[dragFilter];
            // The handler fires only when the index actually changes, not on every mouse move.
            if (point.EQ.freqIndex != nearest)
            {
                point.EQ.freqIndex = nearest;
                if (filterChangeHandler != null)
                {
                    // The point carries the new freqIndex, and its index tells HPF (0) from LPF
                    // (1).
                    filterChangeHandler(this, new FilterChangedEventArgs { _fPoint = point });
                }
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Ends the drag, so moves without a press do nothing.
            dragFilter = -1;
        }

        #endregion

        #region EQ选项

        public void RegisterEQModeChangedHandler(EventHandler handler)
        {
            eqModeChanged += handler;
        }

        void OptionChanged(object sender, EventArgs e)
        {
            // Unchecking the old radio button also raises CheckedChanged, and only the newly
            // checked one is handled. The syncing test stops SyncOptions from starting this again.
            if (syncing || !((RadioButton)sender).Checked)
            {
                return;
            }
            EQModeOption option = sender == rdoManual ? EQModeOption.Manual : sender == rdoAuto ? EQModeOption.Auto
                : sender == rdoSing ? EQModeOption.Sing : EQModeOption.Disco;
            if (eqModeChanged != null)
            {
                eqModeChanged(this, new EQModeOptionEventArgs { option = option });
            }
            // The strip is set from the module's actual state, so a click that the handler did not
            // apply to the module is undone.
            SyncOptions();
        }

        /// <summary>
        /// Shows the music module's work mode and work select on the strip.
        /// </summary>
        void SyncOptions()
        {
            // Always the music module, whatever module is bound.
            lmMusicModule music = lmModules.GetInstance().music;
            syncing = true;
            rdoManual.Checked = !music.isAuto;
            rdoAuto.Checked = music.isAuto;
            rdoSing.Checked = music.workSelect == lmWorkSelect.Sing;
            rdoDisco.Checked = music.workSelect == lmWorkSelect.Disco;
            syncing = false;
        }

        #endregion
    }
}

/*
 * Provides the controls the pages are built from. lmSlider wraps a TrackBar whose value is an
 * index into a string list, and the item at that index is shown in a label beside it. lmCHDelay
 * stacks two such sliders. lmEQParam is one band column that writes each edit straight into its
 * bound band and then calls its single registered handler. AddRow sizes a slider from its parent's
 * width at the moment it is called, so the parent must be sized first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using lmUtility;
using renbeRen.lmUI.Controls;

namespace renbeRen.lmUI
{
    /// <summary>
    /// The current skin; ThemeColor is the page colour.
    /// </summary>
    public class SkinManager
    {
        /// <summary>
        /// Pages read ThemeColor in their constructors, so a later change does not recolour pages
        /// that already exist.
        /// </summary>
        public static SkinManager CurrentSkin = new SkinManager();

        public Color ThemeColor = Color.White;
    }

    /// <summary>
    /// A TrackBar over a bound list, with a label that shows the list's item.
    /// </summary>
    public class lmSlider : UserControl
    {
        /// <summary>
        /// With Maximum at 0 the only valid value is 0 until BindingList sets the range.
        /// </summary>
        TrackBar trackBar = new TrackBar { Dock = DockStyle.Fill, TickStyle = TickStyle.None, AutoSize = false, Maximum = 0 };
        Label labelValue = new Label { Dock = DockStyle.Right, Width = 60, TextAlign = ContentAlignment.MiddleLeft };
        IList<string> list = new List<string>();
        EventHandler valueChanged;

        public event EventHandler GotFocusHandler;

        public lmSlider()
        {
            Controls.Add(trackBar);
            Controls.Add(labelValue);
            trackBar.ValueChanged += delegate
            {
                // The label is updated before the handlers run, so a handler sees the new text.
                labelValue.Text = list[currIndex];
                if (valueChanged != null)
                {
                    valueChanged(this, new lmSliderValueEventArgs { _value = currIndex });
                }
            };
            trackBar.GotFocus += delegate
            {
                if (GotFocusHandler != null)
                {
                    GotFocusHandler(this, EventArgs.Empty);
                }
            };
        }

        public void BindingList(IList<string> list)
        {
            this.list = list;
            // A list of 31 items gives the range 0 to 30.
            trackBar.Maximum = list.Count - 1;
            // The label is set directly because setting Maximum may leave Value unchanged, in
            // which case ValueChanged does not fire.
            labelValue.Text = list[currIndex];
        }

        /// <summary>
        /// The index into the bound list; one outside it, like the designer's -1, is not taken.
        /// </summary>
        public int currIndex
        {
            get { return trackBar.Value; }
            set
            {
                // An out-of-range index is ignored and the previous value stays; with 51 delay
                // steps, setting 51 changes nothing.
                if (value >= 0 && value < list.Count)
                {
                    trackBar.Value = value;
                }
            }
        }

        /// <summary>
        /// Puts the slider at y in parent, after a label with its caption, over list.
        /// </summary>
        internal void AddRow(Control parent, string labelName, string caption, int y, IList<string> list)
        {
            parent.Controls.Add(new Label { Name = labelName, Text = caption, Bounds = new Rectangle(5, y, 85, 22), TextAlign = ContentAlignment.MiddleLeft });
            // The slider starts at x 90 and is parent.Width - 95 wide; in lmCHDelay that is 367 -
            // 95 = 272. The right anchor stretches it when the parent widens.
            Bounds = new Rectangle(90, y, parent.Width - 95, 22);
            Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            parent.Controls.Add(this);
            BindingList(list);
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            // Several handlers can be added here, unlike lmEQParam, which keeps only one.
            valueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            valueChanged -= handler;
        }

        public new bool Focused
        {
            get { return trackBar.Focused; }
            set
            {
                // Setting false does nothing; focus is only ever given, never removed.
                if (value)
                {
                    trackBar.Focus();
                }
            }
        }
    }

    public class lmSliderFreq : lmSlider
    {
    }

    /// <summary>
    /// The left and right channel delay sliders.
    /// </summary>
    public class lmCHDelay : UserControl
    {
        /// <summary>
        /// Fifty-one steps, from "0ms" to "50ms".
        /// </summary>
        static readonly List<string> DelaySteps = Enumerable.Range(0, 51).Select(i => i + "ms").ToList();

        public lmSlider lmSliderTime1 = new lmSlider();
        public lmSlider lmSliderTime2 = new lmSlider();

        public lmCHDelay()
        {
            // The size is set before AddRow, because AddRow takes the slider width from this
            // control's width.
            Size = new Size(367, 45);
            // The two rows, at y 0 and y 22 with a height of 22 each, fill 44 of the 45 pixels.
            lmSliderTime1.AddRow(this, "labelLCHDelay", "L CH Delay", 0, DelaySteps);
            lmSliderTime2.AddRow(this, "labelRCHDelay", "R CH Delay", 22, DelaySteps);
        }
    }

    /// <summary>
    /// A column for one band: gain on a vertical TrackBar, frequency and Q in UpDownBoxes.
    /// </summary>
    public class lmEQParam : UserControl
    {
        Label labelValue = new Label { Bounds = new Rectangle(0, 0, 50, 20), TextAlign = ContentAlignment.MiddleCenter };
        TrackBar trackGain = new TrackBar
        {
            Orientation = Orientation.Vertical, AutoSize = false, Bounds = new Rectangle(5, 20, 40, 160),
            Minimum = lmEQ.lmEQ.MinGain, Maximum = lmEQ.lmEQ.MaxGain, TickStyle = TickStyle.Both, TickFrequency = 6
        };
        UpDownBox udbFreq = new UpDownBox { Bounds = new Rectangle(0, 185, 50, 21) };
        UpDownBox udbQ = new UpDownBox { Bounds = new Rectangle(0, 208, 50, 21) };
        lmEQ.lmEQ eq;
        /// <summary>
        /// While this flag is true, Edited ignores the change events raised by loading the
        /// controls.
        /// </summary>
        bool binding;
        EventHandler valueChangedHandler;
        EventHandler activeHandler;

        public lmEQParam()
        {
            Size = new Size(50, 230);
            Controls.AddRange(new Control[] { labelValue, trackGain, udbFreq, udbQ });
            udbFreq.BindingList(lmEQ.lmEQ.FreqNames);
            udbQ.BindingList(lmEQ.lmEQ.QNames);
            // All three controls share Edited, so a change to any one of them writes gain,
            // frequency and Q together.
            trackGain.ValueChanged += Edited;
            udbFreq.SelectedIndexChanged += Edited;
            udbQ.SelectedIndexChanged += Edited;
            Enter += Activated;
            Click += Activated;
        }

        /// <summary>
        /// Shows the band without raising anything.
        /// </summary>
        public void BindingEQ(lmEQ.lmEQ eq)
        {
            this.eq = eq;
            binding = true;
            // These assignments can raise the change events, which then return at once because
            // binding is true.
            trackGain.Value = eq.gain;
            udbFreq.currIndex = eq.freqIndex;
            udbQ.currIndex = eq.q;
            labelValue.Text = eq.gain + "dB";
            binding = false;
        }

        void Edited(object sender, EventArgs e)
        {
            // Before the first BindingEQ there is no band to write to.
            if (binding || eq == null)
            {
                return;
            }
            eq.gain = trackGain.Value;
            eq.freqIndex = udbFreq.currIndex;
            eq.q = udbQ.currIndex;
            labelValue.Text = eq.gain + "dB";
            if (valueChangedHandler != null)
            {
                valueChangedHandler(this, e);
            }
        }

        void Activated(object sender, EventArgs e)
        {
            if (activeHandler != null)
            {
                activeHandler(this, e);
            }
        }

        public void RegisterValueChangedHandler(EventHandler handler)
        {
            // Assignment replaces the earlier handler, so binding the column again does not stack
            // handlers.
            valueChangedHandler = handler;
        }

        public void RegisterActiveHandler(EventHandler handler)
        {
            activeHandler = handler;
        }

        /// <summary>
        /// Highlights the column while it is the active band.
        /// </summary>
        public bool isActive
        {
            // There is no getter; the flag only sets the background colour.
            set { BackColor = value ? Color.LightSkyBlue : Color.Transparent; }
        }
    }

    /// <summary>
    /// The captions of lmEQParam's rows.
    /// </summary>
    public class lmEQParamLabel : UserControl
    {
        public lmEQParamLabel()
        {
            Size = new Size(60, 230);
            Controls.Add(new Label { Name = "labelGain", Text = "Gain", Bounds = new Rectangle(0, 90, 60, 20) });
            Controls.Add(new Label { Name = "labelFreq", Text = "Freq(Hz)", Bounds = new Rectangle(0, 188, 60, 20) });
            Controls.Add(new Label { Name = "labelQ", Text = "Q", Bounds = new Rectangle(0, 211, 60, 20) });
        }
    }
}

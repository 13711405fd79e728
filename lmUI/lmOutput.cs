/*
 * Edits one bound lmOutput with two user controls. lmOutput1 maps two sliders over 31 level steps
 * to musicLevel and micLevel. lmOutput2 maps two frequency sliders to hpf and lpf and keeps them
 * in step with the graph's filter points in both directions. BindingOutputBase must be called
 * before any slider changes, because the handlers write straight to the output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using lmCore;
using lmUtility;

namespace renbeRen.lmUI
{
    /// <summary>
    /// The bound output's music and MIC levels, kept per work select; locked in Auto.
    /// </summary>
    public class lmOutput1 : UserControl
    {
        /// <summary>
        /// Index i is labelled i - 30 dB, so index 0 shows "-30dB" and index 30 shows "0dB"; the
        /// output stores the index, not the dB value.
        /// </summary>
        static readonly List<string> Levels = Enumerable.Range(0, 31).Select(i => (i - 30) + "dB").ToList();

        lmOutput output;
        lmSlider sliderMusicLevel = new lmSlider();
        lmSlider sliderMICLevel = new lmSlider();

        public lmOutput1()
        {
            sliderMusicLevel.AddRow(this, "labelMusicLevel", "Music Level", 40, Levels);
            sliderMICLevel.AddRow(this, "labelMICLevel", "MIC Level", 80, Levels);
            sliderMusicLevel.RegisterValueChanged(delegate { output.musicLevel = sliderMusicLevel.currIndex; });
            sliderMICLevel.RegisterValueChanged(delegate { output.micLevel = sliderMICLevel.currIndex; });
        }

        public void BindingOutputBase(lmOutput output)
        {
            this.output = output;
        }

        public void InitUIFormData()
        {
            UpdateLevelParams();
        }

        /// <summary>
        /// Loads the levels of the current work select again; Auto disables them.
        /// </summary>
        public void UpdateLevelParams()
        {
            sliderMusicLevel.currIndex = output.musicLevel;
            sliderMICLevel.currIndex = output.micLevel;
            // Auto is read only when the levels are loaded, so the sliders are enabled or disabled
            // again only on the next call.
            sliderMusicLevel.Enabled = sliderMICLevel.Enabled = !lmModules.GetInstance().music.isAuto;
        }
    }

    /// <summary>
    /// The bound output's HPF and LPF, which move the filter points of the graph.
    /// </summary>
    public class lmOutput2 : UserControl
    {
        lmOutput output;
        lmEQPanel panel;
        lmSliderFreq sliderHPF = new lmSliderFreq();
        lmSliderFreq sliderLPF = new lmSliderFreq();

        /// <summary>
        /// 0 HPF, 1 LPF.
        /// </summary>
        public int activeFilterIndex;

        public lmOutput2()
        {
            sliderHPF.AddRow(this, "labelHPF", "HPF", 40, lmEQ.lmEQ.FreqNames);
            sliderLPF.AddRow(this, "labelLPF", "LPF", 80, lmEQ.lmEQ.FreqNames);
            sliderHPF.RegisterValueChanged(SliderValueChanged);
            sliderLPF.RegisterValueChanged(SliderValueChanged);
        }

        public void BindingOutputBase(lmOutput output)
        {
            this.output = output;
        }

        public void BindingEQPanel(lmEQPanel panel)
        {
            this.panel = panel;
        }

        public void InitUIFormData()
        {
            sliderHPF.currIndex = output.hpf;
            sliderLPF.currIndex = output.lpf;
        }

        void SliderValueChanged(object sender, EventArgs e)
        {
            // Any sender other than sliderHPF counts as the LPF slider.
            activeFilterIndex = sender == sliderHPF ? 0 : 1;
            if (activeFilterIndex == 0)
            {
                output.hpf = sliderHPF.currIndex;
            }
            else
            {
                output.lpf = sliderLPF.currIndex;
            }
            // Without a bound panel, only the output is updated.
            if (panel != null)
            {
                // The points are moved to the new frequencies before the changed filter is
                // highlighted.
                panel.UpdateFilterPoint();
                panel.ActiveFilter(activeFilterIndex);
            }
        }

        /// <summary>
        /// A filter point dragged on the graph sets hpf or lpf and its slider.
        /// </summary>
        public void FilterChanged(object sender, EventArgs e)
        {
            lmFilterPoint point = ((FilterChangedEventArgs)e)._fPoint;
            // Index 0 is the HPF point; any other index is treated as the LPF point.
            activeFilterIndex = point.index;
            if (point.index == 0)
            {
                output.hpf = point.EQ.freqIndex;
                // If the index differs, setting currIndex raises the slider's ValueChanged, so
                // SliderValueChanged also runs and updates the panel's point again.
                sliderHPF.currIndex = point.EQ.freqIndex;
            }
            else
            {
                output.lpf = point.EQ.freqIndex;
                sliderLPF.currIndex = point.EQ.freqIndex;
            }
        }
    }
}

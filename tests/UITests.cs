using System.Collections.Generic;
using System.Windows.Forms;
using lmUtility;
using renbeRen.lmUI;
using renbeRen.lmUI.Controls;
using Xunit;

namespace Tests
{
    public class UITests : StubTest
    {
        [Fact]
        public void EQParamBindingRaisesNothingAndAnEditWritesTheBand()
        {
            lmEQParam param = new lmEQParam();
            lmEQ.lmEQ eq = new lmEQ.lmEQ(0) { gain = 2, freqIndex = 4 };
            int calls = 0;
            param.RegisterValueChangedHandler(delegate { calls++; });
            param.BindingEQ(eq);
            Assert.Equal(0, calls);

            Get<TrackBar>(param, "trackGain").Value = -5;
            Get<UpDownBox>(param, "udbQ").currIndex = 6;
            Assert.Equal(new[] { -5, 4, 6 }, new[] { eq.gain, eq.freqIndex, eq.q });
            Assert.Equal(2, calls);
        }

        [Fact]
        public void SliderAndUpDownBoxRaiseOnlyWhileRegistered()
        {
            List<int> values = new List<int>();
            lmSlider slider = new lmSlider();
            slider.BindingList(new[] { "a", "b", "c", "d" });
            System.EventHandler handler = (s, e) => values.Add(((lmSliderValueEventArgs)e)._value);
            slider.RegisterValueChanged(handler);
            slider.currIndex = 3;
            slider.currIndex = -1;
            slider.RemoveValueChanged(handler);
            slider.currIndex = 1;
            Assert.Equal(new[] { 3 }, values);

            UpDownBox box = new UpDownBox();
            box.BindingList(new[] { "a", "b", "c" });
            box.SelectedIndexChanged += (s, e) => values.Add(box.currIndex);
            box.currIndex = 2;
            Assert.Equal(new[] { 3, 2 }, values);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using lmCore;
using renbeRen;
using renbeRen.lmUI;
using renbeRen.lmUI.Controls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The jobs, through FormMain as the program starts it, connected to the device stand-in.
    /// </summary>
    public class FormTests : StubTest
    {
        FormMain main;
        lmEQPanel panel;

        void NewMain()
        {
            main = new FormMain();
            panel = Get<lmEQPanel>(main, "EQPanel");
        }

        void ShowMain()
        {
            NewMain();
            main.Show();
        }

        void ShowPage(string button)
        {
            ((Button)Get<FlowLayoutPanel>(main, "panelButtons").Controls[button]).PerformClick();
        }

        static TrackBar Gain(lmFormBase form, int band)
        {
            return Get<TrackBar>(Get<lmEQParam[]>(form, "EQParams")[band], "trackGain");
        }

        /// <summary>
        /// Drags the graph's filter point at freqIndex to hz.
        /// </summary>
        void Drag(int freqIndex, double hz)
        {
            int from = (int)Call(panel, "XOfFreq", (double)lmEQ.lmEQ.Freqs[freqIndex]);
            int to = (int)Call(panel, "XOfFreq", hz);
            Call(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from, 50, 0));
            Call(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, to, 50, 0));
            Call(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to, 50, 0));
        }

        [Fact]
        public void MicGroupSwitchLoadsThatGroupAndBindsTheGraph()
        {
            modules.micB.hpf = 5;
            modules.micB.isPass = true;
            modules.micB.EQs[0].gain = 4;
            modules.mic.isPass = false;
            ShowMain();
            FormMIC mic = Get<FormMIC>(main, "formMIC");
            Get<RadioButton>(mic, "radioGroupB").Checked = true;

            Assert.Equal(5, Get<lmSliderFreq>(mic, "lmSliderFreq").currIndex);
            Assert.Equal(4, Gain(mic, 0).Value);
            Assert.Same(modules.micB, Get<object>(panel, "module"));
            Assert.True(panel.isEQPass);
            Assert.False(Get<Panel>(mic, "panelEQ").Enabled);
            Assert.Equal("15 band EQ", Get<Label>(mic, "labelEQBand").Text);

            Call(Get<lmEQParam[]>(mic, "EQParams")[6], "OnEnter", System.EventArgs.Empty);
            ShowPage("btnMusic");
            ShowPage("btnMIC");
            Assert.Equal(6, mic.activeEQIndex);
            Assert.Equal(6, modules.micB.currEQIndex);

            Get<RadioButton>(mic, "radioGroupA").Checked = true;
            Assert.Same(modules.mic, Get<object>(panel, "module"));
            Assert.False(panel.isEQPass);
            modules.micB.isPass = false;
        }

        [Fact]
        public void MicEditsReachTheDeviceForTheGroupShown()
        {
            ShowMain();
            FormMIC mic = Get<FormMIC>(main, "formMIC");
            Get<RadioButton>(mic, "radioGroupB").Checked = true;
            Gain(mic, 2).Value = -3;
            Assert.Matches("^EQ 1 2 \\d+ -3 \\d+$", Sent("EQ 1 2"));

            lmSliderFreq hpf = Get<lmSliderFreq>(mic, "lmSliderFreq");
            hpf.currIndex = 8;
            Assert.Equal("SET 1 hpf 8", Sent("SET 1 hpf"));
            Drag(8, 240);
            Assert.Equal(11, hpf.currIndex);
            Assert.Equal("SET 1 hpf 11", Sent("SET 1 hpf"));

            Get<UpDownBox>(mic, "udbFBE").currIndex = 2;
            Get<UpDownBox>(mic, "udbMute").currIndex = 3;
            Assert.Equal("SET 0 fbe 2", Sent("SET 0 fbe"));
            Assert.Equal("SET 0 mute 3", Sent("SET 0 mute"));
        }

        [Fact]
        public void ShowingAPageBindsTheGraphAndResetAndPassActOnItsModuleOnly()
        {
            ShowMain();
            var pages = new[] { ("btnMIC", (lmEQModule)modules.mic), ("btnMusic", modules.music),
                ("btnMainOutput", modules.mainOutput), ("btnSUROutput", modules.surOutput) };
            foreach (var (button, module) in pages)
            {
                ShowPage(button);
                Assert.Same(module, Get<object>(panel, "module"));
                module.EQs[1].gain = 6;
                panel.btnReset.PerformClick();
                Assert.Equal(0, module.EQs[1].gain);
                Assert.EndsWith(" 0 3", Sent("EQ " + module.ModuleIndex + " " + module.EQs[1].index));

                panel.chkPass.Checked = true;
                Assert.Equal(new[] { module }, pages.Select(p => p.Item2).Where(m => m.isPass));
                Assert.Equal("SET " + module.ModuleIndex + " isPass 1", Sent("SET " + module.ModuleIndex + " isPass"));
                panel.chkPass.Checked = false;
            }
        }

        [Fact]
        public void MusicInputReachesTheDeviceAndAPlainUserCannotChangeTheGain()
        {
            modules.system.musicInputPort = lmMusicInputPort.Port1;
            modules.system.musicInputGain = lmMusicInputGain.Gain0dB;
            ShowMain();
            ShowPage("btnMusic");
            FormMusic music = Get<FormMusic>(main, "formMusic");
            Get<RadioButton>(music, "rdoPort2").Checked = true;
            Get<ComboBox>(music, "cmbMusicGain").SelectedIndex = 2;
            Assert.Equal("SET 3 musicInputPort 1", Sent("SET 3 musicInputPort"));
            Assert.Equal("SET 3 musicInputGain 2", Sent("SET 3 musicInputGain"));
            Assert.True(Get<Panel>(music, "panelMusicInputGain").Enabled);

            modules.system.user = lmUser.User;
            ShowPage("btnMusic");
            modules.system.user = lmUser.Admin;
            Assert.False(Get<Panel>(music, "panelMusicInputGain").Enabled);
        }

        [Fact]
        public void MusicEQFollowsTheStripOptions()
        {
            modules.music.workMode = lmWorkMode.Manual;
            modules.music.workSelect = lmWorkSelect.Sing;
            ShowMain();
            ShowPage("btnMusic");
            FormMusic music = Get<FormMusic>(main, "formMusic");
            Gain(music, 4).Value = 7;
            Assert.Matches("^EQ 2 4 \\d+ 7 ", Sent("EQ 2 4"));

            panel.rdoAuto.Checked = true;
            Assert.True(modules.music.isAuto);
            Assert.True(panel.isAuto);
            Assert.False(Get<Panel>(music, "panelEQs").Enabled);
            panel.chkPass.Checked = true;
            panel.chkPass.Checked = false;
            Assert.False(Get<Panel>(music, "panelEQs").Enabled);
            panel.rdoManual.Checked = true;
            Assert.True(Get<Panel>(music, "panelEQs").Enabled);

            panel.rdoDisco.Checked = true;
            Assert.Equal("SET 2 workSelect 1", Sent("SET 2 workSelect"));
            Gain(music, 4).Value = -7;
            Assert.Matches("^EQ 2 13 \\d+ -7 ", Sent("EQ 2 13"));
            panel.rdoSing.Checked = true;
            Assert.Equal(7, Gain(music, 4).Value);
        }

        [Fact]
        public void OutputControlsReachTheDeviceForTheirOwnOutput()
        {
            modules.music.workSelect = lmWorkSelect.Sing;
            ShowMain();
            foreach (var (button, name, output) in new[] { ("btnMainOutput", "formMainOutput", modules.mainOutput), ("btnSUROutput", "formSUROutput", modules.surOutput) })
            {
                ShowPage(button);
                FormOutput form = Get<FormOutput>(main, name);
                string set = "SET " + output.ModuleIndex + " ";
                Gain(form.EQForm, 3).Value = 9;
                Assert.Matches("^EQ " + output.ModuleIndex + " 3 \\d+ 9 ", Sent("EQ " + output.ModuleIndex + " 3"));

                lmCHDelay delay = Get<lmCHDelay>(form, "lmCHDelay1");
                delay.lmSliderTime1.currIndex = 5;
                delay.lmSliderTime2.currIndex = 6;
                Get<ChkMute>(form, "chkLCHMute").Checked = true;
                Get<ChkMute>(form, "chkRCHMute").Checked = true;
                Get<RadioButton>(form, "rdoBright").Checked = true;
                lmSlider musicLevel = Get<lmSlider>(Get<lmOutput1>(form, "lmOutput11"), "sliderMusicLevel");
                musicLevel.currIndex = 20;
                Get<lmSlider>(Get<lmOutput1>(form, "lmOutput11"), "sliderMICLevel").currIndex = 21;
                Get<lmSliderFreq>(form.lmOutput21, "sliderHPF").currIndex = 4;
                Drag(output.lpf, 10000);
                foreach (string line in new[] { "leftChDelay 5", "rightChDelay 6", "leftChMute 1", "rightChMute 1", "tone 1", "musicLevelSing 20", "micLevelSing 21", "hpf 4", "lpf 27" })
                {
                    Assert.Equal(set + line, Sent(set + line.Split(' ')[0]));
                }
                Assert.Equal(27, Get<lmSliderFreq>(form.lmOutput21, "sliderLPF").currIndex);

                panel.rdoDisco.Checked = true;
                musicLevel.currIndex = 11;
                panel.rdoSing.Checked = true;
                Assert.Equal(20, musicLevel.currIndex);
                Assert.Equal(set + "musicLevelDisco 11", Sent(set + "musicLevelDisco"));
            }
        }

        [Fact]
        public void ConnectGoesThroughItsStepsAndShowsTheDownloadOrTheError()
        {
            stub.Values["SET 0 fbe"] = "SET 0 fbe 3";
            stub.Values["EQ 4 2"] = "EQ 4 2 5 8 3";
            NewMain();
            FormShowInfo info = Get<FormShowInfo>(main, "formShowInfo");
            List<string> captions = new List<string>();
            info.TextChanged += delegate { captions.Add(info.Text); };
            main.Show();
            Assert.Equal(new[] { "Connecting", "Reading the device mode", "Downloading data" }, captions);
            Assert.Equal(3, Get<UpDownBox>(Get<FormMIC>(main, "formMIC"), "udbFBE").currIndex);
            Assert.Equal(8, Gain(Get<FormMainOutput>(main, "formMainOutput").EQForm, 2).Value);

            stub.Stop();
            main.Connect();
            Assert.Contains("Failed:", Get<TextBox>(info, "textBox").Text);
            lmButton ok = Get<lmButton>(info, "btnConfirm");
            Assert.True(ok.Visible);
            ok.PerformClick();
            Assert.False(info.Visible);
        }

        [Fact]
        public void LanguageFilesLoadAndTheBandLabelFollows()
        {
            lmConfig config = lmConfig.GetInstance();
            string err;
            try
            {
                config.Language = "zh";
                ShowMain();
                FormMIC mic = Get<FormMIC>(main, "formMIC");
                Assert.Equal("麦克风", Get<FlowLayoutPanel>(main, "panelButtons").Controls["btnMIC"].Text);
                Assert.Equal("手动", panel.rdoManual.Text);
                Assert.Equal("麦克风高通", Get<Label>(mic, "labelHPF").Text);
                Assert.Equal("15段EQ", Get<Label>(mic, "labelEQBand").Text);
                config.Language = "en";
                mic.LoadLanguage();
                Assert.Equal("MIC HPF", Get<Label>(mic, "labelHPF").Text);
                Assert.Equal("15 band EQ", Get<Label>(mic, "labelEQBand").Text);

                Assert.False(lmMultiLanguage.LoadLanguage(new Form { Name = "FormNone" }, out err));
                Assert.Equal("FormNone", err);
                config.Language = "xx";
                Assert.False(lmMultiLanguage.LoadLanguage(mic, out err));
                Assert.EndsWith("xx.txt", err);
                Assert.Equal("The language file could not be loaded.", lmResource.GetInstance()._strDict["LoadLanguageFailed"]);
            }
            finally
            {
                config.Language = "en";
            }
        }
    }
}

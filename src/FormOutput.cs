/*
 * Provides the settings page for one audio output. It embeds a seven-band EQ form in panel1 and
 * binds two output display controls to the same lmOutput object. The constructor creates the EQ
 * form and the bindings. The Load handler then docks the EQ form, wires the slider, mute and tone
 * events, fills the controls from the output's current values and applies language text. UI events
 * write straight back into the shared lmOutput (channel delay, mute, tone), while EQ mode and
 * work-select events update the global music module and refresh the level display.
 */
using Microsoft.DirectX.DirectSound;
using System;
using System.Windows.Forms;

using renbeRen.lmUI;
using lmCore;
using lmUtility;

namespace renbeRen
{
  public partial class FormOutput : Form
  {
    
    /// <summary>
    /// The output object shared with the EQ form and both display controls; every UI change here is
    /// written into it.
    /// </summary>
    lmOutput _output = null;      

    /// <summary>
    /// Resolved once at field initialization from the lmModules singleton.
    /// </summary>
    lmMusicModule _music = lmModules.GetInstance().music;

    public lmOutput7BandEQ EQForm = null;

    #region Constructor & From Init
    public FormOutput(lmEQPanel panel, lmOutput output)
    {
      // Set before InitializeComponent; the designer code sets no form BackColor, so the theme
      // colour stays.
      this.BackColor = SkinManager.CurrentSkin.ThemeColor;

      InitializeComponent();

      _output = output;

      EQForm = new lmOutput7BandEQ(panel, output);
      // Changing the work selection in the EQ form refreshes the level parameters shown in
      // lmOutput11.
      EQForm.RegisterWorkSelectChangedHandler(WorkSelectChanged);

      lmOutput11.BindingOutputBase(output);
      lmOutput21.BindingOutputBase(output);
    }

    private void FormOutput_Load(object sender, EventArgs e)
    {
      // A form added to another control's Controls must have TopLevel false, or WinForms throws
      // when it is added.
      EQForm.FormBorderStyle = FormBorderStyle.None;
      EQForm.TopLevel = false;
      EQForm.Dock = DockStyle.Fill;

      this.panel1.Controls.Add(EQForm);
      EQForm.Show();
      
      // Both sliders share one handler, which tells them apart by sender.
      lmCHDelay1.lmSliderTime1.RegisterValueChanged(SliderValueChanged);
      lmCHDelay1.lmSliderTime2.RegisterValueChanged(SliderValueChanged);

      this.chkLCHMute.RegisterCheckedChangedHandler(checkBox_CheckedChanged);
      this.chkRCHMute.RegisterCheckedChangedHandler(checkBox_CheckedChanged);

      rdoGentle.CheckedChanged += new EventHandler(rdoTone_CheckedChanged);
      rdoBright.CheckedChanged += new EventHandler(rdoTone_CheckedChanged);

      InitUIFormData();

      LoadLanguage();

    }
    #endregion

    private void WorkSelectChanged(object sender, EventArgs e)
    {      
      lmOutput11.UpdateLevelParams();
    }

    #region UI Event

    private void checkBox_CheckedChanged(object sender, EventArgs e)
    {
      if (object.Equals(sender, this.chkLCHMute))
      {
        _output.leftChMute = chkLCHMute.Checked;
      }
      else if (object.Equals(sender, this.chkRCHMute))
      {
        _output.rightChMute = chkRCHMute.Checked;
      }                   
    }

    private void SliderValueChanged(object sender, EventArgs e)
    {
      lmSliderValueEventArgs args = e as lmSliderValueEventArgs;

      // lmSliderTime1 drives the left channel delay and lmSliderTime2 the right.
      if (object.Equals(sender, lmCHDelay1.lmSliderTime1))
      {
        _output.leftChDelay = args._value;
      }
      else if (object.Equals(sender, lmCHDelay1.lmSliderTime2))
      {
        _output.rightChDelay = args._value;
      }

    }

    #endregion

    private void EQControlModeChanged(object sender, EventArgs e)
    { }

    #region external event

    private void OptionChanged(object sender, EventArgs e)
    {
      EQOptionEventArgs args = e as EQOptionEventArgs;
      // Manual and Auto change the work mode, while Sing and Disco change the work selection; any
      // other option changes nothing, but the levels are still refreshed.
      switch (args.option)
      {
        case lmEQOptions.Manual:
          _music.workMode = lmWorkMode.Manual;
          break;
        case lmEQOptions.Auto:
          _music.workMode = lmWorkMode.Auto;
          break;
        case lmEQOptions.Sing:
          _music.workSelect = lmWorkSelect.Sing;
          break;
        case lmEQOptions.Disco:
          _music.workSelect = lmWorkSelect.Disco;
          break;
      }

      lmOutput11.UpdateLevelParams();
    }

    /// <summary>
    /// Applies the same mapping as OptionChanged, but for EQModeOptionEventArgs.
    /// </summary>
    public void EQModeChanged(object sender, EventArgs e)
    {
      EQModeOptionEventArgs args = e as EQModeOptionEventArgs;
      if (args.option == EQModeOption.Manual)
      {
        _music.workMode = lmWorkMode.Manual;
      }
      else if (args.option == EQModeOption.Auto)
      {
        _music.workMode = lmWorkMode.Auto;
      }
      else if (args.option == EQModeOption.Sing)
      {
        _music.workSelect = lmWorkSelect.Sing;
      }
      else if (args.option == EQModeOption.Disco)
      {
        _music.workSelect = lmWorkSelect.Disco;
      }

      lmOutput11.UpdateLevelParams();
    }

    public void BandingPanel(lmEQPanel panel)
    { EQForm.BandingPanel(panel); }

    #endregion

    #region  public interface

    public bool isActive
    {
      get
      {
        return EQForm.isActive;
      }
      set
      {
        EQForm.isActive = value;
      }
    }

    /// <summary>
    /// The child controls are initialized first, then this form's own controls are filled from
    /// _output.
    /// </summary>
    public void InitUIFormData()
    {
      EQForm.InitUIFormData();
      lmOutput11.InitUIFormData();
      lmOutput21.InitUIFormData();
      
      UpdateOutputUI();        
    }

    private void UpdateOutputUI()
    {
      lmCHDelay1.lmSliderTime1.currIndex = _output.leftChDelay;
      lmCHDelay1.lmSliderTime2.currIndex = _output.rightChDelay;
      chkLCHMute.isMute = _output.leftChMute;
      chkRCHMute.isMute = _output.rightChMute;

      // The tone handlers are detached while the stored tone is shown, so checking a radio from
      // code does not write the tone back. Any tone other than Gentle displays as Bright.
      this.rdoGentle.CheckedChanged -= new EventHandler(rdoTone_CheckedChanged);
      this.rdoBright.CheckedChanged -= new EventHandler(rdoTone_CheckedChanged);
      if (_output.tone == lmTone.Gentle)
        this.rdoGentle.Checked = true;
      else
        this.rdoBright.Checked = true;
      this.rdoGentle.CheckedChanged += new EventHandler(rdoTone_CheckedChanged);
      this.rdoBright.CheckedChanged += new EventHandler(rdoTone_CheckedChanged);
    }

    /// <summary>
    /// Refreshes the levels and reloads the EQ form's controls after the work mode or selection
    /// changed elsewhere.
    /// </summary>
    public void UpdateWorkStatus()
    {
      lmOutput11.UpdateLevelParams();
      EQForm.InitUIFormData();
    }

    public void RegisterFilterChangedHandler(lmEQPanel panel)
    {
      lmOutput21.BindingEQPanel(panel);
      // Binds the panel first, so lmOutput21 already knows it when filter-change events arrive.
      panel.RegisterFilterChangeEventHandler(lmOutput21.FilterChanged);
    }

    /// <summary>
    /// This form and the embedded EQ form are localized separately, and each failure shows its own
    /// error box naming the failed module.
    /// </summary>
    public void LoadLanguage()
    {
      string failedModuleName = "";
      if (lmMultiLanguage.LoadLanguage(this, out failedModuleName) == false)
      {
        MessageBox.Show(failedModuleName + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"], lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      if (lmMultiLanguage.LoadLanguage(EQForm, out failedModuleName) == false)
      {
        MessageBox.Show(failedModuleName + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"], lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    #endregion

    public int activeFilterIndex
    {
      get
      {
        return lmOutput21.activeFilterIndex;
      }
    }

    /// <summary>
    /// Checking one radio unchecks the other, which raises CheckedChanged on both. The unchecked
    /// one returns early, so the tone is set only once.
    /// </summary>
    private void rdoTone_CheckedChanged(object sender, EventArgs e)
    {
      lmUI.Controls.lmRdoButton rdb = sender as lmUI.Controls.lmRdoButton;
      if (!rdb.Checked)
        return;
      if (sender.Equals(this.rdoGentle))
        _output.tone = lmTone.Gentle;
      else if (sender.Equals(this.rdoBright))
        _output.tone = lmTone.Bright;
    }
  }

  #region E-Inherit

  /// <summary>
  /// Settings page bound to the main output.
  /// </summary>
  public class FormMainOutput : FormOutput
  {
    public FormMainOutput(lmEQPanel panel)
      : base(panel, lmModules.GetInstance().mainOutput)
    {
    }
  }

  /// <summary>
  /// Settings page bound to the surround output.
  /// </summary>
  public class FormSUROutput : FormOutput
  {
    public FormSUROutput(lmEQPanel panel)
      : base(panel, lmModules.GetInstance().surOutput)
    {
    }
  }
  #endregion
}

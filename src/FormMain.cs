/*
 * Builds the main window: one graph panel shared by four pages, with each page created with that
 * panel and hosted inside panelPages as a form that is not top-level, plus a row of buttons.
 * ShowPage makes exactly one page visible and active, so only that page acts on panel events, and
 * then reloads it. On Load, the texts are translated, the MIC page is shown and Connect runs. A
 * full download reloads all four pages, while an exception at any step is reported in formShowInfo
 * and skips the remaining steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using lmComm;
using lmCore;
using renbeRen.lmUI;
using renbeRen.lmUI.Controls;

namespace renbeRen
{
    /// <summary>
    /// The main window: the shared EQ graph on top, below it the four pages, one shown at a time.
    /// </summary>
    public class FormMain : Form
    {
        lmEQPanel EQPanel = new lmEQPanel { Dock = DockStyle.Top, Height = 250 };
        FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
        Panel panelPages = new Panel { Dock = DockStyle.Fill };
        FormMIC formMIC;
        FormMusic formMusic;
        FormMainOutput formMainOutput;
        FormSUROutput formSUROutput;
        Form[] pages;
        FormShowInfo formShowInfo = new FormShowInfo();

        #region 构造函数

        public FormMain()
        {
            Name = "FormMain";
            Text = "DSP Control";
            ClientSize = new Size(1270, 566);
            BackColor = SkinManager.CurrentSkin.ThemeColor;

            formMIC = new FormMIC(EQPanel);
            formMusic = new FormMusic(EQPanel);
            formMainOutput = new FormMainOutput(EQPanel);
            formSUROutput = new FormSUROutput(EQPanel);
            // Only the two output pages are rescaled here.
            lmFormBase.ScaleToDesign(formMainOutput);
            lmFormBase.ScaleToDesign(formSUROutput);
            pages = new Form[] { formMIC, formMusic, formMainOutput, formSUROutput };
            foreach (Form page in pages)
            {
                // A form must stop being top-level before it can be added to another control's
                // Controls; WinForms throws otherwise.
                page.TopLevel = false;
                page.FormBorderStyle = FormBorderStyle.None;
                panelPages.Controls.Add(page);
            }

            AddButton("btnMIC", "MIC", delegate { ShowPage(formMIC); });
            AddButton("btnMusic", "Music", delegate { ShowPage(formMusic); });
            AddButton("btnMainOutput", "Main Output", delegate { ShowPage(formMainOutput); });
            AddButton("btnSUROutput", "SUR Output", delegate { ShowPage(formSUROutput); });
            AddButton("btnConnect", "Connect", delegate { Connect(); });
            // Docking starts from the last control added, so EQPanel takes the top, the buttons
            // sit under it and panelPages fills the rest.
            Controls.AddRange(new Control[] { panelPages, panelButtons, EQPanel });

            // Both output pages receive every mode change from the panel, whichever page is shown.
            EQPanel.RegisterEQModeChangedHandler(formMainOutput.EQModeChanged);
            EQPanel.RegisterEQModeChangedHandler(formSUROutput.EQModeChanged);
            // The MIC and Music pages push their pass state to the shared panel through these
            // handlers.
            formMIC.RegisterUpdateEQPassStateHandler(delegate { EQPanel.isEQPass = formMIC.isPass; });
            formMusic.RegisterUpdateEQPassStateHandler(delegate { EQPanel.isEQPass = formMusic.musicModule.isPass; });

            Load += delegate
            {
                string err;
                // The texts are translated before the first page is shown and before any connect
                // messages are written.
                lmMultiLanguage.LoadLanguage(this, out err);
                ShowPage(formMIC);
                Connect();
            };
        }

        void AddButton(string name, string text, EventHandler click)
        {
            lmButton button = new lmButton { Name = name, Text = text, Size = new Size(110, 28), CornerRadius = 3 };
            button.Click += click;
            panelButtons.Controls.Add(button);
        }

        #endregion

        #region 页面

        /// <summary>
        /// Shows one page, loads it from its module and gives it the graph's filter handler.
        /// </summary>
        void ShowPage(Form page)
        {
            // The flags are set before InitUIFormData, because a page's load can check isActive,
            // for example to decide whether to bind the shared panel.
            formMIC.isActive = page == formMIC;
            formMusic.isActive = page == formMusic;
            formMainOutput.isActive = page == formMainOutput;
            formSUROutput.isActive = page == formSUROutput;
            foreach (Form p in pages)
            {
                p.Visible = p == page;
            }

            if (page == formMIC)
            {
                formMIC.InitUIFormData();
                // The MIC page takes the graph's filter changes directly; the output pages
                // register themselves through RegisterFilterChangedHandler.
                EQPanel.RegisterFilterChangeEventHandler(formMIC.FilterChanged);
            }
            else if (page == formMusic)
            {
                formMusic.InitUIFormData();
            }
            else
            {
                ((FormOutput)page).InitUIFormData();
                ((FormOutput)page).RegisterFilterChangedHandler(EQPanel);
            }
        }

        #endregion

        #region 连接设备

        /// <summary>
        /// Connects to the device, reads its mode and downloads its data, telling each step in
        /// FormShowInfo; after a download every page is loaded again from the modules.
        /// </summary>
        public void Connect()
        {
            lmConfig config = lmConfig.GetInstance();
            lmCommService commSvc = lmCommService.GetInstance();
            Dictionary<string, string> strDict = lmResource.GetInstance()._strDict;
            // The info window opens before the first step, so each step's message is appended to
            // it.
            formShowInfo.ShowInfo();
            try
            {
                // currProcess is set before each step, so it names the step that was underway if
                // that step throws.
                formShowInfo.currProcess = lmCommProcess.Connect;
                commSvc.Connect(config.DeviceHost, config.DevicePort);
                formShowInfo.AppendInfo(strDict["Connected"] + " " + config.DeviceHost + ":" + config.DevicePort);

                formShowInfo.currProcess = lmCommProcess.CallDeviceMode;
                formShowInfo.AppendInfo(strDict["DeviceMode"] + " " + commSvc.CallDeviceMode());

                formShowInfo.currProcess = lmCommProcess.DownloadData;
                commSvc.DownloadData();
                formShowInfo.AppendInfo(strDict["DownloadDone"]);

                // The pages are reloaded only after a complete download; after a failure they keep
                // their earlier data.
                formMIC.InitUIFormData();
                formMusic.InitUIFormData();
                formMainOutput.InitUIFormData();
                formSUROutput.InitUIFormData();
            }
            catch (Exception ex)
            {
                // A failure in any step, including a missing text key, ends here with the
                // exception's message.
                formShowInfo.AppendInfo(strDict["ConnectFailed"] + " " + ex.Message);
            }
            // The confirm button appears after both success and failure.
            formShowInfo.ShowConfirmBtn();
        }

        #endregion
    }
}

/*
 * A reusable status window: callers set the title through currProcess, add lines with AppendInfo
 * and can show an OK button. ShowInfo and the OK button both clear the text and hide the button,
 * and OK hides the form instead of closing it, so the same window can be shown again.
 */
using System;
using System.Windows.Forms;

using lmCore;
using lmComm;
using renbeRen.lmUI;
using renbeRen.lmUI.Controls;

namespace renbeRen
{
    public partial class FormShowInfo : Form
    {
        public FormShowInfo()
        {
            this.BackColor = SkinManager.CurrentSkin.ThemeColor; 
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            textBox.Clear();
            btnConfirm.Visible = false;
        }

        public void ShowConfirmBtn()
        {
            btnConfirm.Visible = true;
        }

        public void ShowInfo()
        {
            Init();
            // Setting Visible shows the form without blocking, so callers can keep appending lines
            // while it is open.
            Visible = true;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            Init();
            Hide();
        }

        public void AppendInfo(string info)
        {
            // Each entry ends with a newline, so every call adds its own line.
            textBox.AppendText(info + Environment.NewLine);
        }

        public lmCommProcess currProcess
        {
            set 
            {
                // Only these three steps change the title; any other value keeps the current one.
                switch (value)
                {
                    case lmCommProcess.Connect:
                        Text = lmResource.GetInstance()._strDict["ConnectStatus"];
                        break;
                    case lmCommProcess.CallDeviceMode:
                        Text = lmResource.GetInstance()._strDict["LoadDeviceMode"];
                        break;
                    case lmCommProcess.DownloadData:
                        Text = lmResource.GetInstance()._strDict["DownloadData"];
                        break;
                    default:
                        break;
                }
            }
        }
    }
}

/*
 * 更新升级程序：登录界面启动时发现升级程序（autoUpdate 下，文件类型 6/7，文件夹 8）的文件与服务器不同时打开。
 * 显示后依次用 ClientBusinessBLL.UpdateUpdateProgram.AutoUpdateManager 备份现有文件（autoUpdateBackup），
 * 逐个下载到 autoUpdateTemp，再拷入程序目录，进度条随之前进。成功时 CommonParameters.barType 置 "1"
 * 并关闭，登录继续；失败时（备份之后）恢复备份，barType 为 "0"，提示后由用户关闭，登录界面随之关闭程序。
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLibrary.UpdateTables;
using ClassLibrary.Utilities;
using ClientBusinessBLL.UpdateUpdateProgram;
using WindowsFormsUI2.common;

namespace WindowsFormsUI2.UpdateUpdateProgramForm
{
    public partial class ProgressBarForm : FFormStyle.fForm
    {
        private ClientSoftwareVersion currentClientSoftwareVersion;
        private List<ClientVersionFiles> listClientVersionFiles;

        public ProgressBarForm(ClientSoftwareVersion currentversion, List<ClientVersionFiles> listclientversionfiles)
        {
            InitializeComponent();
            currentClientSoftwareVersion = currentversion;
            listClientVersionFiles = listclientversionfiles;
            // 备份、每个文件的下载、拷贝各占一步
            progressBar1.Maximum = listClientVersionFiles.Count + 2;
        }

        /// <summary>
        /// Shows the message and moves the bar one step. The Maximum check keeps Value from going
        /// past Maximum, which ProgressBar rejects with an exception. Refresh repaints at once
        /// because every step runs on the UI thread inside Shown, so the message loop cannot paint
        /// between steps. For example, 3 files give a Maximum of 5: backup is step 1, the downloads
        /// are steps 2 to 4 and the install is step 5.
        /// </summary>
        private void SetStep(string message)
        {
            LB_Message.Text = message;
            if (progressBar1.Value < progressBar1.Maximum)
            {
                progressBar1.Value++;
            }
            this.Refresh();
        }

        /// <summary>
        /// Because this runs in Shown, the form is already on screen when the blocking steps begin.
        /// </summary>
        private void ProgressBarForm_Shown(object sender, EventArgs e)
        {
            // Any early return leaves barType at "0"; only the full success path at the end sets
            // "1".
            CommonParameters.Instance.barType = "0";

            SetStep("正在备份升级程序文件...");
            if (!AutoUpdateManager.backupCurrentFiles(listClientVersionFiles))
            {
                // A failed backup goes straight to UpdateFailed without rollbackVersion, unlike
                // the failures later on.
                UpdateFailed();
                return;
            }

            for (int i = 0; i < listClientVersionFiles.Count; i++)
            {
                SetStep("正在下载 " + listClientVersionFiles[i].fileName + " ...");
                // Each file is sent alone in a one-element list, so the message and bar advance
                // per file. The first failed download ends the loop.
                if (!AutoUpdateManager.downloadFilesToTemp(new List<ClientVersionFiles>() { listClientVersionFiles[i] }))
                {
                    // The rollback gets the whole list, not only the files downloaded so far.
                    AutoUpdateManager.rollbackVersion(listClientVersionFiles);
                    UpdateFailed();
                    return;
                }
            }

            SetStep("正在安装升级程序文件...");
            if (!AutoUpdateManager.copyFilesToRoot(listClientVersionFiles))
            {
                AutoUpdateManager.rollbackVersion(listClientVersionFiles);
                UpdateFailed();
                return;
            }

            LogHelper.WriteDebug("ProgressBarForm", "升级程序更新完成，当前版本：" + currentClientSoftwareVersion.id);
            CommonParameters.Instance.barType = "1";
            // On success the form closes by itself; BT_Close is never shown on this path.
            this.Close();
        }

        /// <summary>
        /// Leaves barType at "0" and reveals BT_Close, which the designer hides. The form then
        /// stays open until the user clicks it.
        /// </summary>
        private void UpdateFailed()
        {
            LogHelper.WriteError("ProgressBarForm", "升级程序更新失败，当前版本：" + currentClientSoftwareVersion.id);
            LB_Message.Text = "升级程序更新失败，请重新启动客户端！";
            BT_Close.Visible = true;
        }

        private void BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ProgressBarForm_Load(object sender, EventArgs e)
        {
            // Centres the form on the primary screen's full bounds, taskbar included; integer
            // division rounds down.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
        }
    }
}

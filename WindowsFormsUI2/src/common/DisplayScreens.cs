/*
 * 副屏：登录后取云端的广告图片列表并下载到 Images\advertisement\（AuthControlManager），
 * 收银主界面建立时创建副屏窗体（SubScreenMain_Form），放在第二块屏幕上。
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using WindowsFormsUI2.SubScreen;

namespace WindowsFormsUI2.common
{
    public static class DisplayScreens
    {
        /// <summary>
        /// 获取副屏图片文件列表并下载，下载成功的文件放入 listShowClientScreenFiles
        /// </summary>
        public static void getScreenFileListAndDownload()
        {
            List<ClientScreenFiles> list;
            // The show list is emptied before the fetch, so a failed fetch leaves nothing to show.
            // listClientScreenFiles keeps its earlier value in that case.
            CommonParameters.Instance.listShowClientScreenFiles = new List<ClientScreenFiles>();
            if (AuthControlManager.getScreenImageFiles(out list) && list != null)
            {
                CommonParameters.Instance.listClientScreenFiles = list;
                foreach (ClientScreenFiles file in list)
                {
                    // A file that fails to download is skipped; only files downloaded successfully
                    // reach the show list.
                    if (AuthControlManager.downloadScreenImageFile(file))
                    {
                        CommonParameters.Instance.listShowClientScreenFiles.Add(file);
                    }
                }
            }
        }

        /// <summary>
        /// 创建副屏窗体，屏幕序号取第一块非主屏
        /// </summary>
        public static void showscreendisplayminiframe()
        {
            // When every screen is primary, as with a single monitor, screenNo keeps whatever
            // value it had before.
            for (int i = 0; i < Screen.AllScreens.Length; i++)
            {
                if (!Screen.AllScreens[i].Primary)
                {
                    CommonParameters.Instance.screenNo = i;
                    break;
                }
            }
            // The sub-screen form is created once and reused on later calls.
            if (CommonParameters.Instance.subScreenMainForm == null)
            {
                CommonParameters.Instance.subScreenMainForm = new SubScreenMain_Form();
            }
        }
    }
}

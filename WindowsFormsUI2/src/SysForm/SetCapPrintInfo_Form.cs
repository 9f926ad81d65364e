/*
 * 第三方收银软件设置：选择第三方收银软件（可变数据 PrtWareValue），编辑它的小票打印格式
 * （PrtformatInfo：头尾分隔符、明细分隔符）和明细列（PrtColumnInfo：列名、是否打印）。
 * 在线时先从云端取回三张表（PrintFormatInfoManager），保存时先存到云端再存本地，并把选中的格式
 * 记入本地参数27，打印截取（PipeServer）随即按新格式解析第三方软件的小票。
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ClassLibrary.CapTable;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using ClientBusinessBLL.CaptureInfo;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.SysForm
{
    public partial class SetCapPrintInfo_Form : FFormStyle.fForm
    {
        /// <summary>
        /// 当前选中软件的打印格式，没有时为 null（保存时新建）
        /// </summary>
        private PrtformatInfo currentPrtformatInfo;

        public SetCapPrintInfo_Form()
        {
            InitializeComponent();

            // This else branch runs both when offline and when the online fetch of the software
            // list returns false, so a failed fetch falls back to the local data.
            List<PrtWareValue> listPrtWareValue = null;
            // 在线时取回云端的可变数据、打印格式和打印列，离线时用本地缓存
            if (GlobalVar.Instance.loginMode == "onLine" && PrintFormatInfoManager.GetAndSavePrtWareValue(GlobalVar.Instance.accountid, out listPrtWareValue))
            {
                List<PrtformatInfo> listPrtformatInfo;
                // The software list is fetched first because the format fetch takes it as input;
                // both format and column fetches run only after that first fetch succeeds.
                PrintFormatInfoManager.GetAndSaveListPrtformatInfo(GlobalVar.Instance.accountid, GlobalVar.Instance.cashclientid, listPrtWareValue, out listPrtformatInfo);
                PrintFormatInfoManager.GetAndSavePrtListColumnInfo(GlobalVar.Instance.accountid, GlobalVar.Instance.cashclientid);
            }
            else
            {
                listPrtWareValue = PrintFormatInfoManager.GetPrtWareValueByName("");
            }

            // The handler is detached while binding, because setting DataSource raises
            // SelectedIndexChanged before ValueMember is "ID", when SelectedValue would still be
            // the whole item rather than its ID.
            CB_PrtWareValue.SelectedIndexChanged -= CB_PrtWareValue_SelectedIndexChanged;
            // A null list is replaced by an empty one so the combo box always has a data source.
            CB_PrtWareValue.DataSource = listPrtWareValue ?? new List<PrtWareValue>();
            CB_PrtWareValue.DisplayMember = "propertyValue";
            CB_PrtWareValue.ValueMember = "ID";
            CB_PrtWareValue.SelectedIndexChanged += CB_PrtWareValue_SelectedIndexChanged;
            if (listPrtWareValue != null && listPrtWareValue.Count > 0)
            {
                // 默认选中当前使用的格式类型
                CB_PrtWareValue.SelectedIndex = Math.Max(0, listPrtWareValue.FindIndex(p => p.ID == GlobalVar.Instance.prtFomtType));
                // Called directly because binding already left index 0 selected, so setting it to
                // 0 again raises no change event and the handler would not fill the fields.
                ShowPrtformatInfo(CB_PrtWareValue.SelectedValue.ToString());
            }
        }

        private void SetCapPrintInfo_Form_Load(object sender, EventArgs e)
        {
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
        }

        /// <summary>
        /// SelectedValue can be null while the list is being rebound, so nothing is shown then.
        /// </summary>
        private void CB_PrtWareValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CB_PrtWareValue.SelectedValue != null)
            {
                ShowPrtformatInfo(CB_PrtWareValue.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// 显示一种格式类型的分隔符和列
        /// </summary>
        private void ShowPrtformatInfo(string prtFomtType)
        {
            // currentPrtformatInfo is the record BT_Save_Click edits; null means this software has
            // no format yet and saving creates one.
            currentPrtformatInfo = PrintFormatInfoManager.GetPrtformatInfoByPrtFomtType(prtFomtType);
            TB_HdTlDlmter.Text = currentPrtformatInfo == null ? "" : currentPrtformatInfo.HdTlDlmter;
            TB_BodyDlmter.Text = currentPrtformatInfo == null ? "" : currentPrtformatInfo.BodyDlmter;
            // Rows are cleared before refilling so switching software never mixes the columns of
            // two formats.
            DGV_PrtColumn.Rows.Clear();
            if (currentPrtformatInfo != null)
            {
                List<PrtColumnInfo> listPrtColumnInfo = PrintFormatInfoManager.GetPrtColumnInfoByPrtID(currentPrtformatInfo.PrtID);
                if (listPrtColumnInfo != null)
                {
                    for (int i = 0; i < listPrtColumnInfo.Count; i++)
                    {
                        // IfPrt "0" 为打印
                        DGV_PrtColumn.Rows.Add(listPrtColumnInfo[i].ColName, listPrtColumnInfo[i].IfPrt == "0");
                    }
                }
            }
        }

        private void BT_Save_Click(object sender, EventArgs e)
        {
            if (CB_PrtWareValue.SelectedValue == null)
            {
                ShowMessage("请选择第三方收银软件！");
                return;
            }
            string prtFomtType = CB_PrtWareValue.SelectedValue.ToString();
            // One 14-digit timestamp is shared by the format and all its columns in this save.
            string now = DateTime.Now.ToString("yyyyMMddHHmmss");

            PrtformatInfo prtformatinfo = currentPrtformatInfo;
            // Only a new record gets a fresh 32-hex-digit ID and the creator fields; an existing
            // one keeps its original creation data.
            if (prtformatinfo == null)
            {
                prtformatinfo = new PrtformatInfo();
                prtformatinfo.PrtID = Guid.NewGuid().ToString("N");
                prtformatinfo.AccountID = GlobalVar.Instance.accountid;
                prtformatinfo.ShopID = GlobalVar.Instance.shopid;
                prtformatinfo.ClientID = GlobalVar.Instance.cashclientid;
                prtformatinfo.CreateBy = GlobalVar.Instance.userloginname;
                prtformatinfo.CreateTime = now;
            }
            // oldPrtId keeps the ID as sent, while the columns are linked to srvPrtId returned by
            // the save; SavePrtColumnInfo receives both.
            string oldPrtId = prtformatinfo.PrtID;
            prtformatinfo.PrtFomtType = prtFomtType;
            prtformatinfo.HdTlDlmter = TB_HdTlDlmter.Text;
            prtformatinfo.BodyDlmter = TB_BodyDlmter.Text;
            prtformatinfo.LstEditBy = GlobalVar.Instance.userloginname;
            prtformatinfo.LstEditTime = now;

            string srvPrtId;
            // Stopping here means columns are never saved against a format whose save failed.
            if (!PrintFormatInfoManager.SavePrtformatInfo(prtformatinfo, out srvPrtId))
            {
                ShowMessage("打印格式保存失败，请重试！");
                return;
            }

            List<PrtColumnInfo> listPrtColumnInfo = new List<PrtColumnInfo>();
            for (int i = 0; i < DGV_PrtColumn.Rows.Count; i++)
            {
                DataGridViewRow row = DGV_PrtColumn.Rows[i];
                // Skips the grid's new-row placeholder and rows whose name is empty or blank.
                if (row.IsNewRow || row.Cells[0].Value == null || row.Cells[0].Value.ToString().Trim() == "")
                {
                    continue;
                }
                PrtColumnInfo column = new PrtColumnInfo();
                column.ID = Guid.NewGuid().ToString("N");
                column.AccountID = GlobalVar.Instance.accountid;
                column.ShopID = GlobalVar.Instance.shopid;
                column.ClientID = GlobalVar.Instance.cashclientid;
                column.PrtID = srvPrtId;
                column.ColName = row.Cells[0].Value.ToString().Trim();
                // The sequence counts only kept rows, so rows "A", blank, "B" get 0 and 1 with no
                // gap.
                column.ColSeqNO = listPrtColumnInfo.Count;
                // A checked box becomes "0" (print); unchecked or an unset cell becomes "1", since
                // Convert.ToBoolean of null is false.
                column.IfPrt = Convert.ToBoolean(row.Cells[1].Value) ? "0" : "1";
                column.CreateBy = GlobalVar.Instance.userloginname;
                column.CreateTime = now;
                column.LstEditBy = column.CreateBy;
                column.LstEditTime = now;
                listPrtColumnInfo.Add(column);
            }
            // On failure the local parameter and the global format stay as they were.
            if (!PrintFormatInfoManager.SavePrtColumnInfo(listPrtColumnInfo, srvPrtId, oldPrtId))
            {
                ShowMessage("打印列保存失败，请重试！");
                return;
            }

            // 选中的格式记入本地参数27，打印截取立即按它解析
            ClientBLLBaseOp baseop = new ClientBLLBaseOp();
            // Parameter 27 is updated only if its row exists; the globals below are set for this
            // session either way.
            SysLocalParameter localPar = baseop.GetSysLocalParameterByID("27");
            if (localPar != null)
            {
                localPar.ParValue = prtFomtType;
                baseop.UpdateSysLocalParameter(localPar);
            }
            GlobalVar.Instance.prtFomtType = prtFomtType;
            // The globals are re-read through the manager from the saved data rather than taken
            // from the edited object.
            GlobalVar.Instance.PrtFomtInfo = PrintFormatInfoManager.GetPrtformatInfoByPrtFomtType(prtFomtType);
            GlobalVar.Instance.List_PrtColumnInfo = PrintFormatInfoManager.GetPrtColumnInfoByPrtID(srvPrtId);
            // Reloading sets currentPrtformatInfo to the saved record, so a second Save edits it
            // instead of creating another new format.
            ShowPrtformatInfo(prtFomtType);
            ShowMessage("保存成功！");
        }

        private void ShowMessage(string message)
        {
            // Shows a modal message for 1000 ms and disposes it after it closes.
            SmallTimerMessage_Form timerfrm = new SmallTimerMessage_Form(message, 1000);
            timerfrm.ShowDialog();
            timerfrm.Dispose();
        }
    }
}

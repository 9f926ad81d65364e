/*
 * Runs the till's sale screen: it reacts to grid clicks, Enter in the search box and form-wide
 * hotkeys, and changes the sale rows kept in GlobalVar.Instance.List_MainTransShow. Clicks on the
 * listprint grid open cell editors, show a pack-size picker or delete a row. The search box sends
 * Enter to checkout, to payment-code checkout or to product lookup. MainForm_KeyDown maps hotkeys
 * to edits, discounts and screen changes, and moves stray keystrokes into the search box. After
 * every price, cost or quantity change, GetLB_TotalPrice recomputes the totals and pushes them to
 * the second screen and the customer display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using ClassLibrary.HotKey;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;

using ClientBusinessBLL;
using ClientBusinessBLL.Interface;

using WindowsFormsUI2.common;

namespace WindowsFormsUI2.MainForm
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// listprint选择响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listprint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The hint needs at least one row, because it reads the current row's ComCode and
            // ComName cells.
            if (listprint.RowCount > 0)
            {
                this.richtextmsg.Text = "提示：选中商品:" + listprint.CurrentRow.Cells["ComCode"].Value.ToString() + " " + listprint.CurrentRow.Cells["ComName"].Value.ToString();
            }
            else 
            {
                this.richtextmsg.Text = "";
            }
            // The pack-size picker is hidden again on every click, so it only stays visible over
            // the cell it was opened for.
            if (GlobalVar.Instance.List_MainTransShow.Count > 0 && listprint.CurrentRow != null)
            {
                if (CB_RelatedComTemp.Visible)
                {
                    CB_RelatedComTemp.Visible = false;
                }

                // Rows with this all-zero code are the discount lines that DiscountPrice adds, so
                // they never get cell editing or a pack-size picker.
                if (!"000000000000000000".Equals(listprint.CurrentRow.Cells["ComCode"].Value.ToString()))
                {
                    if (listprint.CurrentCell.ColumnIndex == 9 || listprint.CurrentCell.ColumnIndex == 11 || listprint.CurrentCell.ColumnIndex == 3)
                    {
                        if (listprint.CurrentCell.ColumnIndex == 9 || listprint.CurrentCell.ColumnIndex == 11)
                        {
                            // Columns 9 and 11 go straight into edit mode. Passing true selects
                            // the whole cell text, so typing replaces the old value.
                            listprint.BeginEdit(true);
                        }
                        else if (listprint.CurrentCell.ColumnIndex == 3)
                        {
                            // Column 3 holds the unit. Clicking it loads every local product
                            // related to this row's code, and the picker appears only if there is
                            // more than one, meaning another pack size exists.
                            string comCode = GlobalVar.Instance.List_MainTransShow[listprint.CurrentRow.Index].ComCode;
                            List<Shop_ComInfo> list = ClientBusinessBLL.CommodityManager.getAllLocalRelatedComInfo(comCode);
                            if (list != null && list.Count > 1)
                            {

                                // The handler is detached while the data source and the starting
                                // selection are set, so that filling the list does not count as
                                // the cashier picking a size. It is attached again afterwards.
                                CB_RelatedComTemp.SelectedIndexChanged -= new System.EventHandler(CB_RelatedComTemp_SelectedIndexChanged);
                                CB_RelatedComTemp.DataSource = list;
                                CB_RelatedComTemp.DisplayMember = "ComUnit";
                                CB_RelatedComTemp.ValueMember = "ComCode";
                                // The current product is preselected. For example, if the list
                                // holds the single item and a box of 10, and the row holds the
                                // box, index 1 is chosen.
                                for (int i = 0; i < list.Count; i++)
                                {
                                    if (comCode.Equals(list[i].ComCode))
                                    {
                                        CB_RelatedComTemp.SelectedIndex = i;
                                        break;
                                    }
                                }
                                CB_RelatedComTemp.SelectedIndexChanged += new System.EventHandler(CB_RelatedComTemp_SelectedIndexChanged);


                                
                                CB_RelatedComTemp.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
                                // The picker is placed over the unit cell of the current row,
                                // using the cell rectangle that the grid reports, and is made
                                // slightly narrower than the cell.
                                Rectangle relativeRect = this.listprint.GetCellDisplayRectangle(3, listprint.CurrentCell.RowIndex, false);
                                CB_RelatedComTemp.Left = relativeRect.Left;
                                CB_RelatedComTemp.Top = relativeRect.Top + 1;
                                CB_RelatedComTemp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                                  CB_RelatedComTemp.BackColor = Color.White;
                                CB_RelatedComTemp.Width = relativeRect.Width - 2;
                                CB_RelatedComTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                                  CB_RelatedComTemp.Height = relativeRect.Height;
                                  CB_RelatedComTemp.Visible = true;
                            }

                        }
                    
                    }
                }
                // Column 0 acts as a delete button. This check sits outside the discount-row test,
                // so discount lines can be removed this way too.
                if (listprint.CurrentCell.ColumnIndex == 0)
                {
                    BT_DeleteRow_Click(sender,e);
                }
            }
        }



        /// <summary>
        /// TB_FindCom响应回车键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_FindCom_KeyDown(object sender, KeyEventArgs e)
        {
            // isCapComCode set to true stops Enter from being handled here. It is cleared at the
            // end for every key.
            if (e.KeyCode == Keys.Enter && !isCapComCode)
            {
                // Enter in an empty box starts checkout in mode "0", the same path QuickWechatPay
                // uses.
                if (TB_FindCom.Text.Trim() == "")
                {
                    BT_Collection_Click(sender, e, "0");
                    TB_FindCom.Text = "";
                }
                else if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "3") && TB_FindCom.Text.Trim().Length == 18) // 用户二维码 
                {
                    if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "1"))
                    {
                        // Codes that also pass the "1" check and start with 10 to 15 go to
                        // checkout mode "1" with the code attached. For example, "13" followed by
                        // 16 more characters takes this path.
                        if (TB_FindCom.Text.Trim().Substring(0, 2) == "10" || TB_FindCom.Text.Trim().Substring(0, 2) == "11" || TB_FindCom.Text.Trim().Substring(0, 2) == "12"
                            || TB_FindCom.Text.Trim().Substring(0, 2) == "13" || TB_FindCom.Text.Trim().Substring(0, 2) == "14" || TB_FindCom.Text.Trim().Substring(0, 2) == "15")
                        {
                            BT_Collection_Click(sender, e, "1", TB_FindCom.Text.Trim());
                            return;
                        }
                    }

                    // Codes that pass the "1" check and start with 28 go to checkout mode "2". Any
                    // other 18-character code falls through to the error dialog below.
                    if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "1") && TB_FindCom.Text.Trim().Substring(0, 2) == "28")
                    {
                        BT_Collection_Click(sender, e, "2", TB_FindCom.Text.Trim());
                        return;
                    }
                   
					// mainSwiIntMode is false while the modal message is open and is restored
					// afterwards. The box is cleared, so the bad code is not kept.
					GlobalVar.Instance.mainSwiIntMode = false;
					WindowsFormsUI2.MessageForm.SmallTimerMessage_Form msgfrom = new WindowsFormsUI2.MessageForm.SmallTimerMessage_Form("授权码格式不正确！", 5000);
					msgfrom.ShowDialog();
					msgfrom.Dispose();
					GlobalVar.Instance.mainSwiIntMode = true;
					TB_FindCom.Text = "";
                }
                else
                {
                    // Any other entry is a product search.
                    FindComInfoAndShow();

                }
            }
            isCapComCode = false;
        }

        /// <summary>
        /// 获取总金额
        /// </summary>
        private void GetLB_TotalPrice()
        {
            // All three totals are rebuilt from zero over every sale row, so calling this
            // repeatedly never double-counts.
            GlobalVar.Instance.totalprice = 0;
            totalcost = 0;
            totalComNumber = 0;
            foreach (var mainTranshow in GlobalVar.Instance.List_MainTransShow)
            {
                // Sums the row subtotals, cost subtotals and quantities. For example, rows with
                // SubTotal 3.50 and -1.00 and quantities "2" and "1" give a total of 2.50 and a
                // count of 3.00.
                GlobalVar.Instance.totalprice += Convert.ToDouble(mainTranshow.SubTotal);
                totalcost += Convert.ToDouble(mainTranshow.SubCostTotal);
                totalComNumber += Convert.ToDouble(mainTranshow.strComNumber);
            }
            // The checkout button shows the total with two decimals, such as "￥2.50 元".
            BT_Collection.Text = "                ￥" + GlobalVar.Instance.totalprice.ToString("f2") + " 元  \n";

            LB_GoodsCount.Text = "共计：" + totalComNumber.ToString("f2") + "  件商品";

            // The second screen, when open, recalculates its own totals.
            if (CommonParameters.Instance.subScreenMainForm != null)
            {
                CommonParameters.Instance.subScreenMainForm.GetLB_TotalPrice();
            }

            // Only when the customer display setting is "0" does the total go out through
            // COMManager. A new manager is created, switched with DisplayState(2), given the total
            // and disposed on each call.
            if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
            {
                COMManager comManager = new COMManager();
                comManager.DisplayState(2);
                comManager.CoverDisplayScreen(GlobalVar.Instance.totalprice.ToString("f2"));
                comManager.Dispose();
            }

        }


        /// <summary>
        /// 按键控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // keypressTrue is "1" while a key is handled and goes back to "0" on the paths that
            // reach the end of the method.
            keypressTrue = "1";
            // 按Esc键 返回首页面
            if (e.KeyCode == Keys.Escape)
            {
                // Esc always opens the menu, before any hotkey is looked up.
                e.Handled = true;
                LB_MoreMenus_Click(null, null);
                return;
            }

            // The key is turned into a string and matched against the configured hotkeys. If
            // nothing matches, the key goes on to the search-box routing at the end.
            string keyvalue = HotKeyHelper.GetStringKeyValue(e); // 获取按键
            HotKey hotKey = GlobalVar.Instance.hotkeymanager.IfExistKeyValue(keyvalue);

            if (hotKey != null)
            {
                string StrKeyName = hotKey.KeyName;
                switch (StrKeyName)
                {
                    // Cases that end with return skip the search-box routing. Cases that end with
                    // break go on to it.
                    case "AddMember":  // 添加会员
                        {
                            e.Handled = true;
                            leftMenusRun("addMember");
                            TB_FindCom.Text = "";
                            return;
                        }
                    case "FindMember":  // 查询会员
                        {
                            e.Handled = true;
                            LB_MemberPhone_Click(null, null);
                            return;
                        }
                    case "DeleteRow":  // 删除行
                        {
                            e.Handled = true;
                            this.BT_DeleteRow_Click(sender, e);
                            break;
                        }
                    case "Reset":  // 重置交易
                        {
                            e.Handled = true;
                            MainTrans_FormReSet();
                            break;
                        }
                    case "ChooseUpRow":  // 选择上一行
                        {
                            e.Handled = true;
                            // Finds the grid row whose cell 1 matches a sale row's ComCode and
                            // moves the current cell up one row, keeping the same column. Nothing
                            // happens on the first row.
                            if (GlobalVar.Instance.List_MainTransShow.Count > 0 && listprint.CurrentRow != null)
                            {
                                for (int j = 0; j < GlobalVar.Instance.List_MainTransShow.Count; j++)
                                {
                                    if(listprint.CurrentRow.Cells[1].Value.ToString()== GlobalVar.Instance.List_MainTransShow[j].ComCode)
                                    {
                                        if(j>=1)
                                        {
                                            System.Drawing.Point point1 = listprint.CurrentCellAddress;
                                            listprint.CurrentCell = listprint.Rows[j - 1].Cells[point1.X];
                                            listprint.CurrentRow.Selected = true;
                                            this.richtextmsg.Text = "提示：选中商品:" + listprint.CurrentRow.Cells["ComCode"].Value.ToString() + " " + listprint.CurrentRow.Cells["ComName"].Value.ToString();
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    case "ChooseDownRow":  // 选择下一行
                        {
                            e.Handled = true;
                            if (GlobalVar.Instance.List_MainTransShow.Count > 0 && listprint.CurrentRow != null)
                            {
                                for (int j = 0; j < GlobalVar.Instance.List_MainTransShow.Count; j++)
                                {
                                    if (listprint.CurrentRow.Cells[1].Value.ToString() == GlobalVar.Instance.List_MainTransShow[j].ComCode)
                                    {
                                        // Moves down one row in the same column. Nothing happens
                                        // when the match is the last row.
                                        if (j + 1 < GlobalVar.Instance.List_MainTransShow.Count)
                                        {
                                            System.Drawing.Point point1 = listprint.CurrentCellAddress;
                                            listprint.CurrentCell = listprint.Rows[j + 1].Cells[point1.X];
                                            listprint.CurrentRow.Selected = true;
                                            this.richtextmsg.Text = "提示：选中商品:" + listprint.CurrentRow.Cells["ComCode"].Value.ToString() + " " + listprint.CurrentRow.Cells["ComName"].Value.ToString();
                                            keypressTrue = "0";
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    case "ComCost": // 修改商品成本
                        {
                            e.Handled = true;
                            // Editing cost needs menu right "7". Without it, a modal message is
                            // shown and nothing changes.
                            if (!GlobalVar.Instance.IfHaveMenuAuth("7"))
                            {
                                GlobalVar.Instance.mainSwiIntMode = false;
                                var msg7 = new WindowsFormsUI2.MessageForm.SmallMessage_Form("您没有权限进行主界面商品成本修改！");
                                this.richtextmsg.Text = "提示： 您没有权限进行主界面商品成本修改！";
                                msg7.ShowDialog();
                                msg7.Dispose();
                                GlobalVar.Instance.mainSwiIntMode = true;
                                break;
                            }

                            // The new value is whatever is in the search box, so the cashier types
                            // the number first and then presses the hotkey. Discount rows cannot
                            // be edited.
                            if (GlobalVar.Instance.List_MainTransShow.Count > 0 && listprint.CurrentRow != null 
                                && listprint.CurrentRow.Cells["ComCode"].Value.ToString() != "000000000000000000")
                            {
                                double strComCost = 0;
                                string strComCost2 = "";
                                if (double.TryParse(this.TB_FindCom.Text, out strComCost))
                                {
                                    // Negative or unparsable input is ignored. The box is still
                                    // cleared.
                                    if (strComCost >= 0)
                                    {
                                        // The cost is rounded through an "f2" string. For example,
                                        // typing 1.5 with quantity 3 stores "1.50" and a cost
                                        // subtotal of 4.50.
                                        strComCost2 = strComCost.ToString("f2");
                                        listprint.CurrentRow.Cells["strComCost"].Value = strComCost2;
                                        listprint.CurrentRow.Cells["ComCost"].Value = Convert.ToDouble(strComCost2);
                                        listprint.CurrentRow.Cells["SubCostTotal"].Value =Convert.ToDouble((Convert.ToDouble(strComCost2) * Convert.ToDouble(listprint.CurrentRow.Cells["ComNumber"].Value)).ToString("f2"));
                                        if (CommonParameters.Instance.subScreenMainForm != null)
                                        {
                                            // The matching row on the second screen is redrawn
                                            // before the totals are recomputed.
                                            CommonParameters.Instance.subScreenMainForm.dataGridView1Show(listprint.CurrentRow.Index);
                                        }
                                        GetLB_TotalPrice();
                                    }
                                }
                                TB_FindCom.Text = "";
                            }
                            break;
                        }
                    case "ComPrice": // 修改商品价格
                        {
                            e.Handled = true;
                            // Editing price needs menu right "8", handled the same way as the cost
                            // right.
                            if (!GlobalVar.Instance.IfHaveMenuAuth("8"))
                            {
                                GlobalVar.Instance.mainSwiIntMode = false;
                                var msg8 = new WindowsFormsUI2.MessageForm.SmallMessage_Form("您没有权限进行主界面商品价格修改！");
                                this.richtextmsg.Text = "提示： 您没有权限进行主界面商品价格修改！";
                                msg8.ShowDialog();
                                msg8.Dispose();
                                GlobalVar.Instance.mainSwiIntMode = true;
                                break;
                            }

                            if (GlobalVar.Instance.List_MainTransShow.Count > 0 && listprint.CurrentRow != null
                                && listprint.CurrentRow.Cells["ComCode"].Value.ToString() != "000000000000000000")
                            {
                                double strComPrice = 0;
                                string strComPrice2 = "";
                                if (Double.TryParse(this.TB_FindCom.Text, out strComPrice))
                                {
                                    if (strComPrice >= 0)
                                    {
                                        // The same rounded value goes into the listed price and
                                        // FavPrice. strSubTotal is the price times the row
                                        // quantity, and SubTotal is parsed back from that string.
                                        // For example, 4 times 2.5 gives "10.00" and 10.
                                        strComPrice2 = strComPrice.ToString("f2");
                                        listprint.CurrentRow.Cells["strComPrice"].Value = strComPrice2;
                                        listprint.CurrentRow.Cells["ComPrice"].Value = Convert.ToDouble(strComPrice2);
                                        listprint.CurrentRow.Cells["FavPrice"].Value = Convert.ToDouble(strComPrice2);
                                        listprint.CurrentRow.Cells["strSubTotal"].Value = (Convert.ToDouble(strComPrice2) * Convert.ToDouble(listprint.CurrentRow.Cells["ComNumber"].Value)).ToString("f2");
                                        listprint.CurrentRow.Cells["SubTotal"].Value = Convert.ToDouble(listprint.CurrentRow.Cells["strSubTotal"].Value);
                                        if (CommonParameters.Instance.subScreenMainForm != null)
                                        {
                                            CommonParameters.Instance.subScreenMainForm.dataGridView1Show(listprint.CurrentRow.Index);
                                        }
                                        GetLB_TotalPrice();
                                    }
                                }
                                TB_FindCom.Text = "";
                            }
                            break;
                        }
                    case "ComNumber": // 修改商品数量
                        {
                            e.Handled = true;
                            if (GlobalVar.Instance.List_MainTransShow.Count > 0 && listprint.CurrentRow != null 
                                && listprint.CurrentRow.Cells["ComCode"].Value.ToString() != "000000000000000000")
                            {
                                // Changing quantity needs no right. The input is rounded to two
                                // decimals and must stay above zero, so 0 or 0.004 does nothing.
                                double strComNumber = 0;
                                if(Double.TryParse(this.TB_FindCom.Text, out strComNumber))
                                {
                                    strComNumber = Math.Round(strComNumber, 2);                                       
                                    if (strComNumber > 0) // 新数量 
                                    {
                                        // The row is found by its product code and updated through
                                        // UpdateProductNO. The totals are recomputed afterwards.
                                        UpdateProductNO(this.listprint.CurrentRow.Cells["ComCode"].Value.ToString(), strComNumber);
                                        GetLB_TotalPrice();
                                    }
                                }            
                                TB_FindCom.Text = "";
                            }
                            break;
                        }
                    case "DiscountPrice":  // 金额优惠
                        {
                            e.Handled = true;
                            // A positive amount in the search box adds a discount line. Zero,
                            // negative or unparsable input adds nothing, but the grid refresh and
                            // totals still run.
                            double dprice = 0;
                            if (Double.TryParse(this.TB_FindCom.Text, out dprice))
                            {
                                if (dprice > 0)
                                {
                                    // The discount line has a negative price, quantity 1 and cost
                                    // 0. For example, typing 5 gives ComPrice -5 and strSubTotal
                                    // "-5.00", which lowers the sale total by 5.
                                    MainTransShow mainTranshow = new MainTransShow();
                                    mainTranshow.ComCode = "000000000000000000";
                                    mainTranshow.ComName = "优惠立减";
                                    mainTranshow.ComUnit = "";
                                    mainTranshow.ComSize = "";
                                    mainTranshow.PinYinCode = "";
                                    mainTranshow.ComPrice = dprice * -1;
                                    mainTranshow.strComPrice = mainTranshow.ComPrice.ToString();
                                    mainTranshow.ComNumber = 1;
                                    mainTranshow.strComNumber = "1";
                                    mainTranshow.SubTotal = mainTranshow.ComPrice;
                                    mainTranshow.strSubTotal = mainTranshow.ComPrice.ToString("f2");
                                    mainTranshow.ComCost = 0;
                                    mainTranshow.strComCost = "";
                                    mainTranshow.SubCostTotal = mainTranshow.ComCost;
                                    mainTranshow.FavPrice = mainTranshow.ComPrice;
                                    mainTranshow.StockNumber = 0;
                                    mainTranshow.strStockNumber = "";
                                    mainTranshow.shortCode = "";
                                    mainTranshow.comprehensiveStockNumber = 0;
                                    mainTranshow.strComprehensiveStockNumber = "";
                                    AddList_MainTransShowSpecialGoods(mainTranshow);
                                }
                            }
                            dataGridView1Show(-1);
                            GetLB_TotalPrice();
                            TB_FindCom.Text = "";
                            break;
                        }
                    case "QuickWechatPay":  // 快速微信付款
                        {
                            e.Handled = true;

                            // While a goods cell is being edited, this hotkey only commits the
                            // edit. Otherwise it starts checkout in mode "0" and clears the box.
                            if (GlobalVar.Instance.List_MainTransShow.Count > 0 && listprint.CurrentRow != null
                                    && listprint.CurrentRow.Cells["ComCode"].Value.ToString() != "000000000000000000"
                                    && listprint.CurrentCell.IsInEditMode)
                            {
                                listprint.EndEdit();
                            }
                            else
                            {
                                BT_Collection_Click(sender, e, "0");
                                TB_FindCom.Text = "";
                            }

                            return;
                        }
                    case "DirectCol":
                        {
                            e.Handled = true;
                            // The key event is passed on unchanged to the direct-collection key
                            // handler.
                            TB_DirectCollection_KeyDown(sender, e);
                            TB_FindCom.Text = "";
                            return;
                        }
                    case "GoToComMan":  // 跳转到商品管理
                        {
                            e.Handled = true;
                            leftMenusRun("getCommodity");
                            TB_FindCom.Text = "";
                            return;
                        }
                    case "GoToTransMan":  // 跳转到交易记录明细查询
                        {
                            e.Handled = true;
                            leftMenusRun("getTransDetail");
                            TB_FindCom.Text = "";
                            return;
                        }
                    case "HangList":  // 挂单列表
                        {
                            e.Handled = true;
                            this.BT_HangOrderList_Click(sender, e);
                            TB_FindCom.Text = "";
                            return;
                        }
                    case "TakeList":  // 取货列表
                        {
                            e.Handled = true;
                            this.LB_TakeOrderList_Click(sender, e);
                            TB_FindCom.Text = "";
                            return;
                        }
                    // SwToBigCom passes "small" and SwToSmallCom passes "big" to
                    // switchToRelatedCommodity.
                    case "SwToBigCom":  // 切换为大包装商品
                        {
                            e.Handled = true;
                            switchToRelatedCommodity("small");
                            TB_FindCom.Text = "";
                             return;
                        }
                    case "SwToSmallCom": // 切换为小包装商品
                        {
                            e.Handled = true;
                            switchToRelatedCommodity("big");
                             TB_FindCom.Text = "";
                             return;
                        }
                    case "GoToTobaccoLogistics":  // 跳转到卷烟物流销售
                        {
                            e.Handled = true;
                            leftMenusRun("getTobaccoLogistics");
                            TB_FindCom.Text = "";
                            return;
                        }
                    case "GoToTobaccoProduct":  // 跳转到卷烟物流销售：卷烟产品管理
                        {
                            e.Handled = true;
                            leftMenusRun("getTobaccoCommodity");
                            TB_FindCom.Text = "";
                            return;
                        }
                    case "GoToTobaccoCommodityCheck": // 跳转到卷烟进销存盘点货
                        {
                            e.Handled = true;
                            leftMenusRun("tobaccoCommodityCheck");
                            TB_FindCom.Text = "";
                            return;
                        }
                    default:
                        break;
                     
                }
            }

            // 扫码枪设置回文本框
            if (!TB_FindCom.Focused)
            {
                if (GlobalVar.Instance.List_MainTransShow.Count > 0 && listprint.CurrentRow != null
                    && listprint.CurrentRow.Cells["ComCode"].Value.ToString() != "000000000000000000" && listprint.CurrentCell.Selected)
                {
                    // While column 9 or 11 of a goods row is being edited, keys stay with the cell
                    // editor and focus is not taken away.
                    if (listprint.CurrentCell.ColumnIndex == 9 || listprint.CurrentCell.ColumnIndex == 11)
                    {
                        if (listprint.CurrentCell.IsInEditMode)
                        {
                            return;
                        }

                    }

                }

                TB_FindCom.Focus();
                
                // Key values 48 to 57, 65 to 90 and 96 to 105 are the top-row digits, the letters
                // and the numpad digits. The box text is replaced with this first character, and
                // the key is marked handled so that it is not typed a second time.
                if ((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 65 && e.KeyValue <= 90) || (e.KeyValue >= 96 && e.KeyValue <= 105))
                {
                    e.Handled = true; // 捕获用户键入数据空白窗体显示问题
                    this.TB_FindCom.Text = keyvalue;
                }
                // Enter is forwarded to the search box's own handler, so a code scanned while the
                // grid has focus is still processed.
                if (e.KeyCode == Keys.Enter)
                {
                    e.Handled = true;
                    this.TB_FindCom_KeyDown(sender, e);
                }

                // The caret is moved to the end, so the next scanned characters are appended after
                // the first one.
                this.TB_FindCom.SelectionStart = this.TB_FindCom.Text.Length; // 设置光标的位置到文本尾

            }
            keypressTrue = "0";
        }
    }
}

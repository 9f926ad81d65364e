  /*
   * Dispatches the main window's side-menu clicks to the store management windows. Each menu label
   * passes its position to leftMenusClick, which looks up a menu code in the shared GlobalVar menu
   * list and hands it to leftMenusRun. Most entries run the same gate before opening a window:
   * refuse while List_MainTransShow holds items, refuse without the matching menu permission, and
   * for many entries refuse when no network connection is reported. Around every child window the
   * shared mainSwiIntMode flag is set false before the window shows and set back to true after it
   * is disposed. The two tobacco entries open modeless windows kept in fields and reuse them while
   * open, and three picture boxes attach tooltips on mouse entry.
   */
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using WindowsFormsUI2.MainForm;
  using WindowsFormsUI2.common;
  using FFormStyle;
  using ClientBusinessBLL.Utilities;
  using WindowsFormsUI2.CommodityForm.CommodityCheck;
  using WindowsFormsUI2.ProductForm;

  namespace WindowsFormsUI2.MainForm
  {
    public partial class MainForm : Form
    {
      /// <summary>
      /// 分类按钮事件----执行函数
      /// </summary>
      /// <param name="menuCode"></param>
      private void leftMenusRun(string menuCode)
      {
          // An empty or null code, which leftMenusClick produces when its lookup fails, skips
          // every branch, so the click does nothing.
          if (!string.IsNullOrEmpty(menuCode))
          {
              // Codes are matched exactly and case-sensitively; a code with no case falls to
              // default and is ignored without any message.
              switch (menuCode)
              {
                  // Member signup opens at once, without the sale, permission or network checks
                  // that most other entries run.
                  case "addMember"://新增会员
                      //获得主窗体的单接口数据
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                      // ShowDialog blocks here until the signup window closes. Dispose follows
                      // immediately because a form shown modally is not disposed when it is
                      // closed.
                      MemberForm.AddMember_Form addMember = new MemberForm.AddMember_Form();
                      addMember.ShowDialog();
                      addMember.Dispose();
                      // Restoring the flag only after Dispose keeps it false for the whole life of
                      // the child window.
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      break;
                      
                  case "memberPointsExchange"://会员积分兑换
                      //获得主窗体的单接口数据
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                      // The constructor is given null here; what the window does with that
                      // argument is decided inside that form.
                      MemberForm.GetPromotionalProducts_Form getPromotionalProducts_Form = new MemberForm.GetPromotionalProducts_Form(null);
                      getPromotionalProducts_Form.ShowDialog();
                      getPromotionalProducts_Form.Dispose();
                      // Same open, dispose and restore sequence as signup, again with no sale,
                      // permission or network checks.
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      break;
                      
                  // System settings is the one entry whose outcome can end the session, so a value
                  // from the main form is read after its window closes.
                  case "systemSettings":                        //系统管理
                      // A non-empty List_MainTransShow means a sale is still in progress. The
                      // prompt is set, the collection handler is invoked with null sender and
                      // arguments, and the return leaves without opening the settings window.
                      if (ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count > 0)
                      {
                          richtextmsg.Text = "提示：请先完成本次交易!";
                          BT_Collection_Click(null, null);
                          return;
                      }
                      // The string is the menu permission code checked by IfHaveMenuAuth. Each
                      // entry uses its own code, here "6".
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("6"))
                      {
                          // The refusal appears both as a modal message box and in richtextmsg,
                          // with the flag held false while the box is up.
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall04 = new MessageForm.SmallMessage_Form("您没有权限进行[系统设置]！");
                          richtextmsg.Text = "提示： 您没有权限进行[系统设置]！";
                          infosmall04.ShowDialog();
                          infosmall04.Dispose();
                          // The return after restoring the flag ends the click, so no settings
                          // window opens.
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                      // The window receives account id, login name, shop id, client id and the
                      // main form instance itself, so it has a direct reference to the main
                      // window.
                      SysForm.GetSysShopInfo_Form form3 = new SysForm.GetSysShopInfo_Form(ClassLibrary.Entities.GlobalVar.Instance.accountid, ClassLibrary.Entities.GlobalVar.Instance.userloginname,
                          ClassLibrary.Entities.GlobalVar.Instance.shopid, CommonParameters.Instance.main_fm, ClassLibrary.Entities.GlobalVar.Instance.cashclientid);
                      form3.ShowDialog();
                      form3.Dispose();
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;

                      // GetExit is read after the dialog closes and passed to form1.MakeSureExit
                      // before being tested. Any value other than "1" or "2" leaves the main
                      // window as it is.
                      form1.MakeSureExit(CommonParameters.Instance.main_fm.GetExit());
                      // For "1" the main form is hidden and form1.UserLogin_Cancel is called, in
                      // that order.
                      if (CommonParameters.Instance.main_fm.GetExit() == "1")	                        		
                          {
                              CommonParameters.Instance.main_fm.Hide();
                              form1.UserLogin_Cancel();
                          }
                      else if (CommonParameters.Instance.main_fm.GetExit() == "2")
                          {
                              // For "2" the main form is hidden and then closed.
                              CommonParameters.Instance.main_fm.Hide();
                              CommonParameters.Instance.main_fm.Close();
                          }
                      break;
                    
                  // Stock loss runs the full gate in order: open sale, permission "13", then
                  // network. The network test runs only after the first two pass.
                  case "commodityBreak":                        //商品报损
                      if (ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count > 0)
                      {
                          richtextmsg.Text = "提示：请先完成本次交易!";
                          BT_Collection_Click(null, null);
                          return;
                      }
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("13"))
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall26 = new MessageForm.SmallMessage_Form("您没有权限进行[商品报损]管理！");
                          richtextmsg.Text = "提示： 您没有权限进行[商品报损]管理！";
                          infosmall26.ShowDialog();
                          infosmall26.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }

                      // isThereANetworkConnection is called with false, and the
                      // isThereANetworkConnection field of its result decides the branch. The
                      // check is made fresh on every click.
                      if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          CommodityForm.CommodityBreak.CommodityBreak_Form commodityBreak_Form = new CommodityForm.CommodityBreak.CommodityBreak_Form();
                          commodityBreak_Form.ShowDialog();
                          commodityBreak_Form.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      else
                      {
                          // When offline, only a modal message is shown. Unlike the permission
                          // refusal, richtextmsg is not updated.
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall27 = new MessageForm.SmallMessage_Form("目前处于断网状态，无法进行商品报损！");
                          infosmall27.ShowDialog();
                          infosmall27.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      break;
                      
                  // Same three-step gate as stock loss, with permission code "14". The window
                  // opens only when all three checks pass.
                  case "commoditySplit":                        //商品拆分和组装
                      if (ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count > 0)
                      {
                          richtextmsg.Text = "提示：请先完成本次交易!";
                          BT_Collection_Click(null, null);
                          return;
                      }
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("14"))
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall20 = new MessageForm.SmallMessage_Form("您没有权限进行[商品拆分]管理！");
                          richtextmsg.Text = "提示： 您没有权限进行[商品拆分]管理！";
                          infosmall20.ShowDialog();
                          infosmall20.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }

                      // The connection is tested once, at entry. A drop after this point does not
                      // close the split window.
                      if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          CommodityForm.CommodityAssembleSplit.CommoditySplit_Form commoditySplit_Form = new CommodityForm.CommodityAssembleSplit.CommoditySplit_Form();
                          commoditySplit_Form.ShowDialog();
                          commoditySplit_Form.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      else
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall19 = new MessageForm.SmallMessage_Form("目前处于断网状态，无法进行商品拆分！");
                          infosmall19.ShowDialog();
                          infosmall19.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      break;

                  // Returns use permission code "12" and otherwise follow the same gate and flag
                  // handling as stock loss.
                  case "logisticsReturn":                       //物流退货
                      if (ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count > 0)
                      {
                          richtextmsg.Text = "提示：请先完成本次交易!";
                          BT_Collection_Click(null, null);
                          return;
                      }
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("12"))
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall24 = new MessageForm.SmallMessage_Form("您没有权限进行[物流退货]管理！");
                          richtextmsg.Text = "提示： 您没有权限进行[物流退货]管理！";
                          infosmall24.ShowDialog();
                          infosmall24.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }

                      // The offline branch below shows its own message naming this operation.
                      if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          CommodityForm.LogisticsReturn.LogisticsReturn_Form logisticsReturn_Form = new CommodityForm.LogisticsReturn.LogisticsReturn_Form();
                          logisticsReturn_Form.ShowDialog();
                          logisticsReturn_Form.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      else
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall25 = new MessageForm.SmallMessage_Form("目前处于断网状态，无法进行物流退货！");
                          infosmall25.ShowDialog();
                          infosmall25.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      break;
                   
                  // Purchasing uses permission code "11", with the same sale, permission and
                  // network sequence.
                  case "logisticsPurchase":                     //物流进货
                      if (ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count > 0)
                      {
                          richtextmsg.Text = "提示：请先完成本次交易!";
                          BT_Collection_Click(null, null);
                          return;
                      }
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("11"))
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall23 = new MessageForm.SmallMessage_Form("您没有权限进行[物流进货]管理！");
                          richtextmsg.Text = "提示： 您没有权限进行[物流进货]管理！";
                          infosmall23.ShowDialog();
                          infosmall23.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }

                      // Each open goes through ShowDialog, so only one of these management windows
                      // can be up at a time.
                      if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          CommodityForm.LogisticsPurchase.LogisticsPurchase_Form logisticsPurchase_Form = new CommodityForm.LogisticsPurchase.LogisticsPurchase_Form();
                          logisticsPurchase_Form.ShowDialog();
                          logisticsPurchase_Form.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      else
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall22 = new MessageForm.SmallMessage_Form("目前处于断网状态，无法进行物流进货！");
                          infosmall22.ShowDialog();
                          infosmall22.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      break;
                   
                  // Stocktaking uses permission code "10". It is separate from the tobacco
                  // stocktake entry further down, which is gated differently.
                  case "commodityCheck":                        //商品盘点
                      if (ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count > 0)
                      {
                          richtextmsg.Text = "提示：请先完成本次交易!";
                          BT_Collection_Click(null, null);
                          return;
                      }
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("10"))
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall18 = new MessageForm.SmallMessage_Form("您没有权限进行[商品盘点]管理！");
                          richtextmsg.Text = "提示： 您没有权限进行[商品盘点]管理！";
                          infosmall18.ShowDialog();
                          infosmall18.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }

                      // The window is built with no arguments and opened modally; the flag stays
                      // false until it is disposed.
                      if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          CommodityForm.CommodityCheck.CommodityCheck_Form commodityCheck_Form = new CommodityForm.CommodityCheck.CommodityCheck_Form();
                          commodityCheck_Form.ShowDialog();
                          commodityCheck_Form.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      else
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall17 = new MessageForm.SmallMessage_Form("目前处于断网状态，无法进行商品盘点！");
                          infosmall17.ShowDialog();
                          infosmall17.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      break;
                      
                  // The product list checks the sale and permission "1" but opens without a
                  // network test.
                  case "getCommodity":                          //查看商品
                      if (ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count > 0)
                      {
                          richtextmsg.Text = "提示：请先完成本次交易!";
                          BT_Collection_Click(null, null);
                          return;
                      }
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("1"))
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall2 = new MessageForm.SmallMessage_Form("您没有权限进行[商品管理]！");
                          richtextmsg.Text = "提示： 您没有权限进行[商品管理]！";
                          infosmall2.ShowDialog();
                          infosmall2.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                      // Account id, login name and shop id from GlobalVar are passed to the
                      // constructor.
                      ProductForm.GetProduct_Form productFr = new ProductForm.GetProduct_Form(ClassLibrary.Entities.GlobalVar.Instance.accountid,
                          ClassLibrary.Entities.GlobalVar.Instance.userloginname,
                          ClassLibrary.Entities.GlobalVar.Instance.shopid);
                      productFr.ShowDialog();
                      productFr.Dispose();
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      break;
                  // Password change runs the sale check without setting the richtextmsg prompt
                  // before calling the collection handler. It then checks permission "15" and the
                  // network.
                  case "editUserPassword":
                      if (ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count > 0)
                      {
                          BT_Collection_Click(null, null);
                          return;
                      }
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("15"))
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall65 = new MessageForm.SmallMessage_Form("您没有权限进行[修改密码]管理！");
                          richtextmsg.Text = "提示： 您没有权限进行[修改密码]管理！";
                          infosmall65.ShowDialog();
                          infosmall65.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }

                      // The password window opens only when a connection is reported; otherwise
                      // the offline message below is shown.
                      if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          SysForm.UserStaffEditPwd_Form UserEditpwdIn = new SysForm.UserStaffEditPwd_Form(ClassLibrary.Entities.GlobalVar.Instance.accountid, ClassLibrary.Entities.GlobalVar.Instance.userloginname,
                                  ClassLibrary.Entities.GlobalVar.Instance.shopid);
                          UserEditpwdIn.ShowDialog();
                          UserEditpwdIn.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      else
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall66 = new MessageForm.SmallMessage_Form("目前处于断网状态，无法修改密码！");
                          infosmall66.ShowDialog();
                          infosmall66.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      break;
                  
                  // Tobacco stocktake checks only permission "5". It has no open-sale test, so it
                  // can be opened while List_MainTransShow holds items.
                  case  "tobaccoCommodityCheck":                //卷烟盘点
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("5"))
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall16 = new MessageForm.SmallMessage_Form("您没有权限进行[卷烟盘点]管理！");
                          richtextmsg.Text = "提示： 您没有权限进行[卷烟盘点]管理！";
                          infosmall16.ShowDialog();
                          infosmall16.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }
                      // The flag is set false here and this method never sets it back in this
                      // case, because the window below is modeless and Show returns at once.
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                      // isOpenTobaccoCommodityCheckForm in CommonParameters reports whether a
                      // window from an earlier click is still open. When it is false, a new window
                      // is created and kept in the tobaccoCommodityCheck_Form field.
                      if (!CommonParameters.Instance.isOpenTobaccoCommodityCheckForm)
                      {
                          tobaccoCommodityCheck_Form = new CommodityForm.CommodityCheck.TobaccoCommodityCheck_Form();
                          // Show rather than ShowDialog, so the main window stays usable alongside
                          // it and no Dispose follows here.
                          tobaccoCommodityCheck_Form.Show();
                      }
                      else
                      {
                          try
                          {
                              // Minimizing and then maximizing brings the existing window back up
                              // maximized instead of opening a second one.
                              tobaccoCommodityCheck_Form.WindowState = FormWindowState.Minimized;
                              tobaccoCommodityCheck_Form.WindowState = FormWindowState.Maximized;
                          }
                          catch (Exception ex)
                          {
                              // If setting the state on the stored window throws, for example
                              // because the field is null while the flag reads true, the error is
                              // logged and a fresh window replaces the stored one.
                              ClassLibrary.Utilities.LogHelper.WriteError("MainForm LB_TobaccoCommodityCheck_Click error", ex.Message);
                              tobaccoCommodityCheck_Form = new CommodityForm.CommodityCheck.TobaccoCommodityCheck_Form();
                              tobaccoCommodityCheck_Form.Show();
                          }
                      }

                      break;
                  
                  // Tobacco intake runs the sale check without setting the prompt text, then
                  // checks permission "4" and the network.
                  case "getTobaccoLogistics":                   //卷烟进货
                      if (ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count > 0)
                      {
                          BT_Collection_Click(null, null);
                          return;
                      }
                      
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("4"))
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form info11 = new MessageForm.SmallMessage_Form("您没有权限进行[卷烟入库]管理！");
                          richtextmsg.Text = "提示： 您没有权限进行[卷烟入库]管理！";
                          info11.ShowDialog();
                          info11.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }

                      if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          // This window is modal, unlike the tobacco stock and stocktake windows,
                          // so it is disposed as soon as it closes.
                          CommodityForm.TobaccoLogistics.TobaccoLogistics_Form commodity1 = new CommodityForm.TobaccoLogistics.TobaccoLogistics_Form();
                          commodity1.ShowDialog();
                          commodity1.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      else
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall67 = new MessageForm.SmallMessage_Form("目前处于断网状态，无法进行卷烟入库！");
                          infosmall67.ShowDialog();
                          infosmall67.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      }
                      break;
                 
                  // Tobacco stock mirrors the tobacco stocktake: only permission "3" is checked,
                  // then a single modeless window is tracked by isOpenGetTobaccoProductForm and
                  // reused while open.
                  case "getTobaccoCommodity":                   //查看卷烟
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("3"))
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall12 = new MessageForm.SmallMessage_Form("您没有权限进行[卷烟库存]管理！");
                          richtextmsg.Text = "提示： 您没有权限进行[卷烟库存]管理！";
                          infosmall12.ShowDialog();
                          infosmall12.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                      if (!CommonParameters.Instance.isOpenGetTobaccoProductForm)
                      {
                          getTobaccoProduct_Form = new GetTobaccoProduct_Form();
                          getTobaccoProduct_Form.Show();
                      }
                      else
                      {
                          // This is the same recovery pattern as the stocktake branch: try to
                          // raise the stored window, and on any exception log it and create a new
                          // one.
                          try
                          {
                              getTobaccoProduct_Form.WindowState = FormWindowState.Minimized;
                              getTobaccoProduct_Form.WindowState = FormWindowState.Maximized;
                          }
                          catch (Exception ex)
                          {
                              ClassLibrary.Utilities.LogHelper.WriteError("MainForm LB_GetTobaccoProduct_Click error", ex.Message);
                              getTobaccoProduct_Form = new GetTobaccoProduct_Form();
                              getTobaccoProduct_Form.Show();
                          }
                      }
                      break;
                      
                  // Transaction history checks the sale and permission "2" and has no network
                  // test.
                  case "getTransDetail"://流水管理
                      if (ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count > 0)
                      {
                          richtextmsg.Text = "提示：请先完成本次交易!";
                          BT_Collection_Click(null, null);
                          return;
                      }
                      if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("2"))
                      {
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                          MessageForm.SmallMessage_Form infosmall03 = new MessageForm.SmallMessage_Form("您没有权限进行[交易管理]！");
                          richtextmsg.Text = "提示： 您没有权限进行[交易管理]！";
                          infosmall03.ShowDialog();
                          infosmall03.Dispose();
                          ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                          return;
                      }
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = false;
                      // The constructor receives account id, login name, shop id and client id
                      // from GlobalVar.
                      TranscationForm.GetTransDetail_Form getTransDetail_Form = new TranscationForm.GetTransDetail_Form(ClassLibrary.Entities.GlobalVar.Instance.accountid,
                          ClassLibrary.Entities.GlobalVar.Instance.userloginname,
                          ClassLibrary.Entities.GlobalVar.Instance.shopid,
                          ClassLibrary.Entities.GlobalVar.Instance.cashclientid);
                      // The prompt is written before the dialog opens and is still in richtextmsg
                      // after it closes; this method does not clear it.
                      richtextmsg.Text = "提示：请先完成当前任务！";
                      getTransDetail_Form.ShowDialog();                                        
                      getTransDetail_Form.Dispose();
                      ClassLibrary.Entities.GlobalVar.Instance.mainSwiIntMode = true;
                      break;
                      
                  default:                      
                      break;
              }

          }
      }
      /// <summary>
      /// 分类按钮事件
      /// </summary>
      /// <param name="sortNumber"></param>
      private void leftMenusClick(int sortNumber)
      {
          // Starts empty so that a failed lookup reaches leftMenusRun as an empty code, which it
          // ignores.
          string menuCode = "";
          try
          {
              // sortNumber is a zero-based index into listClientMainMenu, so the order of that
              // list decides which window each label opens. For example, LB_LeftMenu3 passes 2 and
              // gets the third entry's menuCode.
              menuCode = ClassLibrary.Entities.GlobalVar.Instance.listClientMainMenu[sortNumber].menuCode;
          }
          catch
          {
              // Any exception is swallowed and becomes an empty code, such as an index past the
              // end of a shorter list or a null list or entry. A label with no configured entry
              // therefore does nothing.
              menuCode = "";
          }
          // The lookup is repeated on every click, so changes to listClientMainMenu take effect on
          // the next click without rewiring the labels.
          leftMenusRun(menuCode);
      }

      /// <summary>
      /// The five label handlers map to indexes 0 through 4. Menu entries beyond the fifth have no
      /// label handler here.
      /// </summary>
      private void LB_LeftMenu1_Click(object sender, EventArgs e)
      {
          leftMenusClick(0);
      }

      private void LB_LeftMenu2_Click(object sender, EventArgs e)
      {
          leftMenusClick(1);
      }

      private void LB_LeftMenu3_Click(object sender, EventArgs e)
      {
          leftMenusClick(2);
      }

      private void LB_LeftMenu4_Click(object sender, EventArgs e)
      {
          leftMenusClick(3);
      }

      private void LB_LeftMenu5_Click(object sender, EventArgs e)
      {
          leftMenusClick(4);
      }

      /// <summary>
      /// 清空播出操作
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void BT_OrderReset_Click(object sender, EventArgs e)
      {
          // Delegates entirely to MainTrans_FormReSet.
          MainTrans_FormReSet();
      }

      private ToolTip pictureBox2ToolTip;
      private ToolTip pictureBox3ToolTip;
      private ToolTip pictureBox4ToolTip;

      /// <summary>
      /// A ToolTip is created on the first mouse entry, reused afterwards, and attached to
      /// pictureBox2 through SetToolTip. From then on it shows according to its own delay settings.
      /// </summary>
      private void pictureBox2_MouseEnter(object sender, EventArgs e)
      {
          if (pictureBox2ToolTip == null)
              pictureBox2ToolTip = new ToolTip(this.components);
          ToolTip t1 = pictureBox2ToolTip;
          // Delays are in milliseconds: the tip appears after 1 second of hovering and stays for 2
          // seconds. A later tip shown as the pointer moves between controls also waits 1 second.
          t1.InitialDelay = 1000;
          t1.AutoPopDelay = 2000;
          t1.ReshowDelay = 1000;
          // ShowAlways lets the tip appear even when this form is not the active window.
          t1.ShowAlways = true;
          t1.UseFading = true;
          t1.IsBalloon = false;
          t1.ToolTipTitle = "视频介绍";
          t1.ToolTipIcon = ToolTipIcon.Info;
          // The background colour is parsed from an HTML hex string by ColorTranslator.
          t1.BackColor = System.Drawing.ColorTranslator.FromHtml("#E7EAED");
          String s1 = "点击观看在线视频教程";
          t1.SetToolTip(this.pictureBox2, s1);
      }

      /// <summary>
      /// Same settings as pictureBox2; only the title and text differ, here for the help-document
      /// icon.
      /// </summary>
      private void pictureBox3_MouseEnter(object sender, EventArgs e)
      {
          if (pictureBox3ToolTip == null)
              pictureBox3ToolTip = new ToolTip(this.components);
          ToolTip t1 = pictureBox3ToolTip;
          t1.InitialDelay = 1000;
          t1.AutoPopDelay = 2000;
          t1.ReshowDelay = 1000;
          t1.ShowAlways = true;
          t1.UseFading = true;
          t1.IsBalloon = false;
          t1.ToolTipTitle = "帮助文档";
          t1.ToolTipIcon = ToolTipIcon.Info;
          t1.BackColor = System.Drawing.ColorTranslator.FromHtml("#E7EAED");
          String s1 = "点击查看在线帮助文档";
          t1.SetToolTip(this.pictureBox3, s1);
      }

      /// <summary>
      /// Same settings again, for the back-office shop login icon.
      /// </summary>
      private void pictureBox4_MouseEnter(object sender, EventArgs e)
      {
          if (pictureBox4ToolTip == null)
              pictureBox4ToolTip = new ToolTip(this.components);
          ToolTip t1 = pictureBox4ToolTip;
          t1.InitialDelay = 1000;
          t1.AutoPopDelay = 2000;
          t1.ReshowDelay = 1000;
          t1.ShowAlways = true;
          t1.UseFading = true;
          t1.IsBalloon = false;
          t1.ToolTipTitle = "后台管理";
          t1.ToolTipIcon = ToolTipIcon.Info;
          t1.BackColor = System.Drawing.ColorTranslator.FromHtml("#E7EAED");
          String s1 = "点击登录后台店铺管理";
          t1.SetToolTip(this.pictureBox4, s1);
      }
    }
  }

/*
 * Lets the operator choose one of a shop's checkout terminals and bind this machine to it, then
 * hands the choice back to the login form in form1. The constructor fetches the ShopCashClient
 * list from CashClientManager with the account and shop IDs, which it keeps in hidden labels for
 * later calls. dataGridView1Show turns each ShopCashClient into a CashClientShow with a readable
 * bind status and binds the grid to that list. The current selection lives in LB_CashClientID and
 * LB_CashClientName: the first-row default, grid clicks, SetLB_CashClientText and the add button
 * write them, and the bind and add handlers read them. Styling waits for Load, after the data is
 * already bound.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLibrary;
using ClientBusinessBLL;
using ClassLibrary.Entities;

namespace WindowsFormsUI2.LoginForm
{
    public partial class BindCashClient_Form : FFormStyle.fForm
    {
        //保存收银台对应的类型
        private List<ClassLibrary.UIShow.CashClientShow> List_CashClientShow = new List<ClassLibrary.UIShow.CashClientShow>();
        //保存查询批发商获得的收银台
        private List<ClassLibrary.TableStructure.ShopCashClient> List_ShopCashClient = new List<ClassLibrary.TableStructure.ShopCashClient>();
        //保存是否绑定的类型
        private List<ClassLibrary.UIShow.TypeShow> IsBindShow = new List<ClassLibrary.UIShow.TypeShow>();

        //是否确定成功
        private bool isconfirm;
        /// <summary>
        /// Owning login form; a successful bind or add writes cashclientid and cashclientname into
        /// it, and the close box calls its MakeSureExit.
        /// </summary>
        public SysUserLogin_Form form1;
        /// <summary>
        /// 获取所有是否绑定显示的信息
        /// </summary>
        private void GetList_IsBindShow( )
        {
            // Rebuilt from scratch on each call so repeated calls never append duplicates.
            IsBindShow = new List<ClassLibrary.UIShow.TypeShow>();

            // Each entry's position must equal its TypeValue, because dataGridView1Show indexes
            // this list with Convert.ToInt32(IsBind): "0" gives index 0 (未绑定) and "1" gives index
            // 1 (已绑定).
            ClassLibrary.UIShow.TypeShow status = new ClassLibrary.UIShow.TypeShow();
            status.TypeValue = "0";
            status.TypeName = "未绑定";
            IsBindShow.Add(status);

            ClassLibrary.UIShow.TypeShow status1 = new ClassLibrary.UIShow.TypeShow();
            status1.TypeValue = "1";
            status1.TypeName = "已绑定";
            IsBindShow.Add(status1);


        }
        /// <summary>
        /// 设置确定类型
        /// </summary>
        /// <param name="isconf"></param>
        public void SetIsConfirm(bool isconf)
        {
            // BT_BindCashClient_Click reads isconfirm only after its confirmation dialog closes,
            // so a true value has to be set while that dialog is open; true is what allows an
            // already bound terminal to be bound again.
            isconfirm = isconf;
        }
        /// <summary>
        /// 设置lable上显示的收银台和收银台名称
        /// </summary>
        /// <param name="cashclientid"></param>
        /// <param name="cashclientname"></param>
        public void SetLB_CashClientText(string cashclientid, string cashclientname)
        {
            // The add handler checks LB_CashClientID once AddCashClient_Form closes, so a
            // non-empty ID written here during that dialog makes this form close with
            // DialogResult.OK.
            LB_CashClientID.Text = cashclientid;

            LB_CashClientName.Text = cashclientname;
        }

        public BindCashClient_Form(SysUserLogin_Form form, string accountid, string shopid, string shopname)
        {
            InitializeComponent();
            // Runs after InitializeComponent because DoubleBuffer walks the controls that
            // InitializeComponent creates.
            set_load();

            form1 = form;
            // The account and shop IDs go into labels the designer hides, and the refresh, bind
            // and add handlers read them back from there.
            LB_AccountID.Text = accountid;
            LB_ShopID.Text = shopid;
            LB_ShopName.Text = shopname;


            //获得指定店铺所有收银台
            List_ShopCashClient = new List<ClassLibrary.TableStructure.ShopCashClient>();
            List_ShopCashClient = ClientBusinessBLL.CashClientManager.GetRemoteAllCashClient(accountid, shopid, "", "2");
            //获得是否绑定的类型
            GetList_IsBindShow();
            // Must come after GetList_IsBindShow, since dataGridView1Show looks up each status
            // name in IsBindShow.
            dataGridView1Show();
        }
        /// <summary>
        /// 处理并展示收银台
        /// </summary>
        private void dataGridView1Show()
        {
            dataGridView1.DataSource = null;
            List_CashClientShow = new List<ClassLibrary.UIShow.CashClientShow>();

            // A null result from the server is treated the same as an empty one.
            if (List_ShopCashClient != null && List_ShopCashClient.Count > 0)
            {
                foreach (ClassLibrary.TableStructure.ShopCashClient one in List_ShopCashClient)
                {
                    ClassLibrary.UIShow.CashClientShow cashclient = new ClassLibrary.UIShow.CashClientShow();
                    cashclient.ClientID = one.ClientID;
                    cashclient.AccountID = one.AccountID;
                    cashclient.ClientCode = one.ClientCode;
                    cashclient.ClientName = one.ClientName;
                    cashclient.IsBind = one.IsBind;
                    //是否绑定
                    cashclient.IsBindName = IsBindShow[Convert.ToInt32(one.IsBind)].TypeName;
                    cashclient.ReMark = one.ReMark;

                    List_CashClientShow.Add(cashclient);
                }
            }

            if (List_CashClientShow != null)
            {
                // Only a non-empty list is bound; an empty one leaves the grid unbound and clears
                // the selection labels.
                if (List_CashClientShow.Count > 0)
                {
                    this.dataGridView1.DataSource = List_CashClientShow;
                    // Columns are generated from the CashClientShow property names, so the header
                    // texts are looked up by those names.
                    this.dataGridView1.Columns["ClientID"].HeaderText = "收银台ID";
                    this.dataGridView1.Columns["AccountID"].HeaderText = "账户ID";
                    this.dataGridView1.Columns["ClientCode"].HeaderText = "收银台编号";
                    this.dataGridView1.Columns["ClientName"].HeaderText = "收银台名称";
                    this.dataGridView1.Columns["IsBind"].HeaderText = "是否绑定ID";
                    this.dataGridView1.Columns["IsBindName"].HeaderText = "是否绑定";
                    this.dataGridView1.Columns["ReMark"].HeaderText = "备注";

                    // Hidden columns keep their positions, so cell 0 still holds ClientID for the
                    // positional reads below.
                    this.dataGridView1.Columns["ClientID"].Visible = false;
                    this.dataGridView1.Columns["AccountID"].Visible = false;
                    this.dataGridView1.Columns["IsBind"].Visible = false;

                    dataGridView1.ReadOnly = true;

                    // Preselects the first row. Cells are read by position, not name, so ClientID
                    // must stay the first column and ClientName the fourth.
                    LB_CashClientID.Text = dataGridView1.Rows[0].Cells[0].Value.ToString();
                    LB_CashClientName.Text = dataGridView1.Rows[0].Cells[3].Value.ToString();
                }
                else
                {
                    // Both lists become empty and the selection is cleared, so a later bind stops
                    // before any server call.
                    LB_CashClientID.Text = "";
                    LB_CashClientName.Text = "尚未选择收银台";
                    List_ShopCashClient = new List<ClassLibrary.TableStructure.ShopCashClient>();
                    List_CashClientShow = new List<ClassLibrary.UIShow.CashClientShow>();
                }
            }
            else
            {
                List_ShopCashClient = new List<ClassLibrary.TableStructure.ShopCashClient>();
                List_CashClientShow = new List<ClassLibrary.UIShow.CashClientShow>();
            }
        }
        /// <summary>
        /// 设置dataGridView1样式 浅蓝色
        /// </summary>
        private void listprintstyle()
        {
            //序号列的表格头是否显示
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.EnableHeadersVisualStyles = false;//不换颜色
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            //dataGridView的字体行自适应
            dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Header text stays on one line, while cell text may wrap.
            dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // Several grid properties are assigned twice in this method; the later assignment is
            // the one that holds, as with GridColor at the end.
            dataGridView1.BackgroundColor = System.Drawing.ColorTranslator.FromHtml("#D6E8EC");//浅蓝色
            dataGridView1.GridColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");//表头背景色
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#E5E5E5");//单数行背景色
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#7F7F7F");//表头文字色
            dataGridView1.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular);
            dataGridView1.RowsDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#1E1E1E");//字体颜色
            dataGridView1.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFCF5");//奶黄
            dataGridView1.BorderStyle = BorderStyle.None;
            dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // Columns stretch to fill the grid width, so there are no horizontal gaps and only the
            // vertical scrollbar is needed.
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridView1.ColumnHeadersHeight = 38;
            dataGridView1.RowTemplate.Height = 32;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Header height mode ends as DisableResizing, so the 38-pixel header height stays
            // fixed.
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Covers only the columns present at Load. Columns generated later by a refresh take
            // their alignment from ColumnHeadersDefaultCellStyle instead.
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            //GridView中的行样式设置     
            dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.ScrollBars = ScrollBars.Vertical;//竖直滚动条，其中取值有None,Horizontal,Vertical,Both
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //选择列表的颜色  高亮
            dataGridView1.DefaultCellStyle.SelectionBackColor = System.Drawing.ColorTranslator.FromHtml("#0078D7");
            dataGridView1.GridColor = System.Drawing.ColorTranslator.FromHtml("#C1DADD");//浅蓝色
            dataGridView1.BorderStyle = BorderStyle.None;
            dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            //dataGridView不可编辑
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
        }
        /// <summary>
        /// 绑定按钮按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_BindCashClient_Click(object sender, EventArgs e)
        {
            // An empty ID means nothing is selected, which the grid click and the add button can
            // both cause; the handler stops before any server call.
            if (LB_CashClientID.Text == "")
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form smallmessage = new WindowsFormsUI2.MessageForm.SmallMessage_Form("请选择要绑定的收银台！");
                smallmessage.ShowDialog();
                smallmessage.Dispose();
                return;
            }
            ClientBLLBaseOp baseop = new ClientBLLBaseOp();
            ClassLibrary.TableStructure.ShopCashClient shopcashclient = new ClassLibrary.TableStructure.ShopCashClient();
            // Linear search by ClientID; with no match, shopcashclient stays the blank object
            // created just above.
            foreach (ClassLibrary.TableStructure.ShopCashClient cashclient in List_ShopCashClient)
            {
                if (cashclient.ClientID == LB_CashClientID.Text)
                {
                    shopcashclient = cashclient;
                    break;
                }
            }
            // "1" marks a terminal already bound, so the operator is asked before it is taken
            // over.
            if (shopcashclient.IsBind == "1")//已经绑定
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form smallmessage = new WindowsFormsUI2.MessageForm.SmallMessage_Form("名称为" + shopcashclient.ClientName + "的收银台已被绑定，是否继续绑定？", "1", this);
                smallmessage.ShowDialog();
                smallmessage.Dispose();

                if (isconfirm)
                {
                    // Cleared at once so the next bind asks again instead of reusing an earlier
                    // yes.
                    isconfirm = false;
                    // shopcashclient is the same object as the entry in List_ShopCashClient, so
                    // this also changes the cached entry, whether or not the server call succeeds.
                    shopcashclient.IsBind = "1";
                    // A true result hands the ID and name to form1. A false result leaves this
                    // form open so the operator can try again.
                    if (ClientBusinessBLL.CashClientManager.BindShopCashClient(shopcashclient, LB_AccountID.Text, LB_ShopID.Text, "", "2"))
                    {
                        this.form1.cashclientid = LB_CashClientID.Text;
                        this.form1.cashclientname = LB_CashClientName.Text;


                        // Setting OK before Close is what lets the caller of ShowDialog tell a
                        // completed bind from a plain close.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        WindowsFormsUI2.MessageForm.SmallMessage_Form smallmessage1 = new WindowsFormsUI2.MessageForm.SmallMessage_Form("绑定失败，请重试！");
                        smallmessage1.ShowDialog();
                        smallmessage1.Dispose();
                    }
                }
            }
            else//未绑定状态
            {
                // A terminal that is not yet bound is bound without any confirmation.
                shopcashclient.IsBind = "1";
                if (ClientBusinessBLL.CashClientManager.BindShopCashClient(shopcashclient, LB_AccountID.Text, LB_ShopID.Text, "", "2"))
                {
                    this.form1.cashclientid = LB_CashClientID.Text;
                    this.form1.cashclientname = LB_CashClientName.Text;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    shopcashclient.IsBind = "0";
                    WindowsFormsUI2.MessageForm.SmallMessage_Form smallmessage = new WindowsFormsUI2.MessageForm.SmallMessage_Form("绑定失败，请重试！");
                    smallmessage.ShowDialog();
                    smallmessage.Dispose();
                }
            }
        }
        /// <summary>
        /// 选择所选的收银台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridViewRow row = new DataGridViewRow();
            // CurrentRow is null only when the grid has no current cell, for example when no rows
            // are bound.
            row = dataGridView1.CurrentRow;

            if (row != null)
            {
                // Same positional reads as the first-row default: cell 0 is ClientID and cell 3 is
                // ClientName.
                LB_CashClientID.Text = row.Cells[0].Value.ToString();
                LB_CashClientName.Text = row.Cells[3].Value.ToString();
            }
            else
            {
                // Clearing the ID makes the bind handler refuse until another row is clicked.
                LB_CashClientID.Text = "";
                LB_CashClientName.Text = "尚未选择收银台";
            }
        }
        private void BindCashClient_Form_Load(object sender, EventArgs e)
        {
            // Centres on the primary screen. For example, a 1080-pixel-high screen and a
            // 500-pixel-high form give Top = 540 - 250 = 290.
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            // Order matters: listprintstyle runs second, so wherever both methods set the same
            // grid property, the listprintstyle value is the one shown.
            SetInterfaceStyle();
            listprintstyle();
        }
        /// <summary>
        /// 双缓冲
        /// </summary>
        /// <param name="control"></param>
        private void DoubleBuffer(Control control)
        {
            // Handles only this control's direct children; deeper levels are reached through the
            // recursive calls below.
            foreach (Control con in control.Controls)
            {
                Type t = con.GetType();
                // Matching uses the exact runtime type name, so a control whose class only derives
                // from one of these types is skipped.
                if (t.Name.Equals("Button") || t.Name.Equals("TextBox") || t.Name.Equals("Label") || t.Name.Equals("DateTimePicker") || t.Name.Equals("Panel") || t.Name.Equals("DataGridView") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("Label") || t.Name.Equals("SplitContainer"))
                {
                    //通过反射可以获取object中的一个属性
                    t.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(con, true, null);
                    // Only container types are descended into, so buttons or labels nested inside
                    // them also get buffering.
                    if (t.Name.Equals("Panel") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("SplitContainer"))
                    {
                        DoubleBuffer(con);
                    }
                }
                else if (t.Name.Equals("TabPage"))
                {
                    // A TabPage is not buffered itself, but its children are.
                    DoubleBuffer(con);
                }
            }
        }

        private void set_load()
        {
            // The empty catch swallows any failure, such as one from the reflection in
            // DoubleBuffer, so the constructor continues and only the remaining controls stay
            // unbuffered.
            try
            {
                //禁止闪电
                this.DoubleBuffered = true;
                //自身控件防止闪电
                this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                DoubleBuffer(this);
            }
            catch
            {

            }
        }

        private void BT_Refresh_Click(object sender, EventArgs e)
        {
            //获得指定店铺所有收银台
            List_ShopCashClient = new List<ClassLibrary.TableStructure.ShopCashClient>();
            // Uses the IDs stored in the hidden labels; when rows come back, the first row becomes
            // the selection again.
            List_ShopCashClient = ClientBusinessBLL.CashClientManager.GetRemoteAllCashClient(LB_AccountID.Text, LB_ShopID.Text, "", "2");
            dataGridView1Show();
        }
        /// <summary>
        /// 设置界面风格
        /// </summary>
        private void SetInterfaceStyle( )
        {
            // "1" gives a black theme and "2" a blue one; any other value keeps the designer
            // colours.
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "1":
                    this.BackColor = System.Drawing.Color.Black;
                    TitleColor = System.Drawing.Color.White;
                    CloseBoxBackColor = System.Drawing.Color.Black;
                    CloseBoxForeColor = System.Drawing.Color.White;
                    MaxiBoxBackColor = System.Drawing.Color.Black;
                    MaxiBoxForeColor = System.Drawing.Color.White;
                    MiniBoxBackColor = System.Drawing.Color.Black;
                    MiniBoxForeColor = System.Drawing.Color.White;
                    this.label1.ForeColor = System.Drawing.Color.White;
                    this.label2.ForeColor = System.Drawing.Color.White;
                    this.label5.ForeColor = System.Drawing.Color.White;
                    this.LB_ShopName.ForeColor = System.Drawing.Color.White;                    
                    this.LB_CashClientName.ForeColor = System.Drawing.Color.White;
                    this.BT_Refresh.BackColor = System.Drawing.Color.Black;
                    this.BT_Refresh.ForeColor = System.Drawing.Color.White;
                    this.BT_BindCashClient.BackColor = System.Drawing.Color.Black;
                    this.BT_BindCashClient.ForeColor = System.Drawing.Color.White;
                    this.BT_AddCashClient.BackColor = System.Drawing.Color.Black;
                    this.BT_AddCashClient.ForeColor = System.Drawing.Color.White;
                    //DataGridView属性
                    dataGridView1.BackgroundColor = System.Drawing.Color.Black;//设置背景色
                    dataGridView1.ForeColor = System.Drawing.Color.Black;
                    dataGridView1.EnableHeadersVisualStyles = false;
                    dataGridView1.DefaultCellStyle.BackColor = System.Drawing.Color.Black;
                    dataGridView1.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Black;
                    dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    dataGridView1.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Black;
                    dataGridView1.RowHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    break;
                case "2":
                    this.BackColor = System.Drawing.Color.Blue;
                    TitleColor = System.Drawing.Color.White;
                    CloseBoxBackColor = System.Drawing.Color.Blue;
                    CloseBoxForeColor = System.Drawing.Color.White;
                    MaxiBoxBackColor = System.Drawing.Color.Blue;
                    MaxiBoxForeColor = System.Drawing.Color.White;
                    MiniBoxBackColor = System.Drawing.Color.Blue;
                    MiniBoxForeColor = System.Drawing.Color.White;
                    this.label1.ForeColor = System.Drawing.Color.White;
                    this.label2.ForeColor = System.Drawing.Color.White;
                    this.label5.ForeColor = System.Drawing.Color.White;
                    this.LB_ShopName.ForeColor = System.Drawing.Color.White;
                    this.LB_CashClientName.ForeColor = System.Drawing.Color.White;
                    this.BT_Refresh.BackColor = System.Drawing.Color.Blue;
                    this.BT_Refresh.ForeColor = System.Drawing.Color.White;
                    this.BT_BindCashClient.BackColor = System.Drawing.Color.Blue;
                    this.BT_BindCashClient.ForeColor = System.Drawing.Color.White;
                    this.BT_AddCashClient.BackColor = System.Drawing.Color.Blue;
                    this.BT_AddCashClient.ForeColor = System.Drawing.Color.White;
                    //DataGridView属性
                    dataGridView1.BackgroundColor = System.Drawing.Color.Blue;//设置背景色
                    dataGridView1.ForeColor = System.Drawing.Color.Blue;
                    dataGridView1.EnableHeadersVisualStyles = false;
                    dataGridView1.DefaultCellStyle.BackColor = System.Drawing.Color.Blue;
                    dataGridView1.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Blue;
                    dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    dataGridView1.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Blue;
                    dataGridView1.RowHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    break;
                default:
                    break;
            }           
        }

        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // Draws a white one-pixel frame for every style value except "0", including values
            // SetInterfaceStyle ignores. The width and height minus 1 keep the right and bottom
            // edges inside the control.
            if(GlobalVar.Instance.interfacestyletype!= "0")
            e.Graphics.DrawRectangle(System.Drawing.Pens.White, new System.Drawing.Rectangle(0, 0, this.dataGridView1.Width - 1, this.dataGridView1.Height - 1));

        }
        /// <summary>
        /// 新增收银台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_AddCashClient_Click(object sender, EventArgs e)
        {
            //清空选择的收银台，因为在增加的过程中有可能增加了大于一个的收银台
            LB_CashClientID.Text = "";
            LB_CashClientName.Text = "尚未选择收银台";
            // The add dialog receives this form. Only a non-empty LB_CashClientID after it closes,
            // which SetLB_CashClientText can supply, closes this form.
            AddCashClient_Form addopenship = new AddCashClient_Form(LB_AccountID.Text, LB_ShopID.Text,this);
            addopenship.ShowDialog();
            addopenship.Dispose();
            // If no terminal was selected, the form stays open and the grid is not reloaded;
            // BT_Refresh_Click reloads it.
            if (LB_CashClientID.Text != "")
            {
                this.form1.cashclientid = LB_CashClientID.Text;
                this.form1.cashclientname= LB_CashClientName.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// 点击绑定关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void FF_BT_Close_Click(object sender, EventArgs e)
        {
            // The login form is told about the exit before this form closes. DialogResult is not
            // set to OK here, so ShowDialog reports the form as cancelled rather than bound.
            form1.MakeSureExit("1");
            this.Close();
        }
    }
}

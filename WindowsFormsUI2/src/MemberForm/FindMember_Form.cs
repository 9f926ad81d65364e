/*
 * Finds loyalty members by an 11-digit mobile number and lets staff attach one to the current sale
 * or open that member's details. On Load the form is centred, double buffering is turned on and
 * the grid is styled. On Shown the search runs once, and it returns at once if the box is empty. A
 * search checks the network, asks the server for page 1 with a page size of 10, deserialises the
 * records into listMember and rebinds the grid through dataGridView1Show. Every row action reads
 * listMember at the grid's current row index, so the list and the grid binding must always be
 * replaced together.
 */
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using FFormStyle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsFormsUI2.common;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.MemberForm
{
    public partial class FindMember_Form : fForm
    {
        /// <summary>
        /// Holds the rows the grid is bound to. Row N of the grid is listMember[N], because the
        /// grid is bound straight to this list.
        /// </summary>
        List<Member> listMember = new List<Member>();

        public FindMember_Form()
        {
            InitializeComponent();
        }

        //窗体Load
        private void FindMember_Form_Load(object sender, EventArgs e)
        {
            set_load();
            // Centres the form on the primary screen using integer division. For example, a
            // 1080-pixel screen and a 600-pixel form give Top = 540 - 300 = 240.
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            // Runs before any data is bound. Rows and columns created later take the default
            // styles set here.
            dataGridView1style();
        }


        private void dataGridView1Show()
        {
            // Clearing the binding first makes the later assignment rebind even when listMember is
            // the same instance. When the result is empty, it also leaves the grid blank.
            dataGridView1.DataSource = null;
            if (listMember == null)
            {
                listMember = new List<Member>();
            }

            if (listMember != null && listMember.Count > 0)
            {
                // Columns are generated from Member's public properties. The name lookups below
                // return null for a name that does not exist, so renaming a property makes these
                // lines throw.
                dataGridView1.DataSource = listMember;
                dataGridView1.Columns["id"].HeaderText = "会员ID";
                dataGridView1.Columns["username"].HeaderText = "会员名称";
                dataGridView1.Columns["nickname"].HeaderText = "昵称";
                dataGridView1.Columns["phone"].HeaderText = "会员手机号";
                dataGridView1.Columns["birthday"].HeaderText = "生日";
                dataGridView1.Columns["genderExplain"].HeaderText = "性别";
                dataGridView1.Columns["city"].HeaderText = "城市";
                dataGridView1.Columns["personalizedSignature"].HeaderText = "个性签名";
                dataGridView1.Columns["id"].Visible = false;
                dataGridView1.Columns["mpAppId"].Visible = false;
                dataGridView1.Columns["openId"].Visible = false;
                dataGridView1.Columns["unionId"].Visible = false;
                dataGridView1.Columns["password"].Visible = false;
                dataGridView1.Columns["icon"].Visible = false;
                dataGridView1.Columns["job"].Visible = false;
                dataGridView1.Columns["gender"].Visible = false;
                dataGridView1.Columns["pin"].Visible = false;
                dataGridView1.Columns["pinExpirationTime"].Visible = false;
                dataGridView1.Columns["sourceType"].Visible = false;
                dataGridView1.Columns["source"].Visible = false;
                dataGridView1.Columns["status"].Visible = false;
                dataGridView1.Columns["creator"].Visible = false;
                dataGridView1.Columns["createTime"].Visible = false;
                dataGridView1.Columns["updateTime"].Visible = false;
                dataGridView1.Columns["lastModifiedBy"].Visible = false;
                dataGridView1.Columns["remark"].Visible = false;
                dataGridView1.Columns["city"].Visible = false;
                dataGridView1.Columns["birthday"].Visible = false;

                // DisplayIndex changes only the on-screen order. Cells[8] and Cells[4] below still
                // use the bound column index.
                dataGridView1.Columns["username"].DisplayIndex = 0;
                dataGridView1.Columns["nickname"].DisplayIndex = 1;
                dataGridView1.Columns["phone"].DisplayIndex = 2;
                dataGridView1.Columns["genderExplain"].DisplayIndex = 3;
                dataGridView1.Columns["personalizedSignature"].DisplayIndex = 4;

                dataGridView1.Columns["phone"].Width = 120;
                // Gives the signature column the width that is left over. For example, 771 - (150
                // + 150 + 120 + 100) - 2 = 249 pixels.
                dataGridView1.Columns["personalizedSignature"].Width = dataGridView1.Width - dataGridView1.Columns["username"].Width - dataGridView1.Columns["nickname"].Width - dataGridView1.Columns["phone"].Width - dataGridView1.Columns["genderExplain"].Width - 2;
                //详情单元格设置特殊
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    // Index 8 is the bound column index, and the CellClick handler tests the same
                    // index. The underlined blue cells and the clickable cells must change
                    // together.
                    dataGridView1.Rows[i].Cells[8].Style.Font = new Font("宋体", 12, FontStyle.Underline);
                    dataGridView1.Rows[i].Cells[8].Style.ForeColor = Color.Blue;
                }
                dataGridView1.Focus();
                // Row 0 always exists in this branch because the list is non-empty. Setting the
                // current cell there lets Enter or a double-click act at once without choosing a
                // row.
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[4];//设置显示的起始行号
                dataGridView1.ReadOnly = true;
            }
            else
            {
                // Keeps a non-null, empty list, so the row handlers always index a real list.
                listMember = new List<Member>();
            }
        }

        /// <summary>
        /// 输入查询条件，获取会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_FindMember_Click(object sender, EventArgs e)
        {
            // Puts focus back in the search box, so the next number can be typed straight away
            // whatever the outcome.
            TB_FindKey.Focus();
            // Called from Shown with an empty box, this returns without a message. If the box
            // already holds text when the form is shown, the search runs immediately.
            if (String.IsNullOrEmpty(TB_FindKey.Text.Trim()))
            {
                return;
            }

            //必须全是数字且必须为11位
            if (PublicStringHelper.StringCheckChar(TB_FindKey.Text.Trim(), "1") && (TB_FindKey.Text.Trim().Length == 11))
            {
                //如果网络不通，则返回
                if (!NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {
                    // ShowDialog does not dispose the form it shows, so each notice is disposed
                    // explicitly after it closes.
                    SmallTimerMessage_Form frm_Message = new SmallTimerMessage_Form("当前网络不可用！", 2000);  //新建提示窗体
                    frm_Message.ShowDialog();
                    frm_Message.Dispose();
                    return;
                }

                //从服务器获取
                PageBean PageBean = null;
                // Returns false when the request fails, which gives the failure message. Returns
                // true with a null PageBean when nothing is found, which gives the no-member
                // message.
                if (MemberManager.GetMemberByPage(GlobalVar.Instance.accountid, TB_FindKey.Text.Trim(), 1, 10, out PageBean))
                {
                    if (PageBean != null)
                    {
                        // recordList is turned back into JSON text and deserialised into members.
                        // A null or empty result is handled just below.
                        listMember = JsonUtil.JsonString2Object<List<Member>>(PageBean.recordList.ToString());

                        // Binds the new results before the box is cleared. An empty result is
                        // reset here to an empty, unbound list.
                        dataGridView1Show();
                        // Clears the box so the next search starts from empty input. The match
                        // stays visible in the grid.
                        this.TB_FindKey.Text = "";
                        if (listMember == null || listMember.Count <= 0)      //如果没有没有相关商品记录，则返回。
                        {
                            dataGridView1Show();
                            SmallTimerMessage_Form frm_Message = new SmallTimerMessage_Form("没有此手机号的会员！", 2000);  //新建提示窗体
                            frm_Message.ShowDialog();
                            frm_Message.Dispose();
                            return;
                        }
                    }
                    else
                    {
                        // Clears the list before rebinding, so no rows from an earlier search
                        // stay on screen when the message appears.
                        listMember = new List<Member>();
                        dataGridView1Show();
                        SmallTimerMessage_Form frm_Message = new SmallTimerMessage_Form("没有此手机号的会员！", 2000);  //新建提示窗体
                        frm_Message.ShowDialog();
                        frm_Message.Dispose();
                        return;
                    }


                }
                else
                {
                    SmallTimerMessage_Form frm_Message = new SmallTimerMessage_Form("查询会员信息失败！", 2000);  //新建提示窗体
                    frm_Message.ShowDialog();
                    frm_Message.Dispose();
                    return;
                }
            }
            else
            {
                // Also covers input that has the right digits but the wrong length, such as 10 or
                // 12 digits.
                SmallTimerMessage_Form frm_Message = new SmallTimerMessage_Form("会员手机号只能为11位数字！", 2000);  //新建提示窗体
                frm_Message.ShowDialog();
                frm_Message.Dispose();
            }


        }

        /// <summary>
        /// 键盘按下回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Reuses the double-click handler with null arguments. That handler never reads
                // its arguments.
                dataGridView1_MouseDoubleClick(null, null);
            }
        }



        /// <summary>
        /// 表格双击选中当前行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentRow != null)
                {
                    // Because the grid is bound directly to listMember, the current row index is
                    // also the index into the list.
                    Member transMember = listMember[dataGridView1.CurrentRow.Index];
                    // Hands the chosen member to the main form. The dialog then closes, so each
                    // search attaches at most one member.
                    CommonParameters.Instance.main_fm.setCurrentTransMember(transMember);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // On any error the dialog stays open and only the message is logged.
                LogHelper.WriteError("FindMember_Form dataGridView1_MouseDoubleClick error", ex.Message);
            }

        }

        /// <summary>
        /// 消除闪屏
        /// </summary>
        /// <param name="control"></param>
        private void DoubleBuffer(Control control)
        {

            // Matches controls by their exact runtime type name, so a subclass with a different
            // name is skipped.
            foreach (Control c in control.Controls)
            {
                Type t = c.GetType();
                if (t.Name.Equals("Button") || t.Name.Equals("TextBox") || t.Name.Equals("Label")
                    || t.Name.Equals("DateTimePicker") || t.Name.Equals("Panel") || t.Name.Equals("DataGridView")
                    || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("Label") || t.Name.Equals("SplitContainer"))
                {
                    // DoubleBuffered is non-public, so it is set through reflection. Any exception
                    // here is swallowed by the empty catch in set_load.
                    t.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(c, true, null);
                    if (t.Name.Equals("Panel") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("SplitContainer"))
                    {
                        DoubleBuffer(c);
                    }
                }
                else if (t.Name.Equals("TabPage"))
                {
                    // A TabPage itself is not double-buffered, but its child controls are.
                    DoubleBuffer(c);
                }
            }
        }


        /// <summary>
        /// 加载完成后查询数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindMember_Form_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so the grid is already styled before this first search.
            BT_FindMember_Click(null, null);
        }

        private void dataGridView1style()
        {
            dataGridView1.RowHeadersVisible = false;    //表格去除显示编号的第一列 
            dataGridView1.EnableHeadersVisualStyles = false;    //单元格的风格  false：不使用默认风格
            // Later assignments in this method override this value. DisableResizing is the final
            // mode.
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;//表格设置列标题是否可以调整，批发设置1中风格选择手动调整可以                      
            dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;//表格设置列标题换行                        
            dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;//表格设置不是列标题的区域换行
            dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#D6E8EC");//表格设置背光颜色
            // A later assignment in this method replaces this grid colour.
            dataGridView1.GridColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");//表格设置网格颜色
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F2F2F2");//表格设置表头列标签的背景颜色
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F7F7F7");//表格设置表交错效果隔行颜色
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 12, FontStyle.Bold);
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#6E7DF4");
            dataGridView1.RowsDefaultCellStyle.Font = new Font("微软雅黑", 12, FontStyle.Regular);//表格设置表元素数据字符字体及大小
            dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");//表格设置表元素数据字符字体颜色;
            dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");

            dataGridView1.BorderStyle = BorderStyle.None;       //表格边框为无
            dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;     //单元格边框为单线
            dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single; //表头边框类型为单线
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;  //表头列边框为单线
            // Fill mode shares the grid width among the visible columns. The width set for the
            // signature column then acts as a weight rather than a fixed size.
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;   //自动填充
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;//设置列表头大小可调整
            dataGridView1.ColumnHeadersHeight = 36;     //列头高
            // Applies to rows created by every later rebind and replaces the designer's row height
            // of 28.
            dataGridView1.RowTemplate.Height = 50;       //行高
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //设置列头居中显示
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //表格列标题对齐
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;        //设置行单元格居中显示 
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;           //设置单元格居中显示 
            dataGridView1.AllowUserToAddRows = false;       //不允许添加行
            dataGridView1.ScrollBars = ScrollBars.Vertical; //设置垂直滚动条
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;    //设置列表头及行首大小不可调整
            dataGridView1.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#0078D7");
            dataGridView1.GridColor = ColorTranslator.FromHtml("#C1DADD");

            dataGridView1.ReadOnly = true;  //设置只读
            dataGridView1.AllowUserToAddRows = false;   //禁止添加新行
            dataGridView1.AllowUserToResizeColumns = false; //禁止改变列宽
            dataGridView1.AllowUserToResizeRows = false;    //禁止改变行高
            // Runs at Load, when no rows are bound yet.
            if (dataGridView1.RowCount > 0)
            {
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Selected = true;
            }
        }

        private void set_load()
        {
            try
            {
                // Sets the form's own paint styles, then walks the child controls through
                // DoubleBuffer.
                this.DoubleBuffered = true;
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                DoubleBuffer(this);
            }
            catch
            {
            }
        }

        private void TB_FindKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Enter)
            {
                BT_FindMember_Click(null, null);
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // After a cell click, CurrentCell is the clicked cell. Its ColumnIndex is the bound
            // index, the same one styled as a link in dataGridView1Show.
            if (dataGridView1.CurrentCell.ColumnIndex == 8)
            {
                GetMemberDetail();
            }
        }

        //展示会员详情
        private void GetMemberDetail()
        {
            if (dataGridView1.CurrentRow != null)
            {
                // Uses the same row-to-list mapping as the double-click handler.
                Member selectedMember = listMember[dataGridView1.CurrentRow.Index];
                GetMemberDetail_Form GetMemberDetail_Form_frm = new GetMemberDetail_Form(selectedMember);
                GetMemberDetail_Form_frm.ShowDialog();
                GetMemberDetail_Form_frm.Dispose();
            }
        }


        private void FindMember_Form_KeyDown(object sender, KeyEventArgs e)
        {
            Keys k = e.KeyCode;
            switch (k)
            {
                case Keys.F2:
                    // Marks the key as handled before the details dialog opens, so the key press
                    // is not processed further.
                    e.Handled = true;
                    GetMemberDetail();
                    break;
                default:
                    break;
            }
        }
    }
}

/*
 * Shows the held sales kept in GlobalVar.Instance.HangLists in the left grid and the item lines of
 * the selected sale in the right grid. When the user picks a sale, its item list is handed back
 * through GlobalVar.Instance.List_MainTransShow. The constructor binds the left grid and selects
 * its first row, and that selection fills the right grid through dataGridView1_MouseClick before
 * Load runs. Load then centres the form, applies the colour theme and finally the grid layout.
 * Every change of selection, by mouse or by the Up and Down keys, goes through
 * dataGridView1_MouseClick, which finds the sale again from the hang time in the row's first cell.
 * That hang time is the only key linking a grid row to its sale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Speech.Synthesis;
using ClassLibrary.Entities;
using ClassLibrary.UIShow;

namespace WindowsFormsUI2.MainForm
{
    public partial class HangLists_Form : FFormStyle.fForm
    {
        MainForm form1;
        /// <summary>
        /// Binding happens here rather than in Load, so dataGridView2 already has its generated
        /// columns when listprintstyle later sizes its ComName column.
        /// </summary>
        public HangLists_Form(MainForm form)
        {
            InitializeComponent();
            form1 = form;
            dataGridView1Show();
        }

        private void HangLists_Form_Load(object sender, EventArgs e)
        {
            // Centring example: on a screen 1920 pixels wide, a form 1006 pixels wide gets Left =
            // 960 - 503 = 457, and Top is worked out the same way from the heights. listprintstyle
            // runs after SetInterfaceStyle, so the grid background, header text colour and row
            // colours it sets replace the ones the theme chose.
            set_load();
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            SetInterfaceStyle();
            listprintstyle();
        }

        //将所有的控件都设置为双缓冲
        private void set_load()
        {
            // Any exception from the style calls or from the reflection walk is swallowed, so the
            // form still loads, only without buffering on the controls not yet reached.
            try
            {
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.UserPaint, true);

                //双缓冲
                SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);

                DoubleBuffer(this); //用反射的方式设置子控件的双缓冲
            }
            catch
            {
            }
        }

        /// <summary>
        /// The style value is compared as a string, and any value other than "1" or "2" leaves
        /// every colour as the Designer set it. Each case recolours the form, its title-bar boxes,
        /// label1, the cancel button and both grids.
        /// </summary>
        private void SetInterfaceStyle()
        {
            /*界面风格类型：1：黑调风格；2：蓝调风格；0：其它风格
             */
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "1":
                    {
                        this.BackColor = Color.Black;
                        this.TitleColor = System.Drawing.Color.White;
                        this.CloseBoxBackColor = Color.Black;
                        this.CloseBoxForeColor = System.Drawing.Color.White;
                        this.MaxiBoxBackColor = Color.Black;
                        this.MaxiBoxForeColor = System.Drawing.Color.White;
                        this.MiniBoxBackColor = Color.Black;
                        this.MiniBoxForeColor = System.Drawing.Color.White;

                        label1.ForeColor = Color.White;

                        BT_Cancel.BackColor = Color.Black;
                        BT_Cancel.ForeColor = Color.White;


                        dataGridView1.BackgroundColor = Color.Black;
                        dataGridView1.ForeColor = Color.Black;

                        // Header visual styles must be off; otherwise the system theme draws the
                        // headers and the header back and fore colours below are not shown.
                        dataGridView1.EnableHeadersVisualStyles = false;
                        dataGridView1.DefaultCellStyle.BackColor = Color.Black;
                        dataGridView1.DefaultCellStyle.ForeColor = Color.White;

                        dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
                        dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;

                        dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Black;
                        dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White;

                        dataGridView2.BackgroundColor = Color.Black;
                        dataGridView2.ForeColor = Color.Black;

                        dataGridView2.EnableHeadersVisualStyles = false;
                        dataGridView2.DefaultCellStyle.BackColor = Color.Black;
                        dataGridView2.DefaultCellStyle.ForeColor = Color.White;

                        dataGridView2.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
                        dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;

                        dataGridView2.RowHeadersDefaultCellStyle.BackColor = Color.Black;
                        dataGridView2.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                        break;
                    }
                // Sets the same members as the black case, with Color.Blue in place of
                // Color.Black.
                case "2":
                    {

                        this.BackColor = Color.Blue;
                        this.TitleColor = System.Drawing.Color.White;
                        this.CloseBoxBackColor = Color.Blue;
                        this.CloseBoxForeColor = System.Drawing.Color.White;
                        this.MaxiBoxBackColor = Color.Blue;
                        this.MaxiBoxForeColor = System.Drawing.Color.White;
                        this.MiniBoxBackColor = Color.Blue;
                        this.MiniBoxForeColor = System.Drawing.Color.White;

                        label1.ForeColor = Color.White;

                        BT_Cancel.BackColor = Color.Blue;
                        BT_Cancel.ForeColor = Color.White;
                        
                        
                        dataGridView1.BackgroundColor = Color.Blue;
                        dataGridView1.ForeColor = Color.Blue;

                        dataGridView1.EnableHeadersVisualStyles = false;
                        dataGridView1.DefaultCellStyle.BackColor = Color.Blue;
                        dataGridView1.DefaultCellStyle.ForeColor = Color.White;

                        dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Blue;
                        dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;

                        dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Blue;
                        dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White;

                        dataGridView2.BackgroundColor = Color.Blue;
                        dataGridView2.ForeColor = Color.Blue;

                        dataGridView2.EnableHeadersVisualStyles = false;
                        dataGridView2.DefaultCellStyle.BackColor = Color.Blue;
                        dataGridView2.DefaultCellStyle.ForeColor = Color.White;

                        dataGridView2.ColumnHeadersDefaultCellStyle.BackColor = Color.Blue;
                        dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;

                        dataGridView2.RowHeadersDefaultCellStyle.BackColor = Color.Blue;
                        dataGridView2.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                        break;
                    }
            }
        }
        /// <summary>
        /// Fixes the look and behaviour of both grids: fonts, alternating row colours, 38-pixel
        /// headers and rows, centred text, read-only cells and no resizing. Columns are looked up
        /// by name, so hangTime must exist in dataGridView1 and ComName in dataGridView2 when this
        /// runs. ComName exists only if the constructor's first selection bound a sale with at
        /// least one item line.
        /// </summary>
        private void listprintstyle()
        {
            //dataGridView1
            dataGridView1.RowHeadersVisible = false;                                //第一列空数据不显示
            dataGridView1.EnableHeadersVisualStyles = false;

            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;//单元头高度       
            dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridView1.ShowCellToolTips = true;  //显示提示文本

            dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");     //设置表格背景色
            dataGridView1.GridColor = ColorTranslator.FromHtml("#FFFFFF");            //设置网格线颜色  
            dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");       //设置奇数行默认单元格样式(行背景)
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F4F6F1");  //设置偶数行默认单元格样式(行背景)

            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Bold);//设置标题字体样式
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#333333");             //表头字体色
            dataGridView1.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F);               //设置行字体样式
            dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");                      //行字体色

            dataGridView1.BorderStyle = BorderStyle.None;                                                         //去除DataGridView的边线
            dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;      //单元格内边框样式设置为单线样式
            dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;     //设置行表头边框样式
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;  //设置列表头边框样式 

            dataGridView1.Columns["hangTime"].Width = 180;

            // Only the display changes here. The key and click handlers read the cell's Value,
            // which keeps the full DateTime, so the comparisons do not depend on this format.
            dataGridView1.Columns["hangTime"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";

            // ColumnHeadersHeight cannot be assigned while the size mode is AutoSize, which is the
            // Designer's setting. The mode is therefore switched before the height is set and
            // switched to DisableResizing after it, which also stops the user dragging the header
            // edge.
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;//单元头高度
            dataGridView1.ColumnHeadersHeight = 38; //设置标题头高度
            // RowTemplate applies to rows created from now on. dataGridView2 gets new rows on
            // every rebind, so its item lines take this height.
            dataGridView1.RowTemplate.Height = 38;  //设置行高
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//设置列表头居中
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;     //多行标题文本显示问题
            // Each column's own header cell style is set as well, because a value set on a header
            // cell takes precedence over ColumnHeadersDefaultCellStyle.
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;//设置表头单元格内容居中显示
            }
            dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//行内容(文本)居中对齐
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//单元格内容(文本)居中对齐

            dataGridView1.ReadOnly = true;//只读
            // With no new-row placeholder, the row count equals HangLists.Count. The Up and Down
            // handling relies on this when it indexes Rows by list position.
            dataGridView1.AllowUserToAddRows = false;    //删除默认的新行

            //禁用列宽和行高拖动
            dataGridView1.AllowUserToResizeColumns = false; //禁止改变列宽 

            dataGridView1.AllowUserToResizeRows = false;    //禁止改变行宽 

            dataGridView1.ScrollBars = ScrollBars.Both; //设置滚动条
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;     //多行标题文本显示问题

            //dataGridView2
            dataGridView2.RowHeadersVisible = false;                                //第一列空数据不显示
            dataGridView2.EnableHeadersVisualStyles = false;

            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;//单元头高度       
            dataGridView2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridView2.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridView2.ShowCellToolTips = true;  //显示提示文本

            dataGridView2.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");     //设置表格背景色
            dataGridView2.GridColor = ColorTranslator.FromHtml("#FFFFFF");            //设置网格线颜色  
            dataGridView2.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");       //设置奇数行默认单元格样式(行背景)
            dataGridView2.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F4F6F1");  //设置偶数行默认单元格样式(行背景)

            dataGridView2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Bold);//设置标题字体样式
            dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#333333");             //表头字体色
            dataGridView2.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F);               //设置行字体样式
            dataGridView2.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");                      //行字体色

            dataGridView2.BorderStyle = BorderStyle.None;                                                         //去除DataGridView的边线
            dataGridView2.CellBorderStyle = DataGridViewCellBorderStyle.Single;      //单元格内边框样式设置为单线样式
            dataGridView2.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;     //设置行表头边框样式
            dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;  //设置列表头边框样式 

            // This lookup needs dataGridView2 to have been bound already; the constructor's first
            // selection does that.
            dataGridView2.Columns["ComName"].Width = 180;

            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;//单元头高度
            dataGridView2.ColumnHeadersHeight = 38; //设置标题头高度
            dataGridView2.RowTemplate.Height = 38;  //设置行高
            dataGridView2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//设置列表头居中
            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;     //多行标题文本显示问题
            for (int i = 0; i < dataGridView2.ColumnCount; i++)
            {
                dataGridView2.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;//设置表头单元格内容居中显示
            }
            dataGridView2.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//行内容(文本)居中对齐
            dataGridView2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//单元格内容(文本)居中对齐

            dataGridView2.ReadOnly = true;//只读
            dataGridView2.AllowUserToAddRows = false;    //删除默认的新行

            //禁用列宽和行高拖动
            dataGridView2.AllowUserToResizeColumns = false; //禁止改变列宽 

            dataGridView2.AllowUserToResizeRows = false;    //禁止改变行宽 


            dataGridView2.ScrollBars = ScrollBars.Both; //设置滚动条
            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;     //多行标题文本显示问题
        }
        /// <summary>
        /// Walks the child controls and sets each one's protected DoubleBuffered property through
        /// reflection, because it cannot be reached from outside the control. Matching is by exact
        /// type name, so a derived control whose class has another name is skipped together with
        /// its children. Panel, SplitterPanel, TabControl and SplitContainer are buffered and then
        /// descended into. A TabPage is only descended into, and its own buffering is left
        /// unchanged.
        /// </summary>
        private void DoubleBuffer(Control control)//dataGridView御用的双缓冲方法
        {
            foreach (Control c in control.Controls)
            {
                Type type = c.GetType();
                if (type.Name.Equals("Button") || type.Name.Equals("TextBox") || type.Name.Equals("Label") || type.Name.Equals("DateTimePicker") || type.Name.Equals("Panel") || type.Name.Equals("DataGridView") || type.Name.Equals("SplitterPanel") || type.Name.Equals("TabControl") || type.Name.Equals("Label") || type.Name.Equals("SplitContainer"))
                {
                    type.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(c, true, null);
                    if (type.Name.Equals("Panel") || type.Name.Equals("SplitterPanel") || type.Name.Equals("TabControl") || type.Name.Equals("SplitContainer"))
                    {
                        DoubleBuffer(c);
                    }
                }
                else if (type.Name.Equals("TabPage"))
                {
                    DoubleBuffer(c);
                }
            }
        }
        private void HangLists_Form_Shown(object sender, EventArgs e)
        {
            // Focus goes to the held-sales grid so that Enter reaches its KeyDown handler straight
            // away.
            dataGridView1.Focus();
        }

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Moves the selection one row by finding the current row's position in HangLists from its
        /// hang time, so grid rows must be in the same order as HangLists. Example: with three held
        /// sales and the cursor on the second, Up matches i = 1 and selects row 0, and Down matches
        /// i = 1 and selects row 2. On the first row Up, and on the last row Down, fail their
        /// bounds test, so the selection stays where it is. The first sale whose time matches is
        /// treated as the current one.
        /// </summary>
        private void HangLists_Form_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    {
                        e.Handled = true;
                        if (dataGridView1.CurrentRow != null)
                        {
                            for (int i = 0; i < GlobalVar.Instance.HangLists.Count; i++)
                            {
                                if (DateTime.Compare(Convert.ToDateTime(dataGridView1.CurrentRow.Cells[0].Value), GlobalVar.Instance.HangLists[i].hangTime) == 0 && i >= 1)
                                {
                                    // The column index is kept so the cursor stays in the same
                                    // column on the new row.
                                    Point temp = dataGridView1.CurrentCellAddress;
                                    dataGridView1.CurrentCell = dataGridView1.Rows[i - 1].Cells[temp.X];
                                    // Assigning CurrentCell raises no mouse event, so the handler
                                    // is called directly to refresh the item grid. It reads
                                    // neither argument, which is why null can be passed.
                                    dataGridView1_MouseClick(sender, null);
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case Keys.Down:
                    {
                        e.Handled = true;
                        if (dataGridView1.CurrentRow != null)
                        {
                            for (int i = 0; i < GlobalVar.Instance.HangLists.Count; i++)
                            {
                                if (DateTime.Compare(Convert.ToDateTime(dataGridView1.CurrentRow.Cells[0].Value), GlobalVar.Instance.HangLists[i].hangTime) == 0 && (i + 1) < GlobalVar.Instance.HangLists.Count)
                                {
                                    Point temp = dataGridView1.CurrentCellAddress;
                                    dataGridView1.CurrentCell = dataGridView1.Rows[i + 1].Cells[temp.X];
                                    dataGridView1_MouseClick(sender, null);
                                    break;
                                }
                            }
                        }
                        break;
                    }
                // Escape closes the dialog the same way the cancel button does.
                case Keys.Escape:
                    e.Handled = true;
                    BT_Cancel_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Looks up the current row's sale with takeOutHangListByHangTime, using the first cell's
        /// value. When the sale is found, its item list becomes
        /// GlobalVar.Instance.List_MainTransShow. The form closes in every case, even with no
        /// current row or no matching sale. Neither argument is read, so the Enter key path passes
        /// nulls.
        /// </summary>
        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                HangList HangList = GlobalVar.Instance.takeOutHangListByHangTime(Convert.ToDateTime(dataGridView1.CurrentRow.Cells[0].Value));
                if (HangList != null)
                {
                    GlobalVar.Instance.List_MainTransShow = HangList.listMainTransShow;

                }
            }
            // BT_Cancel_Click ignores its arguments, so the nulls passed on the Enter path do no
            // harm here.
            BT_Cancel_Click(sender, e);
        }
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reuses the double-click path to take the current sale back and close.
            if (e.KeyCode == Keys.Enter)
            {
                dataGridView1_MouseDoubleClick(null, null);
            }
        }

        /// <summary>
        /// Binds the grid straight to GlobalVar.Instance.HangLists, so rows appear in list order
        /// and columns are generated from the element type, including hangTime. The first cell is
        /// then made current, which needs at least one held sale, since Rows[0] does not exist for
        /// an empty list. The closing MouseClick call fills the item grid for that first sale,
        /// because setting CurrentCell raises no mouse event.
        /// </summary>
        private void dataGridView1Show()
        {
            this.dataGridView1.DataSource = GlobalVar.Instance.HangLists;
            this.dataGridView1.Columns["hangTime"].HeaderText = "挂单时间";
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
            dataGridView1.ReadOnly = true;
            dataGridView1_MouseClick(null, null);
        }
        /// <summary>
        /// Binds one sale's item lines, then labels, hides and orders the generated columns by
        /// property name, so every name used here must be a property of MainTransShow. Several
        /// values come as a numeric column plus a str-prefixed text column. The numeric ones are
        /// hidden, leaving, left to right: short code, code, name, price, quantity, stock and
        /// combined stock, plus the cost text when ifdisplaycost is "1". A null or empty list
        /// skips everything, and the grid stays bound to whatever sale it showed before.
        /// </summary>
        private void dataGridView2Show(List<MainTransShow> listMainTransShow)
        {

            if (listMainTransShow != null && listMainTransShow.Count > 0)
            {
                this.dataGridView2.DataSource = listMainTransShow;
                this.dataGridView2.Columns["ComCode"].HeaderText = "商品编码";
                this.dataGridView2.Columns["ComName"].HeaderText = "商品名称";
                this.dataGridView2.Columns["ComUnit"].HeaderText = "单位";
                this.dataGridView2.Columns["ComSize"].HeaderText = "规格";
                this.dataGridView2.Columns["PinYinCode"].HeaderText = "拼音码";
                this.dataGridView2.Columns["ComPrice"].HeaderText = "价格";
                this.dataGridView2.Columns["strComPrice"].HeaderText = "价格";
                this.dataGridView2.Columns["ComNumber"].HeaderText = "数量";        //I数量
                this.dataGridView2.Columns["strComNumber"].HeaderText = "数量";    //S数量
                this.dataGridView2.Columns["SubTotal"].HeaderText = "小计";//I小计
                this.dataGridView2.Columns["strSubTotal"].HeaderText = "小计";//S小计
                this.dataGridView2.Columns["ComCost"].HeaderText = "成本";
                this.dataGridView2.Columns["strComCost"].HeaderText = "成本";
                this.dataGridView2.Columns["SubCostTotal"].HeaderText = "成本小计";
                this.dataGridView2.Columns["FavPrice"].HeaderText = "微信支付";
                this.dataGridView2.Columns["StockNumber"].HeaderText = "库存";//I库存
                this.dataGridView2.Columns["strStockNumber"].HeaderText = "库存";//S库存
                this.dataGridView2.Columns["comprehensiveStockNumber"].HeaderText = "综合库存";//I综合库存
                this.dataGridView2.Columns["strComprehensiveStockNumber"].HeaderText = "综合库存";//S综合库存
                this.dataGridView2.Columns["shortCode"].HeaderText = "短码";
                // Hidden columns stay bound and keep their values; they are only left out of the
                // display.
                this.dataGridView2.Columns["ComCost"].Visible = false;
                this.dataGridView2.Columns["ComUnit"].Visible = false;
                this.dataGridView2.Columns["ComSize"].Visible = false;
                this.dataGridView2.Columns["PinYinCode"].Visible = false;
                this.dataGridView2.Columns["SubCostTotal"].Visible = false;
                this.dataGridView2.Columns["FavPrice"].Visible = false;
                this.dataGridView2.Columns["PinYinCode"].Visible = false;
                this.dataGridView2.Columns["ComNumber"].Visible = false;
                this.dataGridView2.Columns["ComCost"].Visible = false;
                this.dataGridView2.Columns["ComPrice"].Visible = false;
                this.dataGridView2.Columns["SubTotal"].Visible = false;
                this.dataGridView2.Columns["strSubTotal"].Visible = false;
                this.dataGridView2.Columns["StockNumber"].Visible = false;
                this.dataGridView2.Columns["strComCost"].Visible = false;
                this.dataGridView2.Columns["comprehensiveStockNumber"].Visible = false;
                if (GlobalVar.Instance.ifdisplaycost == "1")
                {
                    this.dataGridView2.Columns["strComCost"].Visible = true;
                }
                // DisplayIndex changes only where a column is drawn; lookups by name or by index
                // are unaffected.
                dataGridView2.Columns["shortCode"].DisplayIndex = 0;
                dataGridView2.Columns["ComCode"].DisplayIndex = 1;
                dataGridView2.Columns["ComName"].DisplayIndex = 2;
                dataGridView2.Columns["strComPrice"].DisplayIndex = 3;
                dataGridView2.Columns["strComNumber"].DisplayIndex = 4;
                dataGridView2.Columns["strStockNumber"].DisplayIndex = 5;
                dataGridView2.Columns["strComprehensiveStockNumber"].DisplayIndex = 6;
            }
        }
        /// <summary>
        /// Reads the current row rather than the point clicked, so a click anywhere on the grid,
        /// including headers or empty space, shows the items of whichever sale is current. The sale
        /// is found with getHangListByHangTime from the first cell's value. If no sale matches, the
        /// item grid is left as it was.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                HangList hangList = GlobalVar.Instance.getHangListByHangTime(Convert.ToDateTime(dataGridView1.CurrentRow.Cells[0].Value));
                if (hangList != null)
                {
                    dataGridView2Show(hangList.listMainTransShow);
                }
            }
        }
    }

}

using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsUI2.SubScreen {
    partial class SubScreenMain_Form {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// subscreenForm界面显示样式控制
        /// </summary>
        private void listprintstyle() {


            this.listPrint.RowHeadersVisible = false;  //是否显示行标头
            this.listPrint.EnableHeadersVisualStyles = false; //设置对DateGridView是否采用visual 样式进行绘画
            this.listPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;//设置 要调整表头的行是否可以调整大小
            this.listPrint.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;//设置自动换行
            this.listPrint.DefaultCellStyle.WrapMode = DataGridViewTriState.True;//设置自动换行
                                                                                 //设置DataGridView的背景、网格线、列头行的背景、隔行换色样式的单元格背景、列头字体、字体颜色、非隔行换色样式的单元格背景色。
            this.listPrint.BackgroundColor = System.Drawing.ColorTranslator.FromHtml("#D6E8EC");
            this.listPrint.GridColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.listPrint.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
            this.listPrint.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#F7F7F7");
            this.listPrint.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10, System.Drawing.FontStyle.Bold);
            this.listPrint.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#6E7DF4");
            this.listPrint.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10, System.Drawing.FontStyle.Regular);
            this.listPrint.RowsDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#1E1E1E");
            this.listPrint.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFCF5");
            this.listPrint.BorderStyle = BorderStyle.None;//设置边框样式
            this.listPrint.CellBorderStyle = DataGridViewCellBorderStyle.Single;//设置单元格边框线样式
            this.listPrint.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//设置列单元格行边框线样式
            this.listPrint.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single; //设置表头行列边框线样式

            this.listPrint.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;//调整列大小  让控件大小适应内容
            this.listPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;//要调整表头的行是否可以调整大小
            this.listPrint.ColumnHeadersHeight = 36;//改变标题栏的高度
            this.listPrint.RowTemplate.Height = 50;
            this.listPrint.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//标题栏:内容比较齐(高度、居中)
            this.listPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;//禁止对标题栏大小进行修改


            #region 列标题 全部 居中显示
            for (int i = 0; i < this.listPrint.ColumnCount; i++) {
                this.listPrint.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            #endregion
            #region 行、 单元格 全部 居中显示
            this.listPrint.RowsDefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;//行内容 居中

            this.listPrint.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;//单元格：内容居中



            #endregion


            this.listPrint.AllowUserToAddRows = false;//隐藏最后一行空白行
                                                      //只显示垂直方向滚动条
            this.listPrint.ScrollBars = ScrollBars.Vertical;
            this.listPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;//禁止对标题栏大小进行修改
            this.listPrint.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#0078D7");//改变选中行样式
            this.listPrint.GridColor = ColorTranslator.FromHtml("#C1DADD");//设置单元格线的样式
            this.listPrint.BorderStyle = BorderStyle.None;//设置边框样式
            this.listPrint.CellBorderStyle = DataGridViewCellBorderStyle.Single;//设置单元格边框线样式
            this.listPrint.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single; //设置列单元格行边框线样式
            this.listPrint.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single; //设置表头行列边框线样式

            this.listPrint.ReadOnly = true;//禁止修改
            this.listPrint.AllowUserToAddRows = false;//隐藏最后一行空白行
            this.listPrint.AllowUserToResizeColumns = true;//允许调整列宽；
            this.listPrint.AllowUserToResizeRows = false; //禁止调整行高





            if (this.listPrint.RowCount > 0) {
                this.listPrint.Rows[this.listPrint.Rows.Count - 1].Selected = true;
            }


            if (this.listPrint.ColumnCount > 0) {
                this.listPrint.Columns[0].Resizable = DataGridViewTriState.False;//不允许第一列进行调整
            }


        }

        /// <summary>
        /// 显示售价总计
        /// </summary>
        public void GetLB_TotalPrice() {
            LB_TotalPrice.Text = "售价总计：￥" + ClassLibrary.Entities.GlobalVar.Instance.totalprice.ToString("f2") + " 元";

        }



        /// <summary>
        ///subscreenform显示购买的商品
        /// </summary>
        /// <param name="selectedRowIndex">选中单元格所在行索引 默认不选中</param>
        public void dataGridView1Show(int selectedRowIndex = -1) {
            listPrint.DataSource = null; //清空datagridview数据源
            listPrint.BindingContext = new BindingContext(); //新的绑定上下文，不沿用删除前的行位置
            if (ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count > 0) {

                listPrint.DataSource = ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow;//加载数据源

                listPrint.Columns["ComCode"].HeaderText = "商品编码";
                listPrint.Columns["ComName"].HeaderText = "商品名称";
                listPrint.Columns["ComUnit"].HeaderText = "单位";
                listPrint.Columns["ComSize"].HeaderText = "规格";
                listPrint.Columns["PinYinCode"].HeaderText = "拼音码";
                listPrint.Columns["ComPrice"].HeaderText = "价格";
                listPrint.Columns["strComPrice"].HeaderText = "价格";
                listPrint.Columns["ComNumber"].HeaderText = "数量";
                listPrint.Columns["strComNumber"].HeaderText = "数量";
                listPrint.Columns["SubTotal"].HeaderText = "小计";  //subtotal =价格  * 数量
                listPrint.Columns["strSubTotal"].HeaderText = "小计";  //subtotal =价格  * 数量
                listPrint.Columns["ComCost"].HeaderText = "成本";
                listPrint.Columns["strComCost"].HeaderText = "成本";
                listPrint.Columns["SubCostTotal"].HeaderText = "成本小计";
                listPrint.Columns["FavPrice"].HeaderText = "微信支付";
                listPrint.Columns["StockNumber"].HeaderText = "库存";
                listPrint.Columns["strStockNumber"].HeaderText = "库存";

                listPrint.Columns["comprehensiveStockNumber"].HeaderText = "库存";
                listPrint.Columns["strComprehensiveStockNumber"].HeaderText = "库存";

                listPrint.Columns["shortCode"].HeaderText = "短码";
                listPrint.Columns["ComCost"].Visible = false;//不显示商品成本
                listPrint.Columns["ComSize"].Visible = false;
                listPrint.Columns["PinYinCode"].Visible = false;
                listPrint.Columns["SubCostTotal"].Visible = false;
                listPrint.Columns["FavPrice"].Visible = false;
                listPrint.Columns["PinYinCode"].Visible = false;
                listPrint.Columns["ComNumber"].Visible = false;//不显示数量
                listPrint.Columns["ComCost"].Visible = false;//不显示商品成本
                listPrint.Columns["ComPrice"].Visible = false;//不显示价格
                listPrint.Columns["SubTotal"].Visible = false;//不显示小计
                listPrint.Columns["strSubTotal"].Visible = false;//不显示小计
                listPrint.Columns["StockNumber"].Visible = false;//不显示商品库存
                listPrint.Columns["strComCost"].Visible = false;//不显示商品成本
                listPrint.Columns["comprehensiveStockNumber"].Visible = false;//不显示综合库存
                listPrint.Columns["strStockNumber"].Visible = false;//不显示商品库存
                listPrint.Columns["strComCost"].Visible = false;//不显示商品成本
                listPrint.Columns["ComCode"].Visible = false;//不显示商品主ID  只做查询使用
                listPrint.Columns["shortCode"].Visible = false;//不显示商品短码   只做查询使用
                listPrint.Columns["ComUnit"].Visible = false;//不显示单位

                listPrint.Columns["strComprehensiveStockNumber"].Visible = false;//不显示综合库存
                listPrint.Columns["ComName"].DisplayIndex = 2;
                listPrint.Columns["strComPrice"].DisplayIndex = 4;
                listPrint.Columns["strComNumber"].DisplayIndex = 5;
                listPrint.Columns["strComPrice"].Width = 70;
                listPrint.Columns["strComNumber"].Width = 70;
                int Wstringcomname = listPrint.Width - listPrint.Columns["strComPrice"].Width - listPrint.Columns["strComNumber"].Width;
                listPrint.Columns["ComName"].Width = Wstringcomname > 100 ? Wstringcomname : 100;

                listPrint.ReadOnly = true;//禁止修改
                if (selectedRowIndex == -1) {
                    listPrint.CurrentCell = listPrint.Rows[ClassLibrary.Entities.GlobalVar.Instance.List_MainTransShow.Count - 1].Cells[1];//定位到最后一行

                } else {
                    listPrint.CurrentCell = listPrint.Rows[selectedRowIndex].Cells[1];
                    listPrint.CurrentRow.Selected = true;
                }

            }

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.listPrint = new System.Windows.Forms.DataGridView();
            this.LB_TotalPrice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.listPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // listPrint
            // 
            this.listPrint.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.listPrint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listPrint.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.listPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.listPrint.Location = new System.Drawing.Point(11, 46);
            this.listPrint.Margin = new System.Windows.Forms.Padding(2);
            this.listPrint.Name = "listPrint";
            this.listPrint.RowTemplate.Height = 50;
            this.listPrint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.listPrint.Size = new System.Drawing.Size(614, 430);
            this.listPrint.TabIndex = 3;
            // 
            // LB_TotalPrice
            // 
            this.LB_TotalPrice.AutoSize = true;
            this.LB_TotalPrice.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_TotalPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(130)))), ((int)(((byte)(249)))));
            this.LB_TotalPrice.Location = new System.Drawing.Point(12, 478);
            this.LB_TotalPrice.Name = "LB_TotalPrice";
            this.LB_TotalPrice.Size = new System.Drawing.Size(263, 30);
            this.LB_TotalPrice.TabIndex = 65;
            this.LB_TotalPrice.Text = "售价总计：￥0.00";
            // 
            // SubScreenMain_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 536);
            this.Controls.Add(this.LB_TotalPrice);
            this.Controls.Add(this.listPrint);
            this.MinimizeBox = false;
            this.Name = "SubScreenMain_Form";
            this.Text = "销售信息";
            this.Title = "销售信息";
            this.Load += new System.EventHandler(this.SubScreenMain_Form_Load);
            this.Controls.SetChildIndex(this.listPrint, 0);
            this.Controls.SetChildIndex(this.LB_TotalPrice, 0);
            ((System.ComponentModel.ISupportInitialize)(this.listPrint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView listPrint;
        private System.Windows.Forms.Label LB_TotalPrice;
    }
}

/*
 * Builds a supplier return sheet in memory and then saves it. Each product found through the
 * search box becomes one row in List_SubLogisticsReturnShow, and that list is the grid's data
 * source. Edits to the quantity and price cells are written back to the list. Every change ends
 * with dataGridView1Show rebuilding the grid and SetTotalCost re-summing the line subtotals into
 * totalcost and the label. Grid row indexes are used as list indexes throughout, so the list
 * should change only through this form's methods, each followed by a redisplay. Committing asks
 * for a remark in a dialog, saves the header and lines through CommodityManager, starts a stock
 * update and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FFormStyle;
using ClientBusinessBLL;
using ClientBusinessBLL.Other;
using ClientBusinessBLL.Utilities;
using ClassLibrary.UIShow;
using ClassLibrary.Entities;
using ClassLibrary.HotKey;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.CommodityForm.LogisticsReturn
{
    /// <summary>
    /// A maximized, themed window derived from fForm. The public fields ifcommit,
    /// logisticsReturnRemark and listSupplier, and the public methods AddList_LogisticsReturnShow
    /// and SetSupplier, are the members reachable by the dialogs that are given this form.
    /// </summary>
    public class LogisticsReturn_Form : fForm
    {

        #region 变量声明


        #region 控件

        private System.ComponentModel.IContainer components;
        private Button BT_Commit;
        private Button BT_DeleteRow;
        /// <summary>
        /// Bound to List_SubLogisticsReturnShow while the list has rows, and unbound (DataSource
        /// null) when it is empty. The handlers treat column index 8 as the return quantity, 9 as
        /// the unit price and 3 as the cell that opens supplier selection.
        /// </summary>
        private DataGridView dataGridView1;
        private Label label1;
        /// <summary>
        /// Shows totalcost to two decimals. SetTotalCost writes it and LogisticsReturn_FormReSet
        /// resets it.
        /// </summary>
        private Label LB_ComCostTotal;
        /// <summary>
        /// The search box for codes, short codes and pinyin. The designer settings upper-case the
        /// input and cap it at 100 characters, and the form-level key handler feeds typed letters
        /// into it.
        /// </summary>
        private TextBox TB_FindCom;

        #endregion


        /// <summary>
        /// 退货商品列表
        /// </summary>
        private List<SubLogisticsReturnShow> List_SubLogisticsReturnShow = new List<SubLogisticsReturnShow>();
        /// <summary>
        /// 表示是否点击提交按钮
        /// </summary>
        public Boolean ifcommit = false;

        /// <summary>
        /// 退货备注
        /// </summary>
        public string logisticsReturnRemark = "";

        /// <summary>
        /// 供货商列表
        /// </summary>
        public List<Supplier> listSupplier;//供货商表

        //总金额
        private double totalcost = 0;

        #endregion

        #region 构造函数

        public LogisticsReturn_Form()
        {
            InitializeComponent();
            // set_load must run after InitializeComponent because it walks the controls
            // InitializeComponent creates. Run earlier, it would find an empty control collection
            // and no child would get double buffering.
            set_load();//页面加载方法   
        }
        #endregion

        /// <summary>
        /// 解决窗体闪烁
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // The bit is OR-ed into the styles returned by the base class, so the window keeps
                // every extended style it already had.
                cp.ExStyle |= 0x02000000;// 解决窗体闪烁
                return cp;
            }
        }

        #region 绑定退货列表

        /// <summary>
        /// 将退货产品信息绑定到退货商品列表中
        /// </summary>
        /// <param name="commodityinfo"></param>
        public void AddList_LogisticsReturnShow(Shop_ComInfo commodityinfo)
        {
            // Recreates the list if it is null. LogisticsReturn_FormReSet replaces the list with a
            // new empty one rather than null, so this check guards only against outside changes.
            if (List_SubLogisticsReturnShow == null)
                List_SubLogisticsReturnShow = new List<SubLogisticsReturnShow>();
            // Every call appends a new row, even when the same comCode is already listed, so one
            // product can appear on several lines with separate quantities and suppliers.
            SubLogisticsReturnShow subLogisticsReturnShow = new SubLogisticsReturnShow();
            // accountId comes from GlobalVar.Instance, the same account the header uses on commit.
            subLogisticsReturnShow.accountId = GlobalVar.Instance.accountid;
            subLogisticsReturnShow.comCode = commodityinfo.ComCode;
            // A new line starts at quantity 1 with the product's ComCost as unit price, so its
            // subtotal equals the price. For example, ComCost 12.50 gives returnNum 1 and
            // returnCostTotal 12.50.
            subLogisticsReturnShow.returnNum = 1;
            subLogisticsReturnShow.returnCost = commodityinfo.ComCost;
            subLogisticsReturnShow.returnCostTotal = commodityinfo.ComCost;
            // The supplier fields start empty and stay empty unless the user picks a supplier
            // through the column 3 cell, whose dialog can call SetSupplier.
            subLogisticsReturnShow.supplierId = "";

            subLogisticsReturnShow.supplierName = "";
            subLogisticsReturnShow.comName = commodityinfo.ComName;
            subLogisticsReturnShow.comUnit = commodityinfo.ComUnit;
            subLogisticsReturnShow.comSize = commodityinfo.ComSize;
            // Only the list changes here. Callers must follow with dataGridView1Show and
            // SetTotalCost before the new row and the new total become visible.
            List_SubLogisticsReturnShow.Add(subLogisticsReturnShow);
        }

        /// <summary>
        /// 商品查询中选择的供货商赋值
        /// </summary>
        /// <param name="supplier"></param>
        public void SetSupplier(Supplier supplier)
        {
            // Writes to the list at the grid's current row index, which matches the list index
            // because the grid is bound straight to the list in the same order. With no current
            // row, the supplier is dropped.
            if (dataGridView1.CurrentRow != null)
            {
                List_SubLogisticsReturnShow[dataGridView1.CurrentRow.Index].supplierId = supplier.id;
                List_SubLogisticsReturnShow[dataGridView1.CurrentRow.Index].supplierName = supplier.supplierName;
            }
        }
        #endregion

        #region 按钮操作

        /// <summary>
        /// 按钮 确认退货操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_Commit_Click(object sender, EventArgs e)
        {
            // An empty sheet does nothing: no remark dialog opens and nothing is saved.
            if (List_SubLogisticsReturnShow != null && List_SubLogisticsReturnShow.Count > 0)
            {
                //弹出备注信息填写窗体
                LogisticsReturnRemark_Form logisticsReturnRemarkform = new LogisticsReturnRemark_Form(this);
                // The remark dialog receives this form and runs modally, so the code below
                // continues only after it closes. ifcommit and logisticsReturnRemark are read
                // after it returns, and ifcommit stays false unless something outside this method
                // sets it.
                logisticsReturnRemarkform.ShowDialog();
                logisticsReturnRemarkform.Dispose();
                if (this.ifcommit)
                {
                    // The header carries totalcost, which SetTotalCost keeps equal to the sum of
                    // the line subtotals after every change, plus the remark and the logged-in
                    // user. The lines are passed as the list itself.
                    if (CommodityManager.addLogisticsReturnInfo(
                        new ClassLibrary.TableStructure.LogisticsReturn
                    {
                        accountId = GlobalVar.Instance.accountid,
                        comCostTotal = totalcost,
                        createUserName = GlobalVar.Instance.userloginname,
                        remark = logisticsReturnRemark
                    }
                        , List_SubLogisticsReturnShow))
                    {

                        //修改库存商品成本数量
                        new UpdateCommodityStockThread(1, null, this.List_SubLogisticsReturnShow, null, null, null, null, null, null).StartThreadUpdateCommodityStock();
                        // The stock update above starts only after the save returned true. The
                        // success message is modal, and the form closes once the user dismisses
                        // it.
                        SmallMessage_Form smallMessage_Form = new SmallMessage_Form("退货成功！");
                        smallMessage_Form.ShowDialog();
                        smallMessage_Form.Dispose();
                        this.Close();
                    }
                    else
                    {
                        // On failure the form stays open with its lines intact, so the user can
                        // press commit again.
                        SmallMessage_Form smallMessage_Form = new SmallMessage_Form("退货失败，请重试！");
                        smallMessage_Form.ShowDialog();
                        smallMessage_Form.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// 按钮 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_DeleteRow_Click(object sender, EventArgs e)
        {
            // Any exception during removal or redisplay is swallowed without a message.
            try
            {
                if (dataGridView1.CurrentRow != null)
                {
                    // Removes by grid row index, which is the same index in the list. For example,
                    // with three lines and the second row current, index 1 is removed and the
                    // former third line becomes index 1.
                    List_SubLogisticsReturnShow.RemoveAt(dataGridView1.CurrentRow.Index);
                    // Rebinding is needed because a List<T> data source raises no change
                    // notifications. If the list is now empty, the grid stays unbound with the
                    // delete button hidden, and SetTotalCost then shows 0.00.
                    dataGridView1Show();
                    SetTotalCost();
                }
                else
                    LogisticsReturn_FormReSet();
            }
            catch { }
        }
        #endregion

        #region dataGridView1相关操作

        /// <summary>  
        /// 单击DataGridView控件上的单元格时发生
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Exceptions here, for example from a click while no cell is current, are swallowed.
            try
            {
                // Supplier selection opens only from column 3, and only when suppliers were loaded
                // at Load. With an empty or missing supplier list the click is ignored.
                if (dataGridView1.CurrentCell != null && dataGridView1.CurrentCell.ColumnIndex == 3 && listSupplier != null && listSupplier.Count > 0)
                {
                    // The dialog receives this form, through which SetSupplier can write the
                    // chosen supplier into the current line.
                    CommodityForm.LogisticsPurchase.FindSupplier_Form findSheetNum_Form = new CommodityForm.LogisticsPurchase.FindSupplier_Form(this);
                    findSheetNum_Form.ShowDialog();
                    findSheetNum_Form.Dispose();
                    // The redisplay keeps the clicked row current instead of jumping to the last
                    // row, so the new supplier name shows on the row the user was working on.
                    dataGridView1Show(dataGridView1.CurrentCell.RowIndex);
                }
                if (List_SubLogisticsReturnShow.Count > 0 && dataGridView1.CurrentRow != null)
                {
                    // Clicks on the quantity or price column start editing at once, so typing
                    // replaces the value without a second click.
                    if (dataGridView1.CurrentCell.ColumnIndex == 8 || dataGridView1.CurrentCell.ColumnIndex == 9)
                    {
                        dataGridView1.BeginEdit(true);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 修改退货数量、退货价格时发生修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Under Mono the edit is still open while its commit raises this event, so the
            // DataSource = null of the rebuild below would commit the typed text again, over the
            // value cleaned here, and raise this event again without end; the edit is closed first.
            dataGridView1.CancelEdit();
            // cell and row are declared outside the try so the outer finally can reach them.
            DataGridViewCell cell = null;
            DataGridViewRow row = null;
            try
            {
                // The handler reads the grid's current cell rather than the event arguments, so it
                // acts on whichever cell has focus when the change is raised.
                cell = dataGridView1.CurrentCell;
                if (cell != null)
                {
                    // Column 8 is handled as the return quantity.
                    if (cell.ColumnIndex == 8)
                    {
                        row = this.dataGridView1.CurrentRow;
                        // The default of 1 covers the paths where parsing fails.
                        double comNum = 1;
                        try
                        {
                            // The typed value is parsed and rounded to two decimals; for example,
                            // "3.456" becomes 3.46. Zero is accepted, and only negative values are
                            // replaced.
                            comNum = Math.Round(Convert.ToDouble(row.Cells[8].Value.ToString()), 2);
                            if (comNum < 0)
                            {
                                // Writing the cell raises CellValueChanged again, and that nested
                                // call parses the 1 and stores it as well.
                                row.Cells[8].Value = 1;
                                comNum = 1;
                            }
                            // Returning here still runs the finally block below, which is where
                            // the parsed quantity actually reaches the list. The returns only keep
                            // the column 9 branch from running.
                            return;
                        }
                        catch
                        {
                            // Non-numeric input such as "abc", or an empty cell whose Value is
                            // null, throws here and is replaced by quantity 1.
                            row.Cells[8].Value = 1;
                            comNum = 1;
                            return;
                        }
                        finally
                        {
                            //将总退货数量赋值上去
                            this.List_SubLogisticsReturnShow[cell.RowIndex].returnNum = comNum;
                            //将该商品小计计算出来并赋值
                            this.List_SubLogisticsReturnShow[cell.RowIndex].returnCostTotal = Math.Round(comNum * List_SubLogisticsReturnShow[cell.RowIndex].returnCost, 2);
                            // The list now holds the new quantity and a subtotal of quantity times
                            // the stored unit price, rounded to two decimals; for example, 3.46 ×
                            // 12.50 = 43.25. The total is re-summed, and the rebuild, run once the
                            // grid has finished committing the edit, puts the current cell back on
                            // column 8 of the last row.
                            SetTotalCost();
                            this.BeginInvoke(new Action(() => dataGridView1Show()));
                        }
                    }
                    // Column 9 is handled as the unit price. It mirrors the quantity branch but
                    // uses 0 as both the fallback and the floor.
                    if (cell.ColumnIndex == 9)
                    {
                        row = this.dataGridView1.CurrentRow;
                        double comcost = 0;
                        try
                        {
                            // Parsed and rounded to two decimals. A price of 0 is allowed, and a
                            // negative price becomes 0.
                            comcost = Math.Round(Convert.ToDouble(row.Cells[9].Value.ToString()), 2);
                            if (comcost < 0)
                            {
                                row.Cells[9].Value = 0;
                                comcost = 0;
                            }
                            return;
                        }
                        catch
                        {
                            // Non-numeric input becomes price 0, so the line's subtotal also
                            // becomes 0.
                            row.Cells[9].Value = 0;
                            comcost = 0;
                            return;
                        }
                        finally
                        {
                            //将退货单价赋值上去
                            this.List_SubLogisticsReturnShow[cell.RowIndex].returnCost = comcost;
                            //将该商品小计计算出来并赋值
                            this.List_SubLogisticsReturnShow[cell.RowIndex].returnCostTotal = Math.Round(List_SubLogisticsReturnShow[cell.RowIndex].returnNum * comcost, 2);
                            // The subtotal is recomputed from the stored quantity and the new
                            // price; for example, quantity 2 at 7.5 gives 15.00, which
                            // SetTotalCost then adds into the total.
                            SetTotalCost();
                            this.BeginInvoke(new Action(() => dataGridView1Show()));
                        }
                    }
                }
            }
            catch { return; }
            finally
            {
                if (cell != null)
                    cell.Dispose();
                if (row != null)
                    row.Dispose();
            }
        }

        /// <summary>
        /// DataGridView一部分主体应用程序错误忽略
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event stops the grid from showing its default error dialog when a
            // typed value cannot be converted for the bound property. Setting Cancel to false lets
            // the grid go on rather than cancel the operation that raised the error.
            e.Cancel = false;

        }

        /// <summary>
        /// 显示退货明细
        /// </summary>
        private void dataGridView1Show(int selectedRowIndex = -1)
        {
            // Unbinding first forces the grid to regenerate its columns from the list, since
            // reassigning the same List<T> would not refresh it. It also hides the delete button,
            // so an empty list leaves no button to click.
            dataGridView1.DataSource = null;
            this.BT_DeleteRow.Visible = false;
            if (List_SubLogisticsReturnShow.Count > 0)
            {
                // Columns are generated from the public properties of SubLogisticsReturnShow.
                // Every header, width and order setting below looks columns up by those property
                // names, so a renamed property makes the lookup return null and the next access
                // throw.
                dataGridView1.DataSource = List_SubLogisticsReturnShow;

                dataGridView1.Columns["id"].HeaderText = "ID";
                dataGridView1.Columns["accountId"].HeaderText = "账户ID";
                dataGridView1.Columns["parId"].HeaderText = "主单ID";
                dataGridView1.Columns["comCode"].HeaderText = "商品编码";
                dataGridView1.Columns["returnNum"].HeaderText = "退货数量";
                dataGridView1.Columns["returnCost"].HeaderText = "退货单价";
                dataGridView1.Columns["returnCostTotal"].HeaderText = "退货小计";
                dataGridView1.Columns["supplierId"].HeaderText = "供货商ID";

                dataGridView1.Columns["comName"].HeaderText = "商品名称";
                dataGridView1.Columns["comUnit"].HeaderText = "单位";
                dataGridView1.Columns["comSize"].HeaderText = "规格";
                dataGridView1.Columns["supplierName"].HeaderText = "供货商";

                // The ID fields stay bound but hidden, so they remain in the rows without being
                // shown.
                this.dataGridView1.Columns["id"].Visible = false;
                this.dataGridView1.Columns["accountId"].Visible = false;
                this.dataGridView1.Columns["parId"].Visible = false;
                this.dataGridView1.Columns["supplierId"].Visible = false;

                dataGridView1.Columns["comCode"].Width = 240;
                dataGridView1.Columns["comName"].Width = 240;
                dataGridView1.Columns["comUnit"].Width = 120;
                dataGridView1.Columns["comSize"].Width = 120;
                dataGridView1.Columns["returnCost"].Width = 120;
                dataGridView1.Columns["returnNum"].Width = 120;
                dataGridView1.Columns["returnCostTotal"].Width = 160;
                dataGridView1.Columns["supplierName"].Width = 200;

                dataGridView1.Columns["returnCost"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["returnNum"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["returnCostTotal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // DisplayIndex changes only the visual order. Index, which the handlers compare
                // with 3, 8 and 9, still follows the property order of the bound type.
                dataGridView1.Columns["comCode"].DisplayIndex = 0;
                dataGridView1.Columns["comName"].DisplayIndex = 1;
                dataGridView1.Columns["comUnit"].DisplayIndex = 2;
                dataGridView1.Columns["comSize"].DisplayIndex = 3;
                dataGridView1.Columns["returnCost"].DisplayIndex = 4;
                dataGridView1.Columns["supplierName"].DisplayIndex = 5;
                dataGridView1.Columns["returnNum"].DisplayIndex = 6;
                dataGridView1.Columns["returnCostTotal"].DisplayIndex = 7;

                // The grid is made editable as a whole, and then every column except index 8 and 9
                // is locked, so only those two columns accept typing.
                dataGridView1.ReadOnly = false;
                foreach (DataGridViewColumn column in dataGridView1.Columns)
                {
                    column.ReadOnly = column.Index != 8 && column.Index != 9; // Mono 绑定 List 时生成的列默认只读，可编辑列也要设
                }

                // The default of -1 selects column 8 of the last row, which after an add is the
                // line just added. Callers pass a row index to keep the user's place; an index
                // past the end throws.
                if (selectedRowIndex == -1)
                {
                    dataGridView1.CurrentCell = dataGridView1.Rows[List_SubLogisticsReturnShow.Count - 1].Cells[8];
                }
                else
                {
                    dataGridView1.CurrentCell = dataGridView1.Rows[selectedRowIndex].Cells[8];
                }

                // Starting the edit here puts the cursor straight into the column 8 cell, so the
                // user can type a number right after a product is added.
                dataGridView1.CurrentRow.Selected = true;
                dataGridView1.BeginEdit(true);
                BT_DeleteRow.Visible = true;
            }
        }
        #endregion

        #region 页面加载方法
        /// <summary>
        /// 遍历容器控件    达到容器控件全部启用双缓冲的目的
        /// </summary>
        private void DoubleBuffer(Control control)
        {
            // Walks only the direct children of the given control. It recurses only for the listed
            // container types and TabPage, so controls nested in other container types are not
            // reached.
            foreach (Control c in control.Controls)
            {
                Type t = c.GetType();
                // Matching is by exact type name, so a subclass of Button or DataGridView with a
                // different name is skipped.
                if (t.Name.Equals("Button") || t.Name.Equals("TextBox") || t.Name.Equals("Label") || t.Name.Equals("DateTimePicker") || t.Name.Equals("Panel") || t.Name.Equals("DataGridView") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("Label") || t.Name.Equals("SplitContainer"))
                {
                    // DoubleBuffered is a protected property, so it is set through reflection with
                    // non-public instance binding flags.
                    t.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(c, true, null);
                    if (t.Name.Equals("Panel") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("SplitContainer"))
                    {
                        DoubleBuffer(c);//递归遍历 该容器控件上的子容器控件
                    }
                }
                else
                {
                    if (t.Name.Equals("TabPage"))
                    {
                        DoubleBuffer(c);//遍历TabControl的子容器TabPage
                    }
                }
            }
        }
        #endregion

        #region 列表打印样式
        /// <summary>
        /// Applies fixed colors, fonts and sizes to the grid. It runs at Load, before any rows
        /// exist, and leaves the header height fixed and the grid read-only until dataGridView1Show
        /// unlocks it.
        /// </summary>
        private void listprintstyle()
        {
            this.dataGridView1.RowHeadersVisible = true;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.ShowCellToolTips = true;

            this.dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");// 表格列表区域背景颜色 
            this.dataGridView1.GridColor = ColorTranslator.FromHtml("#E5E5E5");// 表格线颜色

            // RowsDefaultCellStyle and AlternatingRowsDefaultCellStyle take precedence over the
            // grid's DefaultCellStyle, so these row colors show over the cell colors
            // SetInterfaceStyle sets.
            this.dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED"); //正常行颜色
            this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5"); //交替行颜色 

            // 表格标题字体颜色大小
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑",
                12F, System.Drawing.FontStyle.Bold);
            this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");


            // 表格内容字体颜色大小
            this.dataGridView1.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑",
                 12F, System.Drawing.FontStyle.Regular);
            this.dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");

            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dataGridView1.ColumnHeadersHeight = 36;// 表格头高度  
            // The RowTemplate height applies to rows created after this point, which includes
            // every data row, because rows are only created when the list is bound later.
            this.dataGridView1.RowTemplate.Height = 38;// 表格行高 


            this.dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;// 表格表头列对齐方式
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;//禁止列大小用户调整

            //单元格对齐方式
            for (int i = 0; i < this.dataGridView1.RowCount; i++)
            {
                this.dataGridView1.Rows[i].Cells["comCode"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dataGridView1.Rows[i].Cells["comName"].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.dataGridView1.Rows[i].Cells["comNumber"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // Read-only here. dataGridView1Show sets ReadOnly back to false and then locks every
            // column except 8 and 9.
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;// 禁止添加行  
            this.dataGridView1.AllowUserToResizeColumns = true;// 列允许拖动  
            this.dataGridView1.AllowUserToResizeRows = true;// 行允许拖动 
            this.dataGridView1.ScrollBars = ScrollBars.Both;// 表格滚动条显示
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }
        #endregion
        private void LogisticsReturn_Form_Load(object sender, EventArgs e)
        {
            // The grid is sized from the form, which the designer sets to open maximized, and the
            // controls under it are then placed relative to its new bottom edge.
            this.dataGridView1.Width = this.Width - 58;
            this.dataGridView1.Height = this.Height - 260;
            // SetInterfaceStyle runs before listprintstyle, so where both set the same grid
            // property, such as BackgroundColor, listprintstyle's value is the one that remains.
            SetInterfaceStyle();
            listprintstyle();
            // posheight is the grid's bottom edge. For example, with the grid at Y 40 and 628 high
            // it is 668: the delete button's bottom aligns with 668, the labels and the commit
            // button sit at 678, and the search box sits at 709.
            int posheight = dataGridView1.Location.Y + dataGridView1.Height;
            this.BT_DeleteRow.Location = new Point(dataGridView1.Location.X + dataGridView1.Width - BT_DeleteRow.Width, posheight - BT_DeleteRow.Height);
            this.label1.Location = new Point(this.label1.Location.X, posheight + 10);
            this.LB_ComCostTotal.Location = new Point(this.LB_ComCostTotal.Location.X, posheight + 10);
            this.TB_FindCom.Location = new Point(this.TB_FindCom.Location.X, posheight + 41);
            this.BT_Commit.Location = new Point(this.BT_Commit.Location.X, posheight + 10);
            TB_FindCom.Focus();
            // Suppliers are loaded once when the form opens. If loading fails, the user sees a
            // message and the form closes.
            if (!CommodityManager.getSupplier(GlobalVar.Instance.accountid, out listSupplier))
            {
                SmallMessage_Form smallMessage_Form = new SmallMessage_Form("获取供货商信息失败！");
                smallMessage_Form.ShowDialog();
                smallMessage_Form.Dispose();
                this.Close();
            }



        }
        /// <summary>
        /// 页面回复原始状态
        /// </summary>
        private void LogisticsReturn_FormReSet()
        {
            // Returns the form to its empty state: the grid is unbound, the search text and total
            // are cleared, and the list is replaced with a new empty one.
            dataGridView1.DataSource = null;
            BT_DeleteRow.Visible = false;
            TB_FindCom.Text = "";
            LB_ComCostTotal.Text = "总退货金额：￥0.00";
            // totalcost and the label are reset together, so the total a later commit would send
            // matches the empty list.
            totalcost = 0;
            List_SubLogisticsReturnShow = new List<SubLogisticsReturnShow>();

            TB_FindCom.Focus();
        }

        /// <summary>
        /// 开启窗体及控件双缓冲
        /// </summary>
        private void set_load()
        {
            // Failures while enabling double buffering are swallowed, and the form then paints
            // without it.
            try
            {
                //遍历容器控件，所有控件开启双缓冲
                //在this的构造函数中调用该方法  
                this.DoubleBuffered = true;
                // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make the form paint
                // into an off-screen buffer, with no separate background erase.
                SetStyle(System.Windows.Forms.ControlStyles.UserPaint |
                    System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                    System.Windows.Forms.ControlStyles.DoubleBuffer, true);
                // Recursion starts at the form itself, which covers every designer-created child
                // of the listed types.
                DoubleBuffer(this);
            }
            catch { }
        }

        /// <summary>
        /// 界面样式
        /// </summary>
        private void SetInterfaceStyle()
        {
            // The theme comes from GlobalVar.Instance.interfacestyletype: "1" gives black, "2"
            // gives blue, and any other value keeps the designer colors.
            switch (GlobalVar.Instance.interfacestyletype)
            {
                //黑色
                case "1":
                    this.BackColor = Color.Black;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Black;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Black;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Black;
                    this.MiniBoxForeColor = Color.White;

                    this.label1.ForeColor = Color.White;
                    this.LB_ComCostTotal.ForeColor = Color.White;
                    this.TB_FindCom.ForeColor = Color.White;
                    this.TB_FindCom.BackColor = Color.Black;
                    this.BT_DeleteRow.BackColor = Color.Black;
                    this.BT_DeleteRow.ForeColor = Color.White;
                    this.BT_Commit.BackColor = Color.Black;
                    this.BT_Commit.ForeColor = Color.White;
                    this.dataGridView1.BackgroundColor = Color.Black;
                    this.dataGridView1.ForeColor = Color.Black;
                    this.dataGridView1.EnableHeadersVisualStyles = false;
                    this.dataGridView1.DefaultCellStyle.BackColor = Color.Black;
                    this.dataGridView1.DefaultCellStyle.ForeColor = Color.White;
                    this.dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
                    this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                    this.dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Black;
                    this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                    break;
                case "2":
                    this.BackColor = Color.Blue;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Blue;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Blue;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Blue;
                    this.MiniBoxForeColor = Color.White;
                    this.label1.ForeColor = Color.White;
                    this.LB_ComCostTotal.ForeColor = Color.White;
                    this.TB_FindCom.ForeColor = Color.White;
                    this.TB_FindCom.BackColor = Color.Blue;
                    this.BT_DeleteRow.BackColor = Color.Blue;
                    this.BT_DeleteRow.ForeColor = Color.White;
                    this.BT_Commit.BackColor = Color.Blue;
                    this.BT_Commit.ForeColor = Color.White;
                    this.dataGridView1.BackgroundColor = Color.Blue;
                    this.dataGridView1.ForeColor = Color.Blue;
                    this.dataGridView1.EnableHeadersVisualStyles = false;
                    this.dataGridView1.DefaultCellStyle.BackColor = Color.Blue;
                    this.dataGridView1.DefaultCellStyle.ForeColor = Color.White;
                    this.dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Blue;
                    this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                    this.dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Blue;
                    this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 计算总退货金额
        /// </summary>
        private void SetTotalCost()
        {
            // The total is rebuilt from zero on every call, so it always equals the sum of the
            // line subtotals however lines were added or removed. For example, subtotals 43.25 and
            // 15.00 give 58.25, shown as 总退货金额：￥58.25.
            this.totalcost = 0;
            foreach (var commodity in this.List_SubLogisticsReturnShow)
                this.totalcost += commodity.returnCostTotal;
            // The f2 format rounds only the displayed text. totalcost keeps the full double sum,
            // and that sum is what the commit sends.
            LB_ComCostTotal.Text = "总退货金额：￥" + this.totalcost.ToString("f2");
        }

        /// <summary>
        /// 输入编码进行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_FindCom_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a lookup; any other key just types into the box.
            if (e.KeyCode == Keys.Enter)
            {
                // Blank or whitespace-only input is ignored and left in the box.
                if (TB_FindCom.Text.Trim() == "")
                {
                    return;
                }
                // The input is classified with PublicStringHelper.StringCheckChar against the
                // modes "5", "0" and "3". Input that fails this first check is cleared without a
                // lookup.
                if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "5"))
                {
                    if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "0"))
                    {//输入商品拼音码
                        ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
                        List<ClassLibrary.TableStructure.Shop_ComInfo> commodityList = new List<ClassLibrary.TableStructure.Shop_ComInfo>();
                        // The pinyin lookup returns a list, and only null counts as no match here.
                        // Any non-null list, even an empty one, opens the picker.
                        commodityList = clientBLLBaseOp.GetProductInfoByPinYin(GlobalVar.Instance.accountid, TB_FindCom.Text.Trim());
                        if (commodityList != null)
                        {
                            //弹出商品选择窗口
                            WindowsFormsUI2.MainForm.FindProduct_Form findCommodityform = new WindowsFormsUI2.MainForm.FindProduct_Form(commodityList,this);
                            findCommodityform.ShowDialog();
                            findCommodityform.Dispose();
                            //显示退货商品列表
                            dataGridView1Show();
                            SetTotalCost();
                            TB_FindCom.Text = "";
                            TB_FindCom.Focus();
                        }
                        else
                        {
                            SmallMessage_Form smallMessage_Form = new SmallMessage_Form("没有此名称的商品！");
                            smallMessage_Form.ShowDialog();
                            smallMessage_Form.Dispose();
                            TB_FindCom.Text = "";
                        }
                    }
                    else
                    {
                        // Under the "3" check the lookup runs in three stages: this shop's
                        // products by code, then short codes, then the standard library when a
                        // network connection exists.
                        if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "3"))
                        {//typeCode=3
                            ClassLibrary.TableStructure.Shop_ComInfo commodityInfo = new ClassLibrary.TableStructure.Shop_ComInfo();

                            //首先按商品编码查询此商店中的商品
                            ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
                            // A ComName of null marks the product as not found in this shop.
                            commodityInfo = clientBLLBaseOp.GetProductInfoByID(TB_FindCom.Text.Trim(), GlobalVar.Instance.accountid);
                            if (commodityInfo.ComName == null)
                            {
                                List<Shop_ComInfo> commodityList = new List<Shop_ComInfo>();
                                // The number of short-code matches decides the next step: exactly
                                // one is added directly, several open the picker, and none falls
                                // through to the standard library.
                                commodityList = ProductManager.GetProductInfoByShortCode(TB_FindCom.Text.Trim(), "cast(shortCode as int)", "");
                                if (commodityList != null && commodityList.Count > 0)
                                {
                                    if (commodityList.Count == 1)
                                    {
                                        this.AddList_LogisticsReturnShow(commodityList[0]);
                                        dataGridView1Show();
                                        SetTotalCost();
                                        TB_FindCom.Text = "";
                                        TB_FindCom.Focus();
                                    }
                                    else
                                    {
                                        //调整到查询商品小界面
                                        MainForm.FindProduct_Form findCommodityform = new MainForm.FindProduct_Form(commodityList, this);
                                        findCommodityform.ShowDialog();
                                        findCommodityform.Dispose();
                                        dataGridView1Show();
                                        SetTotalCost();
                                        TB_FindCom.Text = "";
                                        TB_FindCom.Focus();
                                    }
                                }
                                else
                                {
                                    // The standard library is queried only when NetworkUtilities
                                    // reports a connection. Offline, or when that lookup returns
                                    // null, the user gets the not-found message.
                                    if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection == true)
                                    {
                                        //如果输入的编码在商品数据库中查询不到，则到国家库中进行查询
                                        commodityInfo = new Shop_ComInfo();
                                        commodityInfo = clientBLLBaseOp.GetProductInfoFromStandard(TB_FindCom.Text.Trim(), GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.userloginname, "3", true);
                                        //如果编码在国家库存在，那么需要将编码导入系统商品库中
                                        if (commodityInfo != null)
                                        {
                                            this.AddList_LogisticsReturnShow(commodityInfo);
                                            dataGridView1Show();
                                            SetTotalCost();
                                            TB_FindCom.Text = "";
                                            TB_FindCom.Focus();
                                            // The return skips the not-found message below, which
                                            // otherwise runs for every miss in this branch.
                                            return;
                                        }
                                    }
                                    SmallMessage_Form smallMessage_Form = new SmallMessage_Form("没有此编码的商品！");
                                    smallMessage_Form.ShowDialog();
                                    smallMessage_Form.Dispose();
                                    TB_FindCom.Text = "";
                                }
                            }
                            else
                            {
                                // A direct hit on the code adds one line at quantity 1 and
                                // refreshes the grid and total.
                                this.AddList_LogisticsReturnShow(commodityInfo);
                                dataGridView1Show();
                                SetTotalCost();
                                TB_FindCom.Text = "";
                                TB_FindCom.Focus();
                            }
                        }
                        else
                        {
                            if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "5"))
                            {
                                ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
                                List<ClassLibrary.TableStructure.Shop_ComInfo> commodityList = new List<ClassLibrary.TableStructure.Shop_ComInfo>();
                                // This lookup goes through
                                // ProductManager.GetProductInfoByCheckKey. As in the pinyin path,
                                // only a null result shows the not-found message.
                                commodityList = ProductManager.GetProductInfoByCheckKey(TB_FindCom.Text.Trim(), "cast(shortCode as int)", "");
                                if (commodityList != null)
                                {

                                    //调整到查询商品小界面
                                    MainForm.FindProduct_Form findCommodityform = new MainForm.FindProduct_Form(commodityList, this);
                                    findCommodityform.ShowDialog();
                                    findCommodityform.Dispose();
                                    dataGridView1Show();
                                    SetTotalCost();
                                    TB_FindCom.Text = "";
                                    TB_FindCom.Focus();
                                }
                                else
                                {
                                    SmallMessage_Form smallMessage_Form = new SmallMessage_Form("没有此名称的商品！");
                                    smallMessage_Form.ShowDialog();
                                    smallMessage_Form.Dispose();
                                    TB_FindCom.Text = "";
                                }
                            }
                            else
                            {
                                // Input that passes the first check but none of the inner ones is
                                // cleared without a lookup.
                                TB_FindCom.Text = "";
                            }
                        }
                    }
                }
                else
                {

                    TB_FindCom.Text = "";

                }
            }

        }

        /// <summary>
        /// 自动输入焦点到条码输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LogisticsReturn_Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Lets the user type or navigate without first clicking the right control: arrow keys
            // go to the grid and letters go to the search box.
            switch (e.KeyCode)
            {
                case Keys.Up://上
                case Keys.Down://下
                    // When the grid already has focus, the arrow key is left to the grid's own
                    // KeyDown. Otherwise focus moves to the grid and that handler is called
                    // directly with this event.
                    if (!dataGridView1.Focused)
                    {
                        e.Handled = true;
                        dataGridView1.Focus();
                        dataGridView1_KeyDown(sender, e);
                    }
                    break;
                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                case Keys.E:
                case Keys.F:
                case Keys.G:
                case Keys.H:
                case Keys.I:
                case Keys.J:
                case Keys.K:
                case Keys.L:
                case Keys.M:
                case Keys.N:
                case Keys.O:
                case Keys.P:
                case Keys.Q:
                case Keys.R:
                case Keys.S:
                case Keys.T:
                case Keys.U:
                case Keys.V:
                case Keys.W:
                case Keys.X:
                case Keys.Y:
                case Keys.Z:
                    if (!TB_FindCom.Focused)
                    {
                        e.Handled = true;//如果输入焦点不位于条码输入框，则将按键消息置为已处理
                        // The letter is appended and the caret moved to the end, so typing
                        // continues where it left off once focus moves to the box.
                        TB_FindCom.Text = TB_FindCom.Text + HotKeyHelper.GetStringKeyValue(e);
                        TB_FindCom.Focus();
                        TB_FindCom.SelectionStart = TB_FindCom.Text.Length;
                        TB_FindCom.ScrollToCaret();
                    }
                    break;
                // These keys, including the digit keys and the remaining listed codes, fall
                // through to break and get no special handling here.
                case Keys.Right:
                case Keys.Select:
                case Keys.Print:
                case Keys.Execute:
                case Keys.Snapshot:
                case Keys.Insert:
                case Keys.Delete:
                case Keys.Help:
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                case (Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Space):
                case (Keys.LButton | Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Space):
                case (Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space):
                case (Keys.LButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space):
                case (Keys.RButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space):
                case (Keys.LButton | Keys.RButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space):
                case (Keys)64:
                    break;
            }
        }

        /// <summary>
        /// comCode相同时 通过上下键实现光标的移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow navigation moves to the neighbour of the current line; the grid is bound to the
            // list, so the current row's index is the line's index.
            if (List_SubLogisticsReturnShow.Count > 0 && dataGridView1.CurrentRow != null)
            {
                if (e.KeyCode == Keys.Up)
                {
                    e.Handled = true;
                    for (int i = 0; i < List_SubLogisticsReturnShow.Count; i++)
                    {
                        // The i >= 1 check keeps the first row from moving up: on row 0 the loop
                        // finds no usable match and editing restarts on the current row's returnNum.
                        if (i == dataGridView1.CurrentRow.Index && i >= 1)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[i - 1].Cells["returnNum"];
                            dataGridView1.CurrentRow.Selected = true;
                            dataGridView1.BeginEdit(true);
                            return;
                        }

                    }
                    dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells["returnNum"];
                    dataGridView1.BeginEdit(true);
                }
                else
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        e.Handled = true;
                        for (int i = 0; i < List_SubLogisticsReturnShow.Count; i++)
                        {
                            // The same search for Down, bounded by the list size so the last row
                            // stays where it is.
                            if (i == dataGridView1.CurrentRow.Index && (i + 1) < List_SubLogisticsReturnShow.Count)
                            {
                                dataGridView1.CurrentCell = dataGridView1.Rows[i + 1].Cells["returnNum"];
                                dataGridView1.CurrentRow.Selected = true;
                                dataGridView1.BeginEdit(true);
                                return;
                            }
                        }
                        dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells["returnNum"];
                        dataGridView1.BeginEdit(true);
                    }
                    else
                    {
                        // Any other key moves the current cell to returnNum and starts editing, so
                        // typed digits go into the quantity.
                        dataGridView1.CurrentCell = this.dataGridView1.CurrentRow.Cells["returnNum"];
                        dataGridView1.BeginEdit(true);
                    }
                }
            }
        }
        /// <summary>
        /// 切换到可编辑单元格时自动进入编辑状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Entering column 8 in any way, whether by click, arrow key or code, starts editing at
            // once.
            if (List_SubLogisticsReturnShow.Count > 0 && dataGridView1.CurrentRow != null)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == 8)
                {
                    dataGridView1.BeginEdit(true);
                }
            }
        }

        /// <summary>
        /// 单元格背景色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // Cell back colors are reapplied on every paint, so the rows created by each rebinding
            // get them without extra code. The cells are looked up by property name.
            if (dataGridView1.RowCount > 0)
            {
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].Cells["returnNum"].Style.BackColor = ColorTranslator.FromHtml("#8FD4EB");
                    dataGridView1.Rows[i].Cells["returnCost"].Style.BackColor = Color.DarkOrange;
                    dataGridView1.Rows[i].Cells["supplierName"].Style.BackColor = Color.Pink;
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is non-null; the base class then releases the
            // form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Designer-built layout: creates the grid, the labels, the search box and the two buttons,
        /// sets the window to open maximized, and wires every event handler this class uses. The
        /// grid starts read-only and the delete button starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_FindCom = new System.Windows.Forms.TextBox();
            this.LB_ComCostTotal = new System.Windows.Forms.Label();
            this.BT_Commit = new System.Windows.Forms.Button();
            this.BT_DeleteRow = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView1.Location = new System.Drawing.Point(0, 40);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1115, 562);
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView1_Paint);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 634);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(359, 27);
            this.label1.TabIndex = 94;
            this.label1.Text = "请输入商品编码/短码/拼音码/商品名：";
            // 
            // TB_FindCom
            // 
            this.TB_FindCom.BackColor = System.Drawing.Color.White;
            this.TB_FindCom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_FindCom.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_FindCom.Location = new System.Drawing.Point(12, 669);
            this.TB_FindCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_FindCom.MaxLength = 100;
            this.TB_FindCom.Name = "TB_FindCom";
            this.TB_FindCom.Size = new System.Drawing.Size(329, 37);
            this.TB_FindCom.TabIndex = 95;
            this.TB_FindCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_FindCom_KeyDown);
            // 
            // LB_ComCostTotal
            // 
            this.LB_ComCostTotal.AutoSize = true;
            this.LB_ComCostTotal.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_ComCostTotal.Location = new System.Drawing.Point(368, 634);
            this.LB_ComCostTotal.Name = "LB_ComCostTotal";
            this.LB_ComCostTotal.Size = new System.Drawing.Size(283, 30);
            this.LB_ComCostTotal.TabIndex = 98;
            this.LB_ComCostTotal.Text = "总退货金额：￥0.00";
            // 
            // BT_Commit
            // 
            this.BT_Commit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Commit.BackColor = System.Drawing.Color.Transparent;
            this.BT_Commit.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.提交;
            this.BT_Commit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Commit.FlatAppearance.BorderSize = 0;
            this.BT_Commit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Commit.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Commit.ForeColor = System.Drawing.Color.White;
            this.BT_Commit.Location = new System.Drawing.Point(807, 616);
            this.BT_Commit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_Commit.Name = "BT_Commit";
            this.BT_Commit.Size = new System.Drawing.Size(297, 90);
            this.BT_Commit.TabIndex = 99;
            this.BT_Commit.UseVisualStyleBackColor = false;
            this.BT_Commit.Click += new System.EventHandler(this.BT_Commit_Click);
            // 
            // BT_DeleteRow
            // 
            this.BT_DeleteRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_DeleteRow.BackColor = System.Drawing.Color.Transparent;
            this.BT_DeleteRow.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.删除行;
            this.BT_DeleteRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_DeleteRow.FlatAppearance.BorderSize = 0;
            this.BT_DeleteRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_DeleteRow.ForeColor = System.Drawing.Color.White;
            this.BT_DeleteRow.Location = new System.Drawing.Point(986, 552);
            this.BT_DeleteRow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_DeleteRow.Name = "BT_DeleteRow";
            this.BT_DeleteRow.Size = new System.Drawing.Size(126, 47);
            this.BT_DeleteRow.TabIndex = 100;
            this.BT_DeleteRow.UseVisualStyleBackColor = false;
            this.BT_DeleteRow.Visible = false;
            this.BT_DeleteRow.Click += new System.EventHandler(this.BT_DeleteRow_Click);
            // 
            // LogisticsReturn_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1115, 888);
            this.Controls.Add(this.BT_DeleteRow);
            this.Controls.Add(this.BT_Commit);
            this.Controls.Add(this.LB_ComCostTotal);
            this.Controls.Add(this.TB_FindCom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "LogisticsReturn_Form";
            this.Opacity = 0.99D;
            this.Text = "物流退货";
            this.Title = "物流退货";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.TopMost = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.LogisticsReturn_Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LogisticsReturn_Form_KeyDown);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.TB_FindCom, 0);
            this.Controls.SetChildIndex(this.LB_ComCostTotal, 0);
            this.Controls.SetChildIndex(this.BT_Commit, 0);
            this.Controls.SetChildIndex(this.BT_DeleteRow, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * Runs the product management window, where staff search, page through, add, edit, delete and
 * bulk-save products for the account, shop and user held in three hidden labels. Two modes share
 * the same fields and the same grid. In normal mode each search or page change fetches one page
 * from the business layer and rebuilds List_CommodityInfo. In batch mode each scanned code is
 * appended to List_CommodityInfo in memory, and pages are sliced from that list locally.
 * dataGridView1Show turns List_CommodityInfo into ProductShow rows, CellValueChanged records
 * edited row indexes in update_List_int, and BT_BatUpdateCom_Click saves those rows, while yes/no
 * dialogs report through isconfirm, which every reader resets to false.
 */
namespace WindowsFormsUI2.ProductForm
{
    using ClassLibrary;
    using ClassLibrary.Entities;
    using ClassLibrary.HotKey;
    using ClassLibrary.TableStructure;
    using ClassLibrary.UIShow;
    using ClassLibrary.Utilities;
    using ClientBusinessBLL;
    using ClientBusinessBLL.Utilities;
    using FFormStyle;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WindowsFormsUI2.MainForm;
    using WindowsFormsUI2.MessageForm;

    public class GetProduct_Form : fForm
    {
        /// <summary>
        /// Number of pages. It is a decimal because it comes from Math.Ceiling of a decimal
        /// division: 250 records at 100 per page give 2.5, which rounds up to 3.
        /// </summary>
        private decimal pagetota;
        /// <summary>
        /// Total records of the current search in normal mode, or the number of collected products
        /// in batch mode. Zero means there is nothing to show.
        /// </summary>
        private int recodetota;
        /// <summary>
        /// Current page, 1-based once results exist, with 0 meaning no results. It is read from
        /// TB_CurrentPage and written back to it by dataGridView1Show.
        /// </summary>
        private int page;
        /// <summary>
        /// Rows per page, read from CB_PageSize.Text before each search or page move. It is also
        /// the divisor in every page count, so it must be nonzero; all offered choices are.
        /// </summary>
        private int pageSize;

        //批量录入状态
        private bool IsBatComMode = false;

        //datagridview展示用
        private List<ProductShow> List_ProductShow = new List<ProductShow>();

        //监控pagesize发生变化
        private List<TypeShow> PageSizeShow = new List<TypeShow>();

        //商品列表
        private List<Shop_ComInfo> List_CommodityInfo = new List<Shop_ComInfo>();

        //修改过的商品列表
        private List<Shop_ComInfo> update_List_CommodityInfo = new List<Shop_ComInfo>();

        //修改过的商品行列表
        private List<int> update_List_int = new List<int>();

        /// <summary>
        /// Fills PageSizeShow with the normal-mode sizes 50, 100, 200 and 400. The constructor
        /// binds this list to CB_PageSize, and its first entry becomes the starting page size. The
        /// result is the same as GetList_PageSizeShow(false).
        /// </summary>
        private void GetList_PageSizeShow()
        {
            this.PageSizeShow = new List<TypeShow>();
            TypeShow item = new TypeShow {
                TypeValue = "50",
                TypeName = "50"
            };
            this.PageSizeShow.Add(item);
            item = new TypeShow {
                TypeValue = "100",
                TypeName = "100"
            };
            this.PageSizeShow.Add(item);
            item = new TypeShow {
                TypeValue = "200",
                TypeName = "200"
            };
            this.PageSizeShow.Add(item);
            item = new TypeShow {
                TypeValue = "400",
                TypeName = "400"
            };
            this.PageSizeShow.Add(item);
        }

        //批量录入条码模式下修改分页查询大小
        private void GetList_PageSizeShow(bool isbatcommode)
        {
            // Batch mode offers 80, 150, 200 and 400 rows per page. The rest of the form reads the
            // size back from CB_PageSize.Text with Convert.ToInt32, so every TypeName must be a
            // plain integer string.
            if (isbatcommode)
            {
                this.PageSizeShow = new List<TypeShow>();
                TypeShow item = new TypeShow {
                    TypeValue = "80",
                    TypeName = "80"
                };
                this.PageSizeShow.Add(item);
                item = new TypeShow {
                    TypeValue = "150",
                    TypeName = "150"
                };
                this.PageSizeShow.Add(item);
                item = new TypeShow {
                    TypeValue = "200",
                    TypeName = "200"
                };
                this.PageSizeShow.Add(item);
                item = new TypeShow {
                    TypeValue = "400",
                    TypeName = "400"
                };
                this.PageSizeShow.Add(item);
            }
            else
            {
                // Normal mode gets the same four sizes as the parameterless overload.
                this.PageSizeShow = new List<TypeShow>();
                TypeShow typeShow = new TypeShow();
                typeShow.TypeValue = "50";
                typeShow.TypeName = "50";
                this.PageSizeShow.Add(typeShow);
                TypeShow typeShow2 = new TypeShow();
                typeShow2.TypeValue = "100";
                typeShow2.TypeName = "100";
                this.PageSizeShow.Add(typeShow2);
                TypeShow typeShow3 = new TypeShow();
                typeShow3.TypeValue = "200";
                typeShow3.TypeName = "200";
                this.PageSizeShow.Add(typeShow3);
                TypeShow typeShow4 = new TypeShow();
                typeShow4.TypeValue = "400";
                typeShow4.TypeName = "400";
                this.PageSizeShow.Add(typeShow4);
            }
        }

        /// <summary>
        /// Public setter for isconfirm. The confirmation dialogs are built with this form as an
        /// argument, and after they close the caller reads isconfirm to decide whether to go on.
        /// </summary>
        public void SetIsConfirm(bool isconf)
        {
            this.isconfirm = isconf;
        }

        /// <summary>
        /// Answer of the last yes/no dialog. Every reader sets it back to false right after
        /// reading, so an earlier yes never confirms a later action.
        /// </summary>
        private bool isconfirm;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="accountid"></param>
        /// <param name="userloginname"></param>
        public GetProduct_Form(string accountid, string userloginname, string shopid)
        {
            InitializeComponent();
            // Sizes the form to the whole primary screen. The Load handler later sizes the grid
            // and places the buttons relative to this size.
            setminsize();
            this.TB_FindCom.Focus();
            #region 内部参数
            // The three hidden labels are the form's only store of account, user and shop. Every
            // business call below reads them back from their Text.
            this.LB_AccountID.Text = accountid;
            this.LB_UserLoginName.Text = userloginname;
            this.LB_ShopID.Text = shopid;
            #endregion
            #region 分页参数
            this.GetList_PageSizeShow();
            // Page 0 means no results yet; the first search turns it into page 1 when records
            // exist.
            this.TB_CurrentPage.Text = "0";
            // The handler is detached while the list is bound, because binding a DataSource
            // selects its first item and raises SelectedIndexChanged, which would start a search
            // from inside the constructor. The first search runs from the Shown handler instead.
            this.CB_PageSize.SelectedIndexChanged -= new EventHandler(this.CB_PageSize_SelectedIndexChanged);
            this.CB_PageSize.DataSource = this.PageSizeShow;
            this.CB_PageSize.DisplayMember = "TypeName";
            this.CB_PageSize.ValueMember = "TypeValue";
            this.CB_PageSize.SelectedIndexChanged += new EventHandler(this.CB_PageSize_SelectedIndexChanged);
            // Placeholder texts stay until the first search fills in the real counts.
            this.LB_PageExplain.Text = string.Format("共{0}页", "0");
            this.LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", "0", "0", "0");
            #endregion
            #region 列表展示相关
            this.listprintstyle();
            #endregion
        }

        /// <summary>
        /// 设置最小大小
        /// </summary>
        private void setminsize()
        {
            // Uses the screen Bounds rather than the working area, so the form takes the full
            // screen size; the designer also starts the form maximized.
            base.Width = Screen.PrimaryScreen.Bounds.Width;
            base.Height = Screen.PrimaryScreen.Bounds.Height;
        }

        /// <summary>
        /// Central search and refresh routine; the add, update, delete, paging and page-size
        /// handlers all end by calling it. Normal mode reloads one page from the business layer and
        /// rebuilds the grid. Batch mode treats TB_FindCom as one scanned product code and appends
        /// that product to the in-memory list. It looks the code up locally first, then in the
        /// standard source when online, and finally through the quick-add dialog.
        /// </summary>
        private void BT_FindCom_Click(object sender, EventArgs e)
        {
            // Focus returns to the search box so the next typed or scanned code lands there.
            this.TB_FindCom.Focus();
            if (!this.IsBatComMode)
            {
                if (this.InputCheck())
                {
                    // An empty page box counts as page 0, so Convert.ToInt32 does not throw. Page
                    // 0 later becomes page 1 when records exist.
                    if (this.TB_CurrentPage.Text == "")
                    {
                        this.TB_CurrentPage.Text = "0";
                    }
                    page = Convert.ToInt32(this.TB_CurrentPage.Text);
                    // CB_PageSize.Text must hold an integer; all the bound choices do.
                    pageSize = Convert.ToInt32(this.CB_PageSize.Text);
                    recodetota = 0;
                    pagetota = 0;
                    // Each normal-mode search starts from empty lists, so grid edits not yet saved
                    // are dropped. update_List_int must be cleared with them, because its entries
                    // are row indexes into the old page.
                    this.update_List_int = new List<int>();
                    this.List_CommodityInfo = new List<Shop_ComInfo>();
                    this.List_ProductShow = new List<ProductShow>();
                    ClientBLLBaseOp bLLdb = new ClientBLLBaseOp();
                    if (this.TB_FindCom.Text.Trim() == "")
                    {
                        // An empty search box lists every product of the account. The count is
                        // fetched first so the requested page can be clamped before the page query
                        // runs.
                        this.recodetota = bLLdb.GetProductInfoCount("ComCode", this.LB_AccountID.Text);
                        if (this.recodetota > 0)
                        {
                            if (this.page == 0)
                            {
                                this.page = 1;
                            }
                            // Worked example: 250 records at 100 per page give ceiling(2.5) = 3
                            // pages, so a requested page 5 is clamped to 3. The query then skips
                            // (3 - 1) * 100 = 200 records and takes up to 100, which returns the
                            // last 50.
                            this.pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.recodetota) / pageSize));
                            if (this.page > this.pagetota)
                            {
                                this.page = Convert.ToInt32(this.pagetota);
                            }
                            this.List_CommodityInfo = bLLdb.GetProductInfoForPag(this.LB_AccountID.Text, (this.page - 1) * pageSize, pageSize);
                        }
                        else
                        {
                            // With no records, page 0 makes dataGridView1Show leave the record
                            // label at 0 to 0.
                            this.page = 0;
                        }
                    }
                    else if (this.TB_FindCom.Text.Trim() != "")
                    {
                        // Any non-empty text goes to the code, short code, pinyin and name search,
                        // which reuses the page and pageSize set above.
                        this.ComCodePinYinNameFind();
                    }
                    this.dataGridView1Show();
                    // The first row is selected so the arrow-key handler and the single-product
                    // update have a current row to work from.
                    if (this.dataGridView1.RowCount > 0)
                    {
                        this.dataGridView1.Rows[0].Selected = true;
                    }
                    bLLdb = null;
                }
            }
            else if (this.InputCheck())
            {
                // Batch mode never clears List_CommodityInfo here. Each accepted scan grows the
                // collected list, which exists only in memory until it is saved.
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                page = Convert.ToInt32(this.TB_CurrentPage.Text);
                pageSize = Convert.ToInt32(this.CB_PageSize.Text);
                recodetota = 0;
                pagetota = 0;
                Shop_ComInfo products = new Shop_ComInfo();
                ClientBLLBaseOp bLLdb = new ClientBLLBaseOp();
                // A result whose ComName is null is treated as "not in the local product data";
                // the code tests that field rather than checking for a null object.
                products = bLLdb.GetProductInfoByID(this.TB_FindCom.Text.Trim(), this.LB_AccountID.Text);
                if (products.ComName == null)
                {
                    // When online, the code is first looked up in the standard source with the
                    // account, shop, user and the flag "3". A non-null result is appended and
                    // shown, and the method returns without opening the quick-add dialog.
                    if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                    {
                        products = new Shop_ComInfo();
                        products = bLLdb.GetProductInfoFromStandard(this.TB_FindCom.Text.Trim(), this.LB_AccountID.Text, this.LB_ShopID.Text, this.LB_UserLoginName.Text, "3", true);
                        if (products != null)
                        {
                            // Unlike the branch for a locally found product, no ComCode duplicate
                            // check is made before this append.
                            this.List_CommodityInfo.Add(products);
                            if (this.List_CommodityInfo.Count > 0)
                            {
                                this.recodetota = this.List_CommodityInfo.Count;
                                if (this.page == 0)
                                {
                                    this.page = 1;
                                }
                                // Page count for the in-memory list: 170 collected items at 80 per
                                // page give ceiling(2.125) = 3 pages.
                                this.pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.recodetota) / pageSize));
                                if (this.page > this.pagetota)
                                {
                                    this.page = Convert.ToInt32(this.pagetota);
                                }
                            }
                            this.dataGridView1Show();
                            // Clearing the box readies it for the next scan.
                            this.TB_FindCom.Text = "";
                            return;
                        }
                    }
                    // Neither the local nor the standard lookup gave a product, or the machine is
                    // offline, so the quick-add dialog opens prefilled with the scanned code.
                    // Afterwards the local lookup is repeated to see whether a product was
                    // actually created.
                    QuickAddProduct_Form form = new QuickAddProduct_Form(this.LB_AccountID.Text, this.LB_UserLoginName.Text, this.LB_ShopID.Text, this.TB_FindCom.Text.Trim());
                    form.ShowDialog();
                    form.Dispose();
                    products = new Shop_ComInfo();
                    products = bLLdb.GetProductInfoByID(this.TB_FindCom.Text.Trim(), this.LB_AccountID.Text);
                    if (products.ComName != null)
                    {
                        this.List_CommodityInfo.Add(products);
                        if (this.List_CommodityInfo.Count > 0)
                        {
                            this.recodetota = this.List_CommodityInfo.Count;
                            if (this.page == 0)
                            {
                                this.page = 1;
                            }
                            this.pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.recodetota) / pageSize));
                            if (this.page > this.pagetota)
                            {
                                this.page = Convert.ToInt32(this.pagetota);
                            }
                        }
                        this.dataGridView1Show();
                        this.TB_FindCom.Text = "";
                    }
                    else
                    {
                        // Nothing was created, so a timed message reports the missing code and the
                        // box is cleared. The collected list stays unchanged.
                        SmallTimerMessage_Form form2 = new SmallTimerMessage_Form("没有此编码的商品！", 2000);
                        form2.ShowDialog();
                        form2.Dispose();
                        this.TB_FindCom.Text = "";
                    }
                }
                else
                {
                    // A locally found product is appended only if no collected item has the same
                    // ComCode, so scanning the same barcode twice keeps a single row.
                    bool flag = false;
                    for (int i = 0; i < this.List_CommodityInfo.Count; i++)
                    {
                        if (this.List_CommodityInfo[i].ComCode == products.ComCode)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        this.List_CommodityInfo.Add(products);
                    }
                    if (this.List_CommodityInfo.Count > 0)
                    {
                        this.recodetota = this.List_CommodityInfo.Count;
                        if (this.page == 0)
                        {
                            this.page = 1;
                        }
                        this.pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.recodetota) / pageSize));
                        if (this.page > this.pagetota)
                        {
                            this.page = Convert.ToInt32(this.pagetota);
                        }
                    }
                    this.dataGridView1Show();
                    this.TB_FindCom.Text = "";
                }
            }
        }

        /// <summary>
        /// Validates TB_FindCom before a search. On failure it shows a message, refocuses the box
        /// and returns false. Normal mode accepts an empty box, meaning list everything, or text
        /// that passes PublicStringHelper.StringCheckChar with rule "5". Batch mode requires the
        /// code to pass rule "3" and rejects a code of exactly 18 characters; an empty box also
        /// goes through the rule "3" check.
        /// </summary>
        private bool InputCheck()
        {
            //商品编码 拼音 商品名 校验
            if (!this.IsBatComMode) {
                // The double negation reads: fail only when the text is non-empty and also fails
                // rule "5".
                if (!(!(this.TB_FindCom.Text.Trim() != "") || PublicStringHelper.StringCheckChar(this.TB_FindCom.Text.Trim(), "5"))) {
                    SmallMessage_Form form = new SmallMessage_Form("商品编码/拼音码/商品名不正确，请重新输入！");
                    form.ShowDialog();
                    form.Dispose();
                    this.TB_FindCom.Focus();
                    return false;
                }
                return true;
            }
            //商品编码校验
            if (!PublicStringHelper.StringCheckChar(this.TB_FindCom.Text.Trim(), "3")) {
                SmallTimerMessage_Form form2 = new SmallTimerMessage_Form("商品编码不正确，只允许输入字母和数字，请重新输入！", 3000);
                form2.ShowDialog();
                form2.Dispose();
                this.TB_FindCom.Focus();
                return false;
            }
            // Length is measured after Trim, so surrounding spaces do not count toward the 18.
            if (this.TB_FindCom.Text.Trim().Length == 18) {
                SmallTimerMessage_Form form3 = new SmallTimerMessage_Form("商品编码不允许为18位，请重新输入！", 3000);
                form3.ShowDialog();
                form3.Dispose();
                this.TB_FindCom.Focus();
                return false;
            }
            return true;
        }

        //按商品编码、拼音码、商品名查询
        private void ComCodePinYinNameFind()
        {
            // Searches by one key for both the count and the page query, and relies on page and
            // pageSize already set by BT_FindCom_Click. Text that fails rule "5" loads nothing,
            // which leaves the lists and totals the caller has already reset, so the grid ends
            // empty.
            if (PublicStringHelper.StringCheckChar(this.TB_FindCom.Text.Trim(), "5"))
            {
                // The count and page queries take the same ordering argument "cast(shortCode as
                // int)" and the same empty trailing argument, so both describe one record set;
                // change them together.
                this.recodetota = ProductManager.GetProductInfoCountByCheckKey("ComCode", this.TB_FindCom.Text.Trim(), "cast(shortCode as int)", "");
                if (this.recodetota > 0)
                {
                    if (page == 0)
                    {
                        page = 1;
                    }
                    // Same clamping as the unfiltered search: 7 matches at 50 per page give 1
                    // page, so a requested page 4 becomes 1 and the query skips 0 and takes 50.
                    this.pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.recodetota) / pageSize));
                    if (this.page > this.pagetota)
                    {
                        this.page = Convert.ToInt32(this.pagetota);
                    }
                    this.List_CommodityInfo = ProductManager.GetProductInfoPageByCheckKey(this.TB_FindCom.Text.Trim(), (this.page - 1) * pageSize, pageSize, "cast(shortCode as int)", "");
                }
                else
                {
                    this.page = 0;
                }
            }
        }

        /// <summary>
        /// DataGridView显示管理
        /// </summary>
        private void dataGridView1Show()
        {
            // Holds the first and then the last record number shown in LB_RecordExplain, in both
            // branches.
            int num;
            // In normal mode List_CommodityInfo is exactly the page just fetched, so grid row i
            // shows List_CommodityInfo[i]. The delete, single-update and arrow-key code rely on
            // that match.
            if (!this.IsBatComMode) {
                this.TB_CurrentPage.Text = page.ToString();
                this.LB_PageExplain.Text = string.Format("共{0}页", this.pagetota.ToString());
                this.LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", "0", "0", this.recodetota.ToString());
                // Record range: page 3 at 100 per page with 50 rows fetched shows 201 to 250. With
                // page 0 the label keeps the 0 to 0 text set just above.
                if (this.page > 0) {
                    num = (Convert.ToInt32(this.page - 1) * pageSize) + 1;
                    string str = num.ToString();
                    num = (Convert.ToInt32(this.page - 1) * pageSize) + this.List_CommodityInfo.Count;
                    this.LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", str, num.ToString(), this.recodetota.ToString());
                }
                // The source is cleared before rebuilding, so the grid drops its old columns and
                // rows even when the new list is empty.
                this.dataGridView1.DataSource = null;
                this.List_ProductShow = new List<ProductShow>();
                if (this.List_CommodityInfo != null && this.List_CommodityInfo.Count > 0) {
                    foreach (Shop_ComInfo info in this.List_CommodityInfo) {
                        ClientBLLBaseOp bLLdb = new ClientBLLBaseOp();
                        this.List_ProductShow.Add(new ProductShow { 
                            shortCode = info.shortCode,
                            ComCode = info.ComCode,
                            AccountID = info.AccountID,
                            ComName = info.ComName,
                            PinYinCode = info.PinYinCode,
                            ComCost = info.ComCost,
                            ComPrice = info.ComPrice,
                            ComMemPrice = info.ComMemPrice,
                            ComNumber = info.ComNumber,
                            ComUnit = info.ComUnit,
                            ComQuality = info.ComQuality,
                            ComDesc = info.ComDesc,
                            ComSize = info.ComSize,
                            ComArea = info.ComArea,
                            ComPicAddr = info.ComPicAddr,
                            LastEditTime = info.LastEditTime
                        });
                        // LastEditTime is stored as a 14-character yyyyMMddHHmmss string. Each
                        // Insert position counts the separators already added, so the result reads
                        // yyyy-MM-dd HH:mm:ss. Values of any other length are shown as stored.
                        if (!string.IsNullOrEmpty(info.LastEditTime) && info.LastEditTime.Length == 14) {
                            this.List_ProductShow[this.List_ProductShow.Count - 1].LastEditTime = info.LastEditTime.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":");
                        }
                        // LastEditBy is not in the initializer, so it is copied onto the row just
                        // added.
                        this.List_ProductShow[this.List_ProductShow.Count - 1].LastEditBy = info.LastEditBy;
                    }
                }
                if (this.List_ProductShow == null) {
                    this.List_CommodityInfo = new List<Shop_ComInfo>();
                    this.List_ProductShow = new List<ProductShow>();
                }
                else if (this.List_ProductShow.Count > 0) {
                    // Columns are generated from ProductShow's properties when the list is bound,
                    // so headers, visibility, width and order can only be set after DataSource is
                    // assigned. The lookups go by property name, so renaming a ProductShow
                    // property breaks them.
                    this.dataGridView1.DataSource = this.List_ProductShow;
                    this.dataGridView1.Columns["shortCode"].HeaderText = "短码";
                    this.dataGridView1.Columns["ComCode"].HeaderText = "商品编码";
                    this.dataGridView1.Columns["AccountID"].HeaderText = "帐户ID";
                    this.dataGridView1.Columns["ComName"].HeaderText = "商品名称";
                    this.dataGridView1.Columns["PinYinCode"].HeaderText = "拼音码";
                    this.dataGridView1.Columns["ComCost"].HeaderText = "商品成本";
                    this.dataGridView1.Columns["ComPrice"].HeaderText = "商品售价";
                    this.dataGridView1.Columns["ComMemPrice"].HeaderText = "会员价";
                    this.dataGridView1.Columns["ComNumber"].HeaderText = "商品库存";
                    this.dataGridView1.Columns["ComUnit"].HeaderText = "单位名称";
                    this.dataGridView1.Columns["ComQuality"].HeaderText = "保质期";
                    this.dataGridView1.Columns["ComDesc"].HeaderText = "商品描述";
                    this.dataGridView1.Columns["ComSize"].HeaderText = "商品规格";
                    this.dataGridView1.Columns["ComArea"].HeaderText = "商品产地";
                    this.dataGridView1.Columns["ComPicAddr"].HeaderText = "图片保存地址";
                    this.dataGridView1.Columns["LastEditTime"].HeaderText = "修改时间";
                    this.dataGridView1.Columns["LastEditBy"].HeaderText = "最后修改";
                    // Hidden columns stay bound, so their values still reach
                    // BT_BatUpdateCom_Click; they are only kept out of sight.
                    this.dataGridView1.Columns["AccountID"].Visible = false;
                    this.dataGridView1.Columns["ComMemPrice"].Visible = false;
                    this.dataGridView1.Columns["ComPicAddr"].Visible = false;
                    this.dataGridView1.Columns["ComUnit"].Visible = false;
                    this.dataGridView1.Columns["ComQuality"].Visible = false;
                    this.dataGridView1.Columns["ComName"].Width = 240;
                    // DisplayIndex changes only the on-screen order. A column's Index, which the
                    // read-only rules and CellValueChanged use, keeps the order of ProductShow's
                    // properties.
                    this.dataGridView1.Columns["shortCode"].DisplayIndex = 0;
                    this.dataGridView1.Columns["ComCode"].DisplayIndex = 1;
                    this.dataGridView1.Columns["ComName"].DisplayIndex = 2;
                    this.dataGridView1.Columns["PinYinCode"].DisplayIndex = 3;
                    this.dataGridView1.Columns["ComCost"].DisplayIndex = 4;
                    this.dataGridView1.Columns["ComPrice"].DisplayIndex = 5;
                    this.dataGridView1.Columns["ComNumber"].DisplayIndex = 6;
                    this.dataGridView1.Columns["ComDesc"].DisplayIndex = 7;
                    this.dataGridView1.Columns["ComSize"].DisplayIndex = 8;
                    this.dataGridView1.Columns["ComArea"].DisplayIndex = 9;
                    this.dataGridView1.Columns["LastEditTime"].DisplayIndex = 10;
                    this.dataGridView1.Columns["LastEditBy"].DisplayIndex = 11;
                    // The grid is first made editable as a whole; then every column except the
                    // allowed ones is locked one by one.
                    this.dataGridView1.ReadOnly = false;
                    ClientBLLBaseOp bLLdb = new ClientBLLBaseOp();
                    SysGlobalParameter sysGlobalParameterByID = new SysGlobalParameter();
                    sysGlobalParameterByID.ParID = "1";
                    sysGlobalParameterByID.AccountID = this.LB_AccountID.Text;
                    // The account's global parameter with ParID "1" decides which columns stay
                    // editable. Value "0" keeps only column indexes 4 and 5 editable; any other
                    // value, or a missing parameter, also keeps index 7 editable. These are the
                    // same indexes CellValueChanged cleans.
                    sysGlobalParameterByID = bLLdb.GetSysGlobalParameterByID(sysGlobalParameterByID);
                    if (sysGlobalParameterByID != null && sysGlobalParameterByID.ParValue == "0") {
                        foreach (DataGridViewColumn column in this.dataGridView1.Columns) {
                            column.ReadOnly = (column.Index != 4) && (column.Index != 5); // Mono 绑定 List 时生成的列默认只读，可编辑列也要设
                        }
                    }
                    else {
                        foreach (DataGridViewColumn column2 in this.dataGridView1.Columns) {
                            column2.ReadOnly = ((column2.Index != 4) && (column2.Index != 5)) && (column2.Index != 7); // Mono 绑定 List 时生成的列默认只读，可编辑列也要设
                        }
                    }
                }
                else {
                    this.List_CommodityInfo = new List<Shop_ComInfo>();
                    this.List_ProductShow = new List<ProductShow>();
                }
            }
            else {
                // In batch mode List_CommodityInfo holds every collected product, so the grid
                // shows only a slice of it. Grid row r shows List_CommodityInfo[(page - 1) * page
                // size + r].
                this.TB_CurrentPage.Text = page.ToString();
                this.LB_PageExplain.Text = string.Format("共{0}页", this.pagetota.ToString());
                this.LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", "0", "0", this.recodetota.ToString());
                if (this.page > 0) {
                    // Slice bounds: 170 items at 80 per page on page 3 give startIndex 160 and
                    // rowCount 170 - 160 = 10, so items 160 to 169 appear. Page 0 is treated as
                    // page 1.
                    int pageSizeBat = Convert.ToInt32(CB_PageSize.Text);
                    int startIndex = (this.page - 1 < 0 ? 0 : this.page - 1) * pageSizeBat;
                    int rowCount = this.List_CommodityInfo.Count - startIndex <= pageSizeBat ? this.List_CommodityInfo.Count - startIndex : pageSizeBat;
                    // The label multiplies by the pageSize field while the slice uses
                    // CB_PageSize.Text. The paging and scan handlers read CB_PageSize into
                    // pageSize before calling here, which keeps the two in step.
                    num = (Convert.ToInt32(this.page - 1) * pageSize) + 1;
                    string str = num.ToString();
                    num = (Convert.ToInt32(this.page - 1) * pageSize) + rowCount;
                    this.LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", str, num.ToString(), this.recodetota.ToString());
                }
                this.dataGridView1.DataSource = null;
                this.List_ProductShow = new List<ProductShow>();
                if (this.List_CommodityInfo != null && this.List_CommodityInfo.Count > 0) {
                    int pageSizeBat = Convert.ToInt32(CB_PageSize.Text);
                    int startIndex = (this.page - 1 < 0 ? 0 : this.page - 1) * pageSizeBat;
                    int rowCount = this.List_CommodityInfo.Count - startIndex <= pageSizeBat ? this.List_CommodityInfo.Count - startIndex : pageSizeBat;
                    // i runs over positions in the collected list, and i - startIndex is the
                    // matching grid row.
                    for (int i = startIndex; i < startIndex + rowCount; i++) {
                        ClientBLLBaseOp bLLdb = new ClientBLLBaseOp();
                        this.List_ProductShow.Add(new ProductShow { 
                            ComCode = this.List_CommodityInfo[i].ComCode,
                            AccountID = this.List_CommodityInfo[i].AccountID,
                            ComName = this.List_CommodityInfo[i].ComName,
                            PinYinCode = this.List_CommodityInfo[i].PinYinCode,
                            ComCost = this.List_CommodityInfo[i].ComCost,
                            ComPrice = this.List_CommodityInfo[i].ComPrice,
                            ComMemPrice = this.List_CommodityInfo[i].ComMemPrice,
                            ComNumber = this.List_CommodityInfo[i].ComNumber,
                            ComUnit = this.List_CommodityInfo[i].ComUnit,
                            ComQuality = this.List_CommodityInfo[i].ComQuality,
                            ComDesc = this.List_CommodityInfo[i].ComDesc,
                            ComSize = this.List_CommodityInfo[i].ComSize,
                            ComArea = this.List_CommodityInfo[i].ComArea,
                            ComPicAddr = this.List_CommodityInfo[i].ComPicAddr,
                            LastEditTime = this.List_CommodityInfo[i].LastEditTime
                        });
                        if (!string.IsNullOrEmpty(this.List_CommodityInfo[i].LastEditTime) && this.List_CommodityInfo[i].LastEditTime.Length == 14) {
                            // Same timestamp reformatting as in normal mode, written to the grid
                            // row rather than the list position.
                            this.List_ProductShow[i - startIndex].LastEditTime = this.List_CommodityInfo[i].LastEditTime.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":");
                        }
                        this.List_ProductShow[i - startIndex].LastEditBy = this.List_CommodityInfo[i].LastEditBy;
                    }
                }
                if (this.List_ProductShow == null) {
                    this.List_CommodityInfo = new List<Shop_ComInfo>();
                    this.List_ProductShow = new List<ProductShow>();
                }
                else if (this.List_ProductShow.Count > 0) {
                    this.dataGridView1.DataSource = this.List_ProductShow;
                    // Batch mode sets no DisplayIndex, width or extra hiding, so columns appear in
                    // ProductShow's property order.
                    this.dataGridView1.Columns["ComCode"].HeaderText = "商品编码";
                    this.dataGridView1.Columns["AccountID"].HeaderText = "帐户ID";
                    this.dataGridView1.Columns["ComName"].HeaderText = "商品名称";
                    this.dataGridView1.Columns["PinYinCode"].HeaderText = "拼音码";
                    this.dataGridView1.Columns["ComCost"].HeaderText = "商品成本";
                    this.dataGridView1.Columns["ComPrice"].HeaderText = "商品售价";
                    this.dataGridView1.Columns["ComMemPrice"].HeaderText = "会员价";
                    this.dataGridView1.Columns["ComNumber"].HeaderText = "商品库存";
                    this.dataGridView1.Columns["ComUnit"].HeaderText = "单位名称";
                    this.dataGridView1.Columns["ComQuality"].HeaderText = "保质期";
                    this.dataGridView1.Columns["ComDesc"].HeaderText = "商品描述";
                    this.dataGridView1.Columns["ComSize"].HeaderText = "商品规格";
                    this.dataGridView1.Columns["ComArea"].HeaderText = "商品产地";
                    this.dataGridView1.Columns["ComPicAddr"].HeaderText = "图片保存地址";
                    this.dataGridView1.Columns["LastEditTime"].HeaderText = "修改时间";
                    this.dataGridView1.Columns["LastEditBy"].HeaderText = "最后修改";
                    this.dataGridView1.Columns["AccountID"].Visible = false;
                    this.dataGridView1.Columns["ComMemPrice"].Visible = false;
                    this.dataGridView1.Columns["ComPicAddr"].Visible = false;
                    this.dataGridView1.ReadOnly = false;
                    // Same editable-column rule as in normal mode, driven by the same account
                    // parameter.
                    ClientBLLBaseOp bLLdb = new ClientBLLBaseOp();
                    SysGlobalParameter sysGlobalParameterByID = new SysGlobalParameter();
                    sysGlobalParameterByID.ParID = "1";
                    sysGlobalParameterByID.AccountID = this.LB_AccountID.Text;
                    sysGlobalParameterByID = bLLdb.GetSysGlobalParameterByID(sysGlobalParameterByID);
                    if (sysGlobalParameterByID != null && sysGlobalParameterByID.ParValue == "0") {
                        foreach (DataGridViewColumn column in this.dataGridView1.Columns) {
                            column.ReadOnly = (column.Index != 4) && (column.Index != 5); // Mono 绑定 List 时生成的列默认只读，可编辑列也要设
                        }
                    }
                    else {
                        foreach (DataGridViewColumn column2 in this.dataGridView1.Columns) {
                            column2.ReadOnly = ((column2.Index != 4) && (column2.Index != 5)) && (column2.Index != 7); // Mono 绑定 List 时生成的列默认只读，可编辑列也要设
                        }
                    }
                }
                else {
                    // For an empty result both lists are replaced, so later code never sees stale
                    // rows.
                    this.List_CommodityInfo = new List<Shop_ComInfo>();
                    this.List_ProductShow = new List<ProductShow>();
                }
            }
        }

        /// <summary>
        /// Enter in the search box runs the same path as the search button. A code followed by
        /// Enter is therefore searched in normal mode and collected in batch mode.
        /// </summary>
        private void TB_FindCom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.BT_FindCom_Click(sender, e);
            }
        }

        /// <summary>
        /// Adding a product needs the network. After the dialog closes, the current search is rerun
        /// so a new product appears if it matches.
        /// </summary>
        private void BT_AddProduct_Click(object sender, EventArgs e)
        {
            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                AddProduct_Form form = new AddProduct_Form(this.LB_AccountID.Text, this.LB_UserLoginName.Text, this.LB_ShopID.Text);
                form.ShowDialog();
                form.Dispose();
                this.BT_FindCom_Click(sender, e);
            }
            else
            {
                SmallMessage_Form form2 = new SmallMessage_Form("断网状态下无法新增商品！");
                form2.ShowDialog();
                form2.Dispose();
            }
        }

        /// <summary>
        /// Deletes the selected grid rows after confirmation, and only when online. Every selected
        /// product is first checked with CommodityManager.isCanDeleteCom. If any is refused, its
        /// name and the reason are shown and nothing is deleted, because DeleteProduct runs only
        /// after the whole loop. The finally block clears the lists and reruns the search on every
        /// exit from the try, including that early return and a failed delete.
        /// </summary>
        private void BT_DeleteCom_Click(object sender, EventArgs e)
        {
            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                if (this.dataGridView1.SelectedRows.Count > 0)
                {
                    SmallMessage_Form form = new SmallMessage_Form("是否确认删除这 " + this.dataGridView1.SelectedRows.Count.ToString() + "行商品？", "1", this);
                    form.ShowDialog();
                    form.Dispose();
                    if (this.isconfirm)
                    {
                        this.isconfirm = false;
                        ClientBLLBaseOp bLLdb = null;
                        try
                        {
                            bLLdb = new ClientBLLBaseOp();
                            List<Shop_ComInfo> products = new List<Shop_ComInfo>();
                            // Selected rows are walked from the last to the first. Each row's
                            // Index is used directly as a List_CommodityInfo position, which
                            // matches in normal mode because the grid shows that list row for row.
                            int num = this.dataGridView1.SelectedRows.Count;
                            while (num > 0)
                            {
                                string str = "";
                                if (!CommodityManager.isCanDeleteCom(this.List_CommodityInfo[this.dataGridView1.SelectedRows[num - 1].Index].ComCode, out str))
                                {
                                    SmallTimerMessage_Form form2 = new SmallTimerMessage_Form(string.Format("{0}，此商品无法删除：{1}", this.List_CommodityInfo[this.dataGridView1.SelectedRows[num - 1].Index].ComName, str), 0x1388);
                                    form2.ShowDialog();
                                    form2.Dispose();
                                    return;
                                }
                                products.Add(this.List_CommodityInfo[this.dataGridView1.SelectedRows[num - 1].Index]);
                                num--;
                            }
                            // All checked products go to a single DeleteProduct call with account,
                            // shop, user and the flag "3". A false result and an exception both
                            // end in a retry message.
                            if (!bLLdb.DeleteProduct(products, this.LB_AccountID.Text, this.LB_ShopID.Text, this.LB_UserLoginName.Text, "3"))
                            {
                                SmallMessage_Form form3 = new SmallMessage_Form("删除失败，请重试！");
                                form3.ShowDialog();
                                form3.Dispose();
                            }
                        }
                        catch
                        {
                            SmallMessage_Form form4 = new SmallMessage_Form("删除失败,请重试！");
                            form4.ShowDialog();
                            form4.Dispose();
                        }
                        finally
                        {
                            bLLdb = null;
                            // update_List_int must be reset here, because after the refresh its
                            // stored row indexes would point at different products.
                            this.List_CommodityInfo = new List<Shop_ComInfo>();
                            this.update_List_int = new List<int>();
                            this.dataGridView1Show();
                            this.BT_FindCom_Click(sender, e);
                        }
                    }
                }
                else
                {
                    SmallMessage_Form form5 = new SmallMessage_Form("请选中要删除的商品！");
                    form5.ShowDialog();
                    form5.Dispose();
                }
            }
            else
            {
                SmallMessage_Form form6 = new SmallMessage_Form("断网状态下无法删除商品！");
                form6.ShowDialog();
                form6.Dispose();
            }
        }

        /// <summary>
        /// Sets the grid's base look: fixed colours and fonts, a 38-pixel header and row height,
        /// centred text and no user-added rows. It also makes the whole grid read-only until
        /// dataGridView1Show unlocks the editable columns. SetInterfaceStyle, called later from
        /// Load, replaces some of these colours for themes "1" and "2".
        /// </summary>
        private void listprintstyle()
        {
            //datagridview样式
            this.dataGridView1.RowHeadersVisible = true;
            // Header visual styles must be off for the custom header font and colours to show.
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode =  DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode =  DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle.WrapMode =  DataGridViewTriState.False;
            this.dataGridView1.ShowCellToolTips = true;
            this.dataGridView1.BackgroundColor =ColorTranslator.FromHtml("#F2F2F2");
            this.dataGridView1.GridColor =ColorTranslator.FromHtml("#E5E5E5");             
            this.dataGridView1.RowsDefaultCellStyle.BackColor =  ColorTranslator.FromHtml("#E7EAED");
            this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor =  ColorTranslator.FromHtml("#FFFCF5");
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 12,FontStyle.Bold);
            this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor =ColorTranslator.FromHtml("#1E1E1E");
            this.dataGridView1.RowsDefaultCellStyle.Font = new Font("未然雅黑", 12, FontStyle.Regular);
            this.dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            this.dataGridView1.BorderStyle =  BorderStyle.None;
            this.dataGridView1.CellBorderStyle =  DataGridViewCellBorderStyle.Single;
            this.dataGridView1.RowHeadersBorderStyle =  DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersBorderStyle =  DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeightSizeMode =  DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // The height is set while header resizing is enabled, and the final DisableResizing
            // setting then holds it at 38 instead of auto-sizing it.
            this.dataGridView1.ColumnHeadersHeight = 38;
            this.dataGridView1.RowTemplate.Height = 38;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Alignment =  DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.ColumnHeadersHeightSizeMode =  DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Only columns that exist at this moment get the per-column centred header. Columns
            // generated later take ColumnHeadersDefaultCellStyle, which is also centred.
            for (int i = 0; i < this.dataGridView1.ColumnCount; i++)
            {
                this.dataGridView1.Columns[i].HeaderCell.Style.Alignment =  DataGridViewContentAlignment.MiddleCenter;
            }
            this.dataGridView1.RowsDefaultCellStyle.Alignment =  DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.DefaultCellStyle.Alignment =  DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeColumns = true;
            this.dataGridView1.AllowUserToResizeRows = true;
            this.dataGridView1.ScrollBars =  ScrollBars.Both;
            this.dataGridView1.ColumnHeadersHeightSizeMode =  DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            if (this.dataGridView1.RowCount > 0)
            {
                this.dataGridView1.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Saves the grid rows listed in update_List_int, and only when online. Normal mode
        /// rebuilds each product from its stored record overlaid with the grid values and checks it
        /// with CommodityManager.isCanUpdateCom. After confirmation it saves them all with
        /// NewUpdateProduct and reruns the search. Batch mode builds the products straight from the
        /// grid rows, copies cost, price and stock back into the collected list, and keeps that
        /// list after saving.
        /// </summary>
        private void BT_BatUpdateCom_Click(object sender, EventArgs e)
        {
            if (!this.IsBatComMode)
            {
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {
                    try
                    {
                        if ((this.List_ProductShow != null) && (this.List_ProductShow.Count > 0))
                        {
                            List<int> source = new List<int>();
                            if (this.update_List_int.Count > 0)
                            {
                                // Distinct removes repeats, because CellValueChanged avoids
                                // repeating only the first recorded index. Each value is a grid
                                // row index, so it also indexes List_ProductShow.
                                source = this.update_List_int.Distinct<int>().ToList<int>();
                            }
                            this.update_List_CommodityInfo = new List<Shop_ComInfo>();
                            ClientBLLBaseOp bLLdb = new ClientBLLBaseOp();
                            foreach (int num in source)
                            {
                                // The stored record is fetched first so fields that are not in the
                                // grid keep their saved values; the grid values then overwrite the
                                // shown fields.
                                Shop_ComInfo productInfoByID = bLLdb.GetProductInfoByID(this.List_ProductShow[num].ComCode, GlobalVar.Instance.accountid);
                                productInfoByID.ComCode = this.List_ProductShow[num].ComCode;
                                productInfoByID.AccountID = this.List_ProductShow[num].AccountID;
                                productInfoByID.ComName = this.List_ProductShow[num].ComName;
                                productInfoByID.PinYinCode = this.List_ProductShow[num].PinYinCode;
                                productInfoByID.ComCost = this.List_ProductShow[num].ComCost;
                                productInfoByID.ComPrice = this.List_ProductShow[num].ComPrice;
                                productInfoByID.ComMemPrice = this.List_ProductShow[num].ComMemPrice;
                                productInfoByID.ComNumber = this.List_ProductShow[num].ComNumber;
                                productInfoByID.ComQuality = this.List_ProductShow[num].ComQuality;
                                productInfoByID.ComDesc = this.List_ProductShow[num].ComDesc;
                                productInfoByID.ComPicAddr = this.List_ProductShow[num].ComPicAddr;
                                productInfoByID.LastEditBy = this.LB_UserLoginName.Text;
                                productInfoByID.ComSize = this.List_ProductShow[num].ComSize;
                                productInfoByID.ComUnit = this.List_ProductShow[num].ComUnit;
                                productInfoByID.ComArea = this.List_ProductShow[num].ComArea;
                                // Stamped in the same 14-character yyyyMMddHHmmss form that
                                // dataGridView1Show reformats for display.
                                productInfoByID.LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                                productInfoByID.ShopID = this.LB_ShopID.Text;
                                string str = "";
                                // One refused row stops the whole save before anything is written,
                                // and the products accepted so far are discarded.
                                if (!CommodityManager.isCanUpdateCom(this.List_ProductShow[num].ComCode, productInfoByID, out str))
                                {
                                    SmallTimerMessage_Form form = new SmallTimerMessage_Form(string.Format("{0}，此商品有部分值无法修改：{1}", this.List_ProductShow[num].ComName, str), 0x1388);
                                    form.ShowDialog();
                                    form.Dispose();
                                    return;
                                }
                                this.update_List_CommodityInfo.Add(productInfoByID);
                            }
                            if (this.update_List_CommodityInfo.Count > 0)
                            {
                                // The dialog receives this form, and the answer is read back from
                                // isconfirm.
                                SmallMessage_Form form2 = new SmallMessage_Form(string.Format("是否确定对修改过的{0}行进行修改？（第1行默认修改过）", this.update_List_CommodityInfo.Count.ToString()), "1", this);
                                form2.ShowDialog();
                                form2.Dispose();
                                if (this.isconfirm)
                                {
                                    this.isconfirm = false;
                                    bool flag = bLLdb.NewUpdateProduct(this.update_List_CommodityInfo, this.LB_AccountID.Text, this.LB_ShopID.Text, this.LB_UserLoginName.Text, "3");
                                    bLLdb = null;
                                    if (flag)
                                    {
                                        // On success the edit list and data are reset and the
                                        // search reruns, so the grid shows the saved values.
                                        this.update_List_int = new List<int>();
                                        this.List_CommodityInfo = new List<Shop_ComInfo>();
                                        this.dataGridView1Show();
                                        this.BT_FindCom_Click(sender, e);
                                    }
                                    else
                                    {
                                        // On failure the grid is emptied, because
                                        // List_CommodityInfo is cleared before redisplay, and
                                        // staff must search again.
                                        SmallMessage_Form form3 = new SmallMessage_Form("商品批量更新失败，请重试！");
                                        form3.ShowDialog();
                                        form3.Dispose();
                                        this.update_List_int = new List<int>();
                                        this.List_CommodityInfo = new List<Shop_ComInfo>();
                                        this.dataGridView1Show();
                                    }
                                }
                            }
                            else
                            {
                                SmallMessage_Form form4 = new SmallMessage_Form("未搜索到修改信息，请重试！");
                                form4.ShowDialog();
                                form4.Dispose();
                                this.update_List_int = new List<int>();
                                this.List_CommodityInfo = new List<Shop_ComInfo>();
                                this.dataGridView1Show();
                            }
                        }
                        else
                        {
                            SmallMessage_Form form5 = new SmallMessage_Form("未搜索到修改信息，请重试！");
                            form5.ShowDialog();
                            form5.Dispose();
                            this.update_List_int = new List<int>();
                            this.List_CommodityInfo = new List<Shop_ComInfo>();
                            this.dataGridView1Show();
                        }
                        // Every path through the try returns here. An exception shows a failure
                        // message and also returns, so only the offline case reaches the message
                        // below.
                        return;
                    }
                    catch
                    {
                        SmallMessage_Form form14 = new SmallMessage_Form("商品批量更新失败，请重试！");
                        form14.ShowDialog();
                        form14.Dispose();
                        return;
                    }
                }
                SmallMessage_Form form6 = new SmallMessage_Form("断网状态下无法批量修改商品！");
                form6.ShowDialog();
                form6.Dispose();
            }
            else if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                try
                {
                    if ((this.List_ProductShow != null) && (this.List_ProductShow.Count > 0))
                    {
                        List<int> source = new List<int>();
                        if (this.update_List_int.Count > 0)
                        {
                            source = this.update_List_int.Distinct<int>().ToList<int>();
                        }
                        this.update_List_CommodityInfo = new List<Shop_ComInfo>();
                        foreach (int num in source)
                        {
                            // In batch mode the product is built only from grid values; the stored
                            // record is not read first.
                            Shop_ComInfo item = new Shop_ComInfo {
                                ComCode = this.List_ProductShow[num].ComCode,
                                AccountID = this.List_ProductShow[num].AccountID,
                                ComName = this.List_ProductShow[num].ComName,
                                PinYinCode = this.List_ProductShow[num].PinYinCode,
                                ComCost = this.List_ProductShow[num].ComCost,
                                ComPrice = this.List_ProductShow[num].ComPrice,
                                ComMemPrice = this.List_ProductShow[num].ComMemPrice,
                                ComNumber = this.List_ProductShow[num].ComNumber,
                                ComQuality = this.List_ProductShow[num].ComQuality,
                                ComDesc = this.List_ProductShow[num].ComDesc,
                                ComPicAddr = this.List_ProductShow[num].ComPicAddr,
                                LastEditBy = this.LB_UserLoginName.Text,
                                ComSize = this.List_ProductShow[num].ComSize,
                                ComUnit = this.List_ProductShow[num].ComUnit,
                                ComArea = this.List_ProductShow[num].ComArea,
                                LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss"),
                                ShopID = this.LB_ShopID.Text
                            };
                            this.update_List_CommodityInfo.Add(item);
                            // Converts the grid row back to a position in the collected list: page
                            // 2 at 80 per page with grid row 5 gives index 85. Writing cost, price
                            // and stock back keeps those edits when the slice is rebuilt or the
                            // page changes. Other edited grid values are sent to the save but not
                            // written back to the list.
                            int index = ((this.page - 1) * pageSize) + num;
                            this.List_CommodityInfo[index].ComCost = this.List_ProductShow[num].ComCost;
                            this.List_CommodityInfo[index].ComPrice = this.List_ProductShow[num].ComPrice;
                            this.List_CommodityInfo[index].ComNumber = this.List_ProductShow[num].ComNumber;
                        }
                        if (this.update_List_CommodityInfo.Count > 0)
                        {
                            SmallMessage_Form form7 = new SmallMessage_Form(string.Format("是否确定对修改过的{0}行进行修改？（第1行默认修改过）", this.update_List_CommodityInfo.Count.ToString()), "1", this);
                            form7.ShowDialog();
                            form7.Dispose();
                            if (this.isconfirm)
                            {
                                this.isconfirm = false;
                                // After a batch-mode save the collected list and update_List_int
                                // are kept, and the grid is redrawn from the list.
                                if (new ClientBLLBaseOp().NewUpdateProduct(this.update_List_CommodityInfo, this.LB_AccountID.Text, this.LB_ShopID.Text, this.LB_UserLoginName.Text, "3"))
                                {
                                    SmallMessage_Form form8 = new SmallMessage_Form("商品批量修改成功！");
                                    form8.ShowDialog();
                                    form8.Dispose();
                                    this.dataGridView1Show();
                                }
                                else
                                {
                                    SmallMessage_Form form9 = new SmallMessage_Form("商品批量更新失败，请重试！");
                                    form9.ShowDialog();
                                    form9.Dispose();
                                    this.dataGridView1Show();
                                }
                            }
                        }
                        else
                        {
                            SmallMessage_Form form10 = new SmallMessage_Form("未搜索到修改信息，请重试！");
                            form10.ShowDialog();
                            form10.Dispose();
                        }
                    }
                    else
                    {
                        SmallMessage_Form form11 = new SmallMessage_Form("未搜索到修改信息，请重试！");
                        form11.ShowDialog();
                        form11.Dispose();
                    }
                    return;
                }
                catch
                {
                    // Any exception while saving in batch mode keeps the collected list and the
                    // edit list, so the save can be tried again.
                    SmallMessage_Form form12 = new SmallMessage_Form("商品批量更新失败，请重试！");
                    form12.ShowDialog();
                    form12.Dispose();
                    this.dataGridView1Show();
                    return;
                }
            }
            else
            {
                SmallMessage_Form form13 = new SmallMessage_Form("断网状态下无法批量修改商品！");
                form13.ShowDialog();
                form13.Dispose();
            }
        }

        /// <summary>
        /// Records which grid row was edited. In normal mode it also rounds the values at column
        /// indexes 4, 5 and 7 to two decimals and replaces negatives or unreadable values with 0.
        /// Batch mode only replaces negatives or unreadable values at indexes 4 and 5, without
        /// rounding.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Detached while the cells are written back below: Mono raises CellValueChanged again
            // for each write, even of an equal value; finally re-attaches it on every path.
            this.dataGridView1.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            try
            {
            //手动修改变化
            DataGridViewCell cell = null;
            // The row comes from CurrentCell rather than from e.RowIndex, so the row recorded is
            // the one holding the current cell.
            cell = dataGridView1.CurrentCell;
            if (cell != null)
            {
                int cellrowindex = cell.RowIndex;
                // Only the first recorded index is compared, so a row edited again can appear more
                // than once. BT_BatUpdateCom_Click removes such repeats with Distinct.
                if (this.update_List_int.Count == 0)
                {
                    this.update_List_int.Add(cellrowindex);
                }
                else
                {
                    if (this.update_List_int[0] != cellrowindex)
                    {
                        this.update_List_int.Add(cellrowindex);
                    }
                }
                cell.Dispose();
            }
            if (!this.IsBatComMode)
            {
                DataGridViewRow nowrow = new DataGridViewRow();
                nowrow = dataGridView1.CurrentRow;
                double value;
                double piecevalue;
                double count;
                try
                {
                    // Example: typing 3.456 stores 3.46, and typing -2 stores 0.
                    value = Math.Round(Convert.ToDouble(nowrow.Cells[4].Value), 2);
                    if (value < 0)
                    {
                        nowrow.Cells[4].Value = 0.00;
                        value = 0.00;
                    }
                    else
                    {
                        nowrow.Cells[4].Value = value;
                    }
                }
                catch
                {
                    nowrow.Cells[4].Value = 0.00;
                    value = 0.00;
                    return;
                }
                try
                {
                    piecevalue = Math.Round(Convert.ToDouble(nowrow.Cells[5].Value), 2);
                    if (piecevalue < 0)
                    {
                        nowrow.Cells[5].Value = 0.00;
                        piecevalue = 0.00;
                    }
                    else
                    {
                        nowrow.Cells[5].Value = piecevalue;
                    }
                }
                catch
                {
                    nowrow.Cells[5].Value = 0.00;
                    piecevalue = 0.00;
                    return;
                }
                try
                {
                    
                    // Index 7 is rounded the same way; it is the third column that
                    // dataGridView1Show may leave editable.
                    count = Math.Round(Convert.ToDouble(nowrow.Cells[7].Value), 2);
                    if (count < 0)
                    {
                        nowrow.Cells[7].Value = 0.00;
                        count = 0.00;

                    }
                    else
                    {
                        nowrow.Cells[7].Value = count;

                    }
                }
                catch
                {
                    nowrow.Cells[7].Value = 0.00;
                    count = 0.00;
                    return;
                }
            }
            else
            {
                DataGridViewRow nowrow = new DataGridViewRow();
                nowrow = dataGridView1.CurrentRow;
                try
                {
                    // ToString on an empty cell's value throws, and the catch turns that into 0 as
                    // well.
                    if (Convert.ToDouble(nowrow.Cells[4].Value.ToString()) < 0)
                    {
                        nowrow.Cells[4].Value = 0.00;
                    }
                }
                catch
                {
                    nowrow.Cells[4].Value = 0.00;
                    return;
                }
                try
                {
                    if (Convert.ToDouble(nowrow.Cells[5].Value.ToString()) < 0)
                    {
                        nowrow.Cells[5].Value = 0.00;
                    }
                }
                catch
                {
                    nowrow.Cells[5].Value = 0.00;
                    return;
                }
                nowrow.Dispose();
            }
            }
            finally
            {
                this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            }
        }

        /// <summary>
        /// Opens the single-product editor for the current row, and only when online. The row index
        /// picks the product from List_CommodityInfo, and that same object is handed to
        /// UpdateProduct_Form. The search reruns afterwards so the saved data is shown.
        /// </summary>
        private void BT_UpdateCom_Click(object sender, EventArgs e)
        {
            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                if (this.dataGridView1.CurrentRow != null)
                {
                    Shop_ComInfo comInfo = new Shop_ComInfo();
                    comInfo = this.List_CommodityInfo[this.dataGridView1.CurrentRow.Index];
                    UpdateProduct_Form form = new UpdateProduct_Form(this.LB_AccountID.Text, this.LB_UserLoginName.Text, this.LB_ShopID.Text, comInfo);
                    form.ShowDialog();
                    form.Dispose();
                    this.BT_FindCom_Click(sender, e);
                }
                else
                {
                    SmallMessage_Form form2 = new SmallMessage_Form("请先选择要修改的商品！");
                    form2.ShowDialog();
                    form2.Dispose();
                }
            }
            else
            {
                SmallMessage_Form form3 = new SmallMessage_Form("断网状态下无法修改商品！");
                form3.ShowDialog();
                form3.Dispose();
            }
        }

        /// <summary>
        /// Runs after the constructor has sized the form to the screen. It turns on double
        /// buffering, sizes the grid to the form minus 48 pixels of width and 240 of height, and
        /// applies the theme. It then places the buttons and paging controls from the grid's bottom
        /// edge.
        /// </summary>
        private void GetProduct_Form_Load(object sender, EventArgs e)
        {
            this.set_load();
            this.dataGridView1.Width = base.Width - 48;
            this.dataGridView1.Height = base.Height - 240;
            // The theme changes only colours, so the positions computed below do not depend on it.
            this.SetInterfaceStyle();
            //down 控件下移量
            int downvalue = this.dataGridView1.Location.Y + this.dataGridView1.Height;
            //左一组按钮

            this.BT_Cancel.Left = 15;

            //dataGridview左移量
            this.dataGridView1.Left = 15;

            //左二组按钮
            this.BT_AddProduct.Left = this.BT_Cancel.Right + 10;
            // The top buttons sit in a row 10 pixels apart, each starting at the right edge of the
            // one before, so widening a button moves those after it.
            this.BT_UpdateCom.Left = this.BT_AddProduct.Right + 10;
            this.BT_BatAddProducts.Left = this.BT_UpdateCom.Right + 10;
            //button
            this.BT_FindCom.Left = this.dataGridView1.Right - this.BT_FindCom.Width + 1;
            //input
            this.TB_FindCom.Top = this.BT_Cancel.Top + this.label1.Height + 5;
            //label
            this.label1.Top = this.BT_Cancel.Top;

            //右一组按钮
            this.BT_BatUpdateCom.Location = new Point(this.BT_BatUpdateCom.Location.X, downvalue + 20);
            // The delete and batch-save buttons sit 20 pixels below the grid, with delete flush
            // against the grid's right edge.
            this.BT_DeleteCom.Left = this.dataGridView1.Right - this.BT_DeleteCom.Width + 1;
            this.BT_DeleteCom.Location = new Point(this.BT_DeleteCom.Location.X, downvalue + 20);

            // The paging controls keep their designer X positions and are moved only vertically, 5
            // to 10 pixels below the grid's bottom.
            this.CB_PageSize.Location = new Point(this.CB_PageSize.Location.X, downvalue + 6);

            this.BT_FirstPage.Location = new Point(this.BT_FirstPage.Location.X, downvalue + 5);
            this.BT_PreviousPage.Location = new Point(this.BT_PreviousPage.Location.X, downvalue + 5);

            this.BT_NextPage.Location = new Point(this.BT_NextPage.Location.X, downvalue + 5);
            this.BT_LastPage.Location = new Point(this.BT_LastPage.Location.X, downvalue + 5);

            this.label3.Location = new Point(this.label3.Location.X, downvalue + 10);
            this.TB_CurrentPage.Location = new Point(this.TB_CurrentPage.Location.X, downvalue + 6);
            this.label4.Location = new Point(this.label4.Location.X, downvalue + 10);

            this.BT_JumpPage.Location = new Point(this.BT_JumpPage.Location.X, downvalue + 5);

            this.LB_PageExplain.Location = new Point(this.LB_PageExplain.Location.X, downvalue + 10);
            this.LB_RecordExplain.Location = new Point(this.LB_RecordExplain.Location.X, downvalue + 10);

            // Focus ends in the search box so typing or scanning works at once.
            this.TB_FindCom.Focus();
        }

        /// <summary>
        /// Turns on the protected DoubleBuffered property by reflection for child controls whose
        /// runtime type name exactly matches one of the listed names. It recurses into panels,
        /// splitter panels, split containers, tab controls and tab pages. Matching uses the exact
        /// Type.Name, so subclasses with other names are skipped.
        /// </summary>
        private void DoubleBuffer(Control control)
        {
            // 设置双缓冲启用
            foreach (Control control2 in control.Controls) {
                Type type = control2.GetType();
                if (type.Name.Equals("Button") || type.Name.Equals("TextBox") || type.Name.Equals("Label") || type.Name.Equals("DateTimePicker") || type.Name.Equals("Panel") || type.Name.Equals("DataGridView") || type.Name.Equals("SplitterPanel") || type.Name.Equals("TabControl") || type.Name.Equals("Label") || type.Name.Equals("SplitContainer")) {
                    type.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(control2, true, null);
                    if (type.Name.Equals("Panel") || type.Name.Equals("SplitterPanel") || type.Name.Equals("TabControl") || type.Name.Equals("SplitContainer")) {
                        DoubleBuffer(control2);
                    }
                }
                else if (type.Name.Equals("TabPage")) {
                    DoubleBuffer(control2);
                }
            }
        }
        /// <summary>
        /// 窗口加载设置属性（双缓冲使用）
        /// </summary>
        private void set_load()
        {
            // Any exception while enabling buffering is ignored, so loading continues with normal
            // painting.
            try
            {
                this.DoubleBuffered = true;

                // The form's own paint styles are set first, and DoubleBuffer then walks the
                // children.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                DoubleBuffer(this);
            }
            catch { }
        }

        /// <summary>
        /// This button is hidden in batch mode. That is why this close path needs no batch-mode
        /// confirmation, while the title-bar close goes through FF_BT_Close_Click.
        /// </summary>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// 主页皮肤修改
        /// ''0''标准皮肤
        /// ''1''商超专用皮肤
        /// ''2''电竞专用皮肤
        /// </summary>
        private void SetInterfaceStyle()
        {
            // Theme "1" paints black backgrounds with white text, and theme "2" blue with white
            // text. Any other value keeps the designer and listprintstyle colours. The setting is
            // read only from Load, so a change applies the next time the form opens.
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "1":
                    {
                        this.BackColor = Color.Black;
                        this.TitleColor = Color.White;
                        this.CloseBoxBackColor = Color.Black;
                        this.CloseBoxForeColor = Color.White;
                        this.MaxiBoxBackColor = Color.Black;
                        this.MaxiBoxForeColor = Color.White;
                        this.MiniBoxBackColor = Color.Black;
                        this.MiniBoxForeColor = Color.White;
                        this.label1.ForeColor = Color.White;
                        this.label3.ForeColor = Color.White;
                        this.label4.ForeColor = Color.White;
                        this.label7.ForeColor = Color.White;
                        this.LB_PageExplain.ForeColor = Color.White;
                        this.LB_RecordExplain.ForeColor = Color.White;
                        this.TB_FindCom.ForeColor = Color.White;
                        this.TB_FindCom.BackColor = Color.Black;
                        this.TB_CurrentPage.ForeColor = Color.White;
                        this.TB_CurrentPage.BackColor = Color.Black;
                        this.CB_PageSize.BackColor = Color.Black;
                        this.CB_PageSize.ForeColor = Color.White;
                        this.BT_Cancel.BackColor = Color.Black;
                        this.BT_Cancel.ForeColor = Color.White;
                        this.BT_AddProduct.BackColor = Color.Black;
                        this.BT_AddProduct.ForeColor = Color.White;
                        this.BT_UpdateCom.BackColor = Color.Black;
                        this.BT_UpdateCom.ForeColor = Color.White;
                        this.BT_BatAddProducts.BackColor = Color.Black;
                        this.BT_BatAddProducts.ForeColor = Color.White;
                        this.BT_FindCom.BackColor = Color.Black;
                        this.BT_FindCom.ForeColor = Color.White;
                        this.BT_BatUpdateCom.BackColor = Color.Black;
                        this.BT_BatUpdateCom.ForeColor = Color.White;
                        this.BT_DeleteCom.BackColor = Color.Black;
                        this.BT_DeleteCom.ForeColor = Color.White;
                        this.BT_FirstPage.BackColor = Color.Black;
                        this.BT_FirstPage.ForeColor = Color.White;
                        this.BT_PreviousPage.BackColor = Color.Black;
                        this.BT_PreviousPage.ForeColor = Color.White;
                        this.BT_NextPage.BackColor = Color.Black;
                        this.BT_NextPage.ForeColor = Color.White;
                        this.BT_LastPage.BackColor = Color.Black;
                        this.BT_LastPage.ForeColor = Color.White;
                        this.BT_JumpPage.BackColor = Color.Black;
                        this.BT_JumpPage.ForeColor = Color.White;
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
                    }
                case "2":
                    {
                        this.BackColor = Color.Blue;
                        this.TitleColor = Color.White;
                        this.CloseBoxBackColor = Color.Blue;
                        this.CloseBoxForeColor = Color.White;
                        this.MaxiBoxBackColor = Color.Blue;
                        this.MaxiBoxForeColor = Color.White;
                        this.MiniBoxBackColor = Color.Blue;
                        this.MiniBoxForeColor = Color.White;
                        this.label1.ForeColor = Color.White;
                        this.label3.ForeColor = Color.White;
                        this.label4.ForeColor = Color.White;
                        this.label7.ForeColor = Color.White;
                        this.LB_PageExplain.ForeColor = Color.White;
                        this.LB_RecordExplain.ForeColor = Color.White;
                        this.TB_FindCom.ForeColor = Color.White;
                        this.TB_FindCom.BackColor = Color.Blue;
                        this.TB_CurrentPage.ForeColor = Color.White;
                        this.TB_CurrentPage.BackColor = Color.Blue;
                        this.CB_PageSize.BackColor = Color.Blue;
                        this.CB_PageSize.ForeColor = Color.White;
                        this.BT_Cancel.BackColor = Color.Blue;
                        this.BT_Cancel.ForeColor = Color.White;
                        this.BT_AddProduct.BackColor = Color.Blue;
                        this.BT_AddProduct.ForeColor = Color.White;
                        this.BT_UpdateCom.BackColor = Color.Blue;
                        this.BT_UpdateCom.ForeColor = Color.White;
                        this.BT_BatAddProducts.BackColor = Color.Blue;
                        this.BT_BatAddProducts.ForeColor = Color.White;
                        this.BT_FindCom.BackColor = Color.Blue;
                        this.BT_FindCom.ForeColor = Color.White;
                        this.BT_BatUpdateCom.BackColor = Color.Blue;
                        this.BT_BatUpdateCom.ForeColor = Color.White;
                        this.BT_DeleteCom.BackColor = Color.Blue;
                        this.BT_DeleteCom.ForeColor = Color.White;
                        this.BT_FirstPage.BackColor = Color.Blue;
                        this.BT_FirstPage.ForeColor = Color.White;
                        this.BT_PreviousPage.BackColor = Color.Blue;
                        this.BT_PreviousPage.ForeColor = Color.White;
                        this.BT_NextPage.BackColor = Color.Blue;
                        this.BT_NextPage.ForeColor = Color.White;
                        this.BT_LastPage.BackColor = Color.Blue;
                        this.BT_LastPage.ForeColor = Color.White;
                        this.BT_JumpPage.BackColor = Color.Blue;
                        this.BT_JumpPage.ForeColor = Color.White;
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
                    }
            }
        }

        /// <summary>
        /// Themes other than "0" get a one-pixel white border around the grid. The rectangle is
        /// shrunk by 1 so its right and bottom edges fall inside the control.
        /// </summary>
        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            if (GlobalVar.Instance.interfacestyletype != "0")
            {
                e.Graphics.DrawRectangle(Pens.White, new Rectangle(0, 0, this.dataGridView1.Width - 1, this.dataGridView1.Height - 1));
            }
        }

        /// <summary>
        /// Handling DataError stops the grid from showing its default error dialog when a typed
        /// value cannot be stored in the bound property.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// Normal mode reruns the search with the new size. Batch mode only recomputes paging from
        /// the collected list and redraws: 170 items with the size changed to 150 give 2 pages, so
        /// a current page 3 is clamped to 2. Grid edits not yet saved are forgotten, because
        /// update_List_int is cleared.
        /// </summary>
        private void CB_PageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            //重绘datagridview
            if (!this.IsBatComMode)
            {
                this.BT_FindCom_Click(sender, e);
            }
            else
            {
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                page = Convert.ToInt32(this.TB_CurrentPage.Text);
                pageSize = Convert.ToInt32(this.CB_PageSize.Text);
                recodetota = 0;
                pagetota = 0;
                this.update_List_int = new List<int>();
                if (this.List_CommodityInfo.Count > 0)
                {
                    this.recodetota = this.List_CommodityInfo.Count;
                    if (this.page == 0)
                    {
                        this.page = 1;
                    }
                    this.pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.recodetota) / pageSize));
                    if (this.page > this.pagetota)
                    {
                        this.page = Convert.ToInt32(this.pagetota);
                    }
                }
                this.dataGridView1Show();
            }
        }

        /// <summary>
        /// In normal mode the page buttons only write the target page and let BT_FindCom_Click
        /// clamp and fetch it. In batch mode they repeat the page arithmetic against the in-memory
        /// list and redraw without a lookup, because TB_FindCom holds the next scan rather than a
        /// search.
        /// </summary>
        private void BT_FirstPage_Click(object sender, EventArgs e)
        {
            if (!this.IsBatComMode)
            {
                this.TB_CurrentPage.Text = "1";
                this.BT_FindCom_Click(sender, e);
            }
            else
            {
                this.TB_CurrentPage.Text = "1";
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                page = Convert.ToInt32(this.TB_CurrentPage.Text);
                pageSize = Convert.ToInt32(this.CB_PageSize.Text);
                recodetota = 0;
                pagetota = 0;
                this.update_List_int = new List<int>();
                if (this.List_CommodityInfo.Count > 0)
                {
                    this.recodetota = this.List_CommodityInfo.Count;
                    if (this.page == 0)
                    {
                        this.page = 1;
                    }
                    this.pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.recodetota) / pageSize));
                    if (this.page > this.pagetota)
                    {
                        this.page = Convert.ToInt32(this.pagetota);
                    }
                }
                this.dataGridView1Show();
            }
        }

        private void BT_LastPage_Click(object sender, EventArgs e)
        {
            if (!this.IsBatComMode)
            {
                // pagetota is written as text. With no results this is "0", which the search
                // treats as page 1 and then, finding no records, sets back to 0.
                this.TB_CurrentPage.Text = this.pagetota.ToString();
                this.BT_FindCom_Click(sender, e);
            }
            else
            {
                this.TB_CurrentPage.Text = this.pagetota.ToString();
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                page = Convert.ToInt32(this.TB_CurrentPage.Text);
                pageSize = Convert.ToInt32(this.CB_PageSize.Text);
                recodetota = 0;
                pagetota = 0;
                this.update_List_int = new List<int>();
                if (this.List_CommodityInfo.Count > 0)
                {
                    this.recodetota = this.List_CommodityInfo.Count;
                    if (this.page == 0)
                    {
                        this.page = 1;
                    }
                    this.pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.recodetota) / pageSize));
                    if (this.page > this.pagetota)
                    {
                        this.page = Convert.ToInt32(this.pagetota);
                    }
                }
                this.dataGridView1Show();
            }
        }

        private void BT_PreviousPage_Click(object sender, EventArgs e)
        {
            if (!this.IsBatComMode)
            {
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                // Previous from page 1 computes 0, which becomes 1. From an empty box or 0 it
                // computes -1, which becomes 0, and the search moves that to page 1 when records
                // exist.
                int val = Convert.ToInt32(this.TB_CurrentPage.Text) - 1;
                if (val < 0)
                {
                    val = 0;
                }
                else if (val == 0)
                {
                    val = 1;
                }
                this.TB_CurrentPage.Text = val.ToString();
                this.BT_FindCom_Click(sender, e);
            }
            else
            {
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                int val = Convert.ToInt32(this.TB_CurrentPage.Text) - 1;
                if (val < 0)
                {
                    val = 0;
                }
                else if (val == 0)
                {
                    val = 1;
                }
                this.TB_CurrentPage.Text = val.ToString();
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                page = Convert.ToInt32(this.TB_CurrentPage.Text);
                pageSize = Convert.ToInt32(this.CB_PageSize.Text);
                recodetota = 0;
                pagetota = 0;
                this.update_List_int = new List<int>();
                if (this.List_CommodityInfo.Count > 0)
                {
                    this.recodetota = this.List_CommodityInfo.Count;
                    if (this.page == 0)
                    {
                        this.page = 1;
                    }
                    this.pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.recodetota) / pageSize));
                    if (this.page > this.pagetota)
                    {
                        this.page = Convert.ToInt32(this.pagetota);
                    }
                }
                this.dataGridView1Show();
            }
        }

        private void BT_NextPage_Click(object sender, EventArgs e)
        {
            if (!this.IsBatComMode)
            {
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                // Next may go past the end; BT_FindCom_Click clamps the page to pagetota, so
                // pressing it on the last page reloads that same page.
                int val = Convert.ToInt32(this.TB_CurrentPage.Text) + 1;
                if (val < 0)
                {
                    val = 0;
                }
                else if (val == 0)
                {
                    val = 1;
                }
                this.TB_CurrentPage.Text = val.ToString();
                this.BT_FindCom_Click(sender, e);
            }
            else
            {
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                int val = Convert.ToInt32(this.TB_CurrentPage.Text) + 1;
                if (val < 0)
                {
                    val = 0;
                }
                else if (val == 0)
                {
                    val = 1;
                }
                this.TB_CurrentPage.Text = val.ToString();
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                page = Convert.ToInt32(this.TB_CurrentPage.Text);
                pageSize = Convert.ToInt32(this.CB_PageSize.Text);
                recodetota = 0;
                pagetota = 0;
                this.update_List_int = new List<int>();
                if (this.List_CommodityInfo.Count > 0)
                {
                    this.recodetota = this.List_CommodityInfo.Count;
                    if (this.page == 0)
                    {
                        this.page = 1;
                    }
                    this.pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.recodetota) / pageSize));
                    if (this.page > this.pagetota)
                    {
                        this.page = Convert.ToInt32(this.pagetota);
                    }
                }
                this.dataGridView1Show();
            }
        }

        private void BT_JumpPage_Click(object sender, EventArgs e)
        {
            if (!this.IsBatComMode)
            {
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                // Jump takes whatever the box holds: 0 becomes 1, and a number past the end is
                // clamped by the search. Typed input is limited to digits and to 7 characters.
                int val = Convert.ToInt32(this.TB_CurrentPage.Text);
                if (val < 0)
                {
                    val = 0;
                }
                else if (val == 0)
                {
                    val = 1;
                }
                this.TB_CurrentPage.Text = val.ToString();
                this.BT_FindCom_Click(sender, e);
            }
            else
            {
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                int val = Convert.ToInt32(this.TB_CurrentPage.Text);
                if (val < 0)
                {
                    val = 0;
                }
                else if (val == 0)
                {
                    val = 1;
                }
                this.TB_CurrentPage.Text = val.ToString();
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }
                page = Convert.ToInt32(this.TB_CurrentPage.Text);
                pageSize = Convert.ToInt32(this.CB_PageSize.Text);
                recodetota = 0;
                pagetota = 0;
                this.update_List_int = new List<int>();
                if (this.List_CommodityInfo.Count > 0)
                {
                    this.recodetota = this.List_CommodityInfo.Count;
                    if (this.page == 0)
                    {
                        this.page = 1;
                    }
                    this.pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.recodetota) / pageSize));
                    if (this.page > this.pagetota)
                    {
                        this.page = Convert.ToInt32(this.pagetota);
                    }
                }
                this.dataGridView1Show();
            }
        }

        /// <summary>
        /// Toggles batch mode. Leaving asks for confirmation because InitBatComMode discards the
        /// collected list, and answering no leaves everything as it was. Entering needs no
        /// confirmation but also clears the current search results.
        /// </summary>
        private void BT_BatAddProducts_Click(object sender, EventArgs e)
        {
            if (this.IsBatComMode)
            {
                SmallMessage_Form form = new SmallMessage_Form("目前为批量录入条码模式，是否确定退出该模式？注意：一旦退出，目前的商品列表将清理，退出前请先批量保存修改！", "1", this);
                form.ShowDialog();
                form.Dispose();
                if (this.isconfirm)
                {
                    this.isconfirm = false;
                    this.IsBatComMode = false;
                }
                else
                {
                    return;
                }
            }
            else
            {
                this.IsBatComMode = true;
            }
            // Initialising and redrawing after the switch leave an empty grid in either direction.
            this.InitBatComMode();
            this.dataGridView1Show();
        }

        /// <summary>
        /// Resets shared state for the mode now held in IsBatComMode, so that flag must be set
        /// before the call. It swaps the batch button's back and fore colours, which marks the mode
        /// only because enter and leave alternate. It rebinds CB_PageSize to the mode's sizes,
        /// clears the page, totals and both lists, and shows the normal-mode buttons only outside
        /// batch mode.
        /// </summary>
        private void InitBatComMode()
        {
            Color color = this.BT_BatAddProducts.BackColor;
            this.BT_BatAddProducts.BackColor = this.BT_BatAddProducts.ForeColor;
            this.BT_BatAddProducts.ForeColor = color;
            this.TB_FindCom.Focus();
            this.TB_CurrentPage.Text = "0";
            this.LB_PageExplain.Text = string.Format("共{0}页", "0");
            this.LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", "0", "0", "0");
            if (this.TB_CurrentPage.Text == "")
            {
                this.TB_CurrentPage.Text = "0";
            }
            page = Convert.ToInt32(this.TB_CurrentPage.Text);
            this.GetList_PageSizeShow(this.IsBatComMode);
            // Rebinding resets the selection to the first size: 80 in batch mode, 50 otherwise.
            // The handler is detached so that reset does not start a search or redraw partway
            // through the reset.
            this.CB_PageSize.SelectedIndexChanged -= new EventHandler(this.CB_PageSize_SelectedIndexChanged);
            this.CB_PageSize.DataSource = this.PageSizeShow;
            this.CB_PageSize.DisplayMember = "TypeName";
            this.CB_PageSize.ValueMember = "TypeValue";
            this.CB_PageSize.SelectedIndexChanged += new EventHandler(this.CB_PageSize_SelectedIndexChanged);
            recodetota = 0;
            pagetota = 0;
            this.update_List_int = new List<int>();
            this.List_CommodityInfo = new List<Shop_ComInfo>();
            this.List_ProductShow = new List<ProductShow>();
            if (this.IsBatComMode)
            {
                this.label1.Text = "商品编码：";
                this.BT_Cancel.Visible = false;
                this.BT_AddProduct.Visible = false;
                this.BT_UpdateCom.Visible = false;
                this.BT_DeleteCom.Visible = false;
            }
            else
            {
                this.label1.Text = "商品编码 / 拼音码 / 商品名：";
                this.BT_Cancel.Visible = true;
                this.BT_AddProduct.Visible = true;
                this.BT_UpdateCom.Visible = true;
                this.BT_DeleteCom.Visible = true;
            }
        }

        /// <summary>
        /// Enter in the page box jumps to that page. Both modes call the same handler, which
        /// branches on the mode itself.
        /// </summary>
        private void TB_CurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.IsBatComMode)
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.BT_JumpPage_Click(sender, e);
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                this.BT_JumpPage_Click(sender, e);
            }
        }

        /// <summary>
        /// Form-level hot keys. In normal mode F1 adds, F2 edits, F4 toggles batch mode, F8 saves
        /// grid edits and F9 deletes, and each then clears and focuses the search box. Batch mode
        /// keeps only F4 and F8. Up and Down pressed outside the grid move focus into it and pass
        /// the key on, and letters typed while another control has focus are appended to the search
        /// box.
        /// </summary>
        private void GetProduct_Form_KeyDown(object sender, KeyEventArgs e)
        {
            //加入快捷键,DataGridView和当前form
            if (!this.IsBatComMode)
            {
                switch (e.KeyCode)
                {
                    case Keys.F1:
                        e.Handled = true;
                        this.BT_AddProduct_Click(sender, e);
                        this.TB_FindCom.Text = "";
                        this.TB_FindCom.Focus();
                        break;

                    case Keys.F2:
                        e.Handled = true;
                        this.BT_UpdateCom_Click(sender, e);
                        this.TB_FindCom.Text = "";
                        this.TB_FindCom.Focus();
                        break;

                    case Keys.F4:
                        e.Handled = true;
                        this.BT_BatAddProducts_Click(sender, e);
                        this.TB_FindCom.Text = "";
                        this.TB_FindCom.Focus();
                        break;

                    case Keys.F8:
                        e.Handled = true;
                        this.BT_BatUpdateCom_Click(sender, e);
                        this.TB_FindCom.Text = "";
                        this.TB_FindCom.Focus();
                        break;

                    case Keys.F9:
                        e.Handled = true;
                        this.BT_DeleteCom_Click(sender, e);
                        this.TB_FindCom.Text = "";
                        this.TB_FindCom.Focus();
                        break;

                    case Keys.Up:
                    case Keys.Down:
                        if (!this.dataGridView1.Focused)
                        {
                            e.Handled = true;
                            this.dataGridView1.Focus();
                            // The form passes its own event to the grid handler, so the grid moves
                            // one row even though the key arrived at the form.
                            this.dataGridView1_KeyDown(sender, e);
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
                        if (!this.TB_FindCom.Focused)
                        {
                            e.Handled = true;
                            // The letter comes from HotKeyHelper and is appended at the end, with
                            // the caret placed after it, so typing can start anywhere on the form.
                            this.TB_FindCom.Text = this.TB_FindCom.Text + HotKeyHelper.GetStringKeyValue(e);
                            this.TB_FindCom.Focus();
                            this.TB_FindCom.SelectionStart = this.TB_FindCom.Text.Length;
                            this.TB_FindCom.ScrollToCaret();
                        }
                        break;


                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.F4:
                        e.Handled = true;
                        this.BT_BatAddProducts_Click(sender, e);
                        this.TB_FindCom.Text = "";
                        this.TB_FindCom.Focus();
                        break;

                    case Keys.F8:
                        {
                            e.Handled = true;
                            this.BT_BatUpdateCom_Click(sender, e);
                            this.TB_FindCom.Text = "";
                            this.TB_FindCom.Focus();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The first search runs when the form is first shown, after Load has finished the layout,
        /// and lists the account's first page. Null sender and arguments are accepted because
        /// BT_FindCom_Click does not read them.
        /// </summary>
        private void GetProduct_Form_Shown(object sender, EventArgs e)
        {
            this.BT_FindCom_Click(null, null);
        }

        /// <summary>
        /// Only digits and Backspace (character code 8) can be typed into the page box; every other
        /// key is swallowed.
        /// </summary>
        private void TB_CurrentPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
            {
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Moves the current cell one row up or down. It finds the current row's column-0 value
        /// among the ComCode values of List_CommodityInfo and selects column 2 of the neighbouring
        /// row, where grid row i shows list item i plus the page start in batch mode. At the first
        /// or last row, or when no ComCode matches, the current cell moves to column 2 of the same
        /// row. e.Handled stops the grid's own arrow handling.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            int offset = this.IsBatComMode ? (this.page - 1 < 0 ? 0 : this.page - 1) * this.pageSize : 0;
            if (((this.List_CommodityInfo.Count > 0) && (this.dataGridView1.CurrentRow != null)) && (e.KeyCode == Keys.Up))
            {
                e.Handled = true;
                for (int i = 0; i < this.List_CommodityInfo.Count; i++)
                {
                    if ((this.dataGridView1.CurrentRow.Cells[0].Value.ToString() == this.List_CommodityInfo[i].ComCode) && ((i - offset) >= 1))
                    {
                        this.dataGridView1.CurrentCell = this.dataGridView1.Rows[i - 1 - offset].Cells[2];
                        this.dataGridView1.CurrentRow.Selected = true;
                        return;
                    }
                }
                this.dataGridView1.CurrentCell = this.dataGridView1.CurrentRow.Cells[2];
            }
            else if (((this.List_CommodityInfo.Count > 0) && (this.dataGridView1.CurrentRow != null)) && (e.KeyCode == Keys.Down))
            {
                e.Handled = true;
                for (int j = 0; j < this.List_CommodityInfo.Count; j++)
                {
                    if ((this.dataGridView1.CurrentRow.Cells[0].Value.ToString() == this.List_CommodityInfo[j].ComCode) && ((j + 1 - offset) < this.dataGridView1.RowCount))
                    {
                        this.dataGridView1.CurrentCell = this.dataGridView1.Rows[j + 1 - offset].Cells[2];
                        this.dataGridView1.CurrentRow.Selected = true;
                        return;
                    }
                }
                this.dataGridView1.CurrentCell = this.dataGridView1.CurrentRow.Cells[2];
            }
        }

        /// <summary>
        /// “关闭”按钮单击事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void FF_BT_Close_Click(object sender, EventArgs e)
        {
            // Title-bar close. In batch mode closing asks for confirmation, because the collected
            // list lives only in this form and is lost when it closes; outside batch mode the form
            // closes at once.
            if (this.IsBatComMode)
            {
                SmallMessage_Form form = new SmallMessage_Form("目前为批量录入条码模式，是否确定退出商品管理？注意：一旦退出，目前的商品列表将清理，退出前请先批量保存修改！", "1", this);
                form.ShowDialog();
                form.Dispose();
                if (this.isconfirm)
                {
                    this.isconfirm = false;
                    base.Close();
                }
            }
            else
            {
                base.Close();
            }
        }

        /// <summary>
        /// Copies the base creation parameters and ORs the extended-style bit 0x02000000 into them
        /// each time the window handle is created, so styles set by the base class are kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        /// <summary>
        /// Designer-style Dispose: components is disposed only when disposing is true and it is not
        /// null, and then the base class releases the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        /// <summary>
        /// LB_AccountID, LB_UserLoginName and LB_ShopID are hidden and carry the identity for all
        /// business calls; the constructor overwrites their designer texts.
        /// </summary>
        private Label LB_AccountID;
        private Label LB_UserLoginName;
        private Label label7;
        private Label LB_ShopID;
        private Button BT_DeleteCom;
        private Button BT_BatUpdateCom;
        private Button BT_FirstPage;
        private ComboBox CB_PageSize;
        private Button BT_PreviousPage;
        private Label label3;
        private TextBox TB_CurrentPage;
        private Label label4;
        private Button BT_NextPage;
        private Button BT_LastPage;
        private Label LB_RecordExplain;
        private Button BT_JumpPage;
        private Label LB_PageExplain;
        /// <summary>
        /// No columns are defined in the designer; they are generated from ProductShow when
        /// dataGridView1Show binds the list.
        /// </summary>
        private DataGridView dataGridView1;
        private TextBox TB_FindCom;
        private Label label1;
        private Button BT_FindCom;
        private Button BT_AddProduct;
        private Button BT_UpdateCom;
        private Button BT_Cancel;
        private Button BT_BatAddProducts;

        /// <summary>
        /// Designer setup of controls, fonts, positions and event wiring. TB_FindCom and
        /// TB_CurrentPage force upper case and hold up to 100 and 7 characters. The grid's
        /// CellValueChanged, DataError, Paint and KeyDown handlers are wired here, along with the
        /// form's Load, Shown and KeyDown handlers. CB_PageSize's handler is also attached here,
        /// which is why the constructor detaches it before binding the size list. The form starts
        /// maximized and is kept off the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.LB_AccountID = new Label();
            this.LB_UserLoginName = new Label();
            this.label7 = new Label();
            this.LB_ShopID = new Label();
            this.CB_PageSize = new ComboBox();
            this.label3 = new Label();
            this.TB_CurrentPage = new TextBox();
            this.label4 = new Label();
            this.LB_RecordExplain = new Label();
            this.LB_PageExplain = new Label();
            this.dataGridView1 = new DataGridView();
            this.TB_FindCom = new TextBox();
            this.label1 = new Label();
            this.BT_BatAddProducts = new Button();
            this.BT_JumpPage = new Button();
            this.BT_LastPage = new Button();
            this.BT_NextPage = new Button();
            this.BT_PreviousPage = new Button();
            this.BT_FirstPage = new Button();
            this.BT_Cancel = new Button();
            this.BT_BatUpdateCom = new Button();
            this.BT_UpdateCom = new Button();
            this.BT_DeleteCom = new Button();
            this.BT_AddProduct = new Button();
            this.BT_FindCom = new Button();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new Point(0, 0);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new Size(79, 15);
            this.LB_AccountID.TabIndex = 7;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new Point(2, 0x12);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new Size(111, 15);
            this.LB_UserLoginName.TabIndex = 9;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label7.Location = new Point(0x1f, 0x12);
            this.label7.Name = "label7";
            this.label7.Size = new Size(82, 15);
            this.label7.TabIndex = 50;
            this.label7.Text = "商品管理：";
            this.label7.Visible = false;
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new Point(15, 14);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new Size(55, 15);
            this.LB_ShopID.TabIndex = 0x49;
            this.LB_ShopID.Text = "shopid";
            this.LB_ShopID.Visible = false;
            this.CB_PageSize.BackColor = Color.FromArgb(0x6f, 130, 250);
            this.CB_PageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_PageSize.FlatStyle = FlatStyle.Flat;
            this.CB_PageSize.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.CB_PageSize.ForeColor = Color.White;
            this.CB_PageSize.FormattingEnabled = true;
            this.CB_PageSize.ItemHeight = 27;
            this.CB_PageSize.Location = new Point(0x25, 0x33a);
            this.CB_PageSize.Margin = new Padding(3, 4, 3, 4);
            this.CB_PageSize.Name = "CB_PageSize";
            this.CB_PageSize.Size = new Size(0x43, 35);
            this.CB_PageSize.TabIndex = 8;
            this.CB_PageSize.SelectedIndexChanged += new EventHandler(this.CB_PageSize_SelectedIndexChanged);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label3.Location = new Point(0x145, 0x33a);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x20, 27);
            this.label3.TabIndex = 0x36;
            this.label3.Text = "第";
            this.TB_CurrentPage.BackColor = Color.White;
            this.TB_CurrentPage.CharacterCasing = CharacterCasing.Upper;
            this.TB_CurrentPage.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.TB_CurrentPage.Location = new Point(0x161, 0x33a);
            this.TB_CurrentPage.Margin = new Padding(3, 4, 3, 4);
            this.TB_CurrentPage.MaxLength = 7;
            this.TB_CurrentPage.Name = "TB_CurrentPage";
            this.TB_CurrentPage.Size = new Size(0x3d, 34);
            this.TB_CurrentPage.TabIndex = 13;
            this.TB_CurrentPage.KeyDown += new KeyEventHandler(this.TB_CurrentPage_KeyDown);
            this.TB_CurrentPage.KeyPress += new KeyPressEventHandler(this.TB_CurrentPage_KeyPress);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.Location = new Point(0x1a7, 0x33a);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x20, 27);
            this.label4.TabIndex = 0x38;
            this.label4.Text = "页";
            this.LB_RecordExplain.AutoSize = true;
            this.LB_RecordExplain.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LB_RecordExplain.Location = new Point(0x26e, 0x33a);
            this.LB_RecordExplain.Name = "LB_RecordExplain";
            this.LB_RecordExplain.Size = new Size(0x10c, 27);
            this.LB_RecordExplain.TabIndex = 0x3b;
            this.LB_RecordExplain.Text = "显示1到20，共10000条记录";
            this.LB_PageExplain.AutoSize = true;
            this.LB_PageExplain.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LB_PageExplain.Location = new Point(0x217, 0x33a);
            this.LB_PageExplain.Name = "LB_PageExplain";
            this.LB_PageExplain.Size = new Size(0x58, 27);
            this.LB_PageExplain.TabIndex = 0x47;
            this.LB_PageExplain.Text = "共500页";
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(0x25, 0x7d);
            this.dataGridView1.Margin = new Padding(3, 4, 3, 4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 0x17;
            this.dataGridView1.Size = new Size(1330, 0x2a9);
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.Paint += new PaintEventHandler(this.dataGridView1_Paint);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.TB_FindCom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TB_FindCom.BackColor = Color.White;
            this.TB_FindCom.CharacterCasing = CharacterCasing.Upper;
            this.TB_FindCom.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.TB_FindCom.Location = new Point(0x39c, 90);
            this.TB_FindCom.Margin = new Padding(3, 4, 3, 4);
            this.TB_FindCom.MaxLength = 100;
            this.TB_FindCom.Name = "TB_FindCom";
            this.TB_FindCom.Size = new Size(0x109, 34);
            this.TB_FindCom.TabIndex = 4;
            this.TB_FindCom.KeyDown += new KeyEventHandler(this.TB_FindCom_KeyDown);
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(0x393, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x12b, 27);
            this.label1.TabIndex = 2;
            this.label1.Text = "商品编码/短码/拼音码/商品名：";
            this.BT_BatAddProducts.BackColor = Color.Transparent;
            this.BT_BatAddProducts.BackgroundImage = Properties.Resources.批量录入条码F4;
            this.BT_BatAddProducts.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_BatAddProducts.FlatAppearance.BorderSize = 0;
            this.BT_BatAddProducts.FlatStyle = FlatStyle.Flat;
            this.BT_BatAddProducts.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BT_BatAddProducts.ForeColor = Color.White;
            this.BT_BatAddProducts.Location = new Point(0x1ef, 0x36);
            this.BT_BatAddProducts.Margin = new Padding(3, 4, 3, 4);
            this.BT_BatAddProducts.Name = "BT_BatAddProducts";
            this.BT_BatAddProducts.Size = new Size(140, 0x34);
            this.BT_BatAddProducts.TabIndex = 0x48;
            this.BT_BatAddProducts.UseVisualStyleBackColor = false;
            this.BT_BatAddProducts.Click += new EventHandler(this.BT_BatAddProducts_Click);
            this.BT_JumpPage.BackColor = Color.Transparent;
            this.BT_JumpPage.BackgroundImage = Properties.Resources.跳转;
            this.BT_JumpPage.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_JumpPage.FlatAppearance.BorderSize = 0;
            this.BT_JumpPage.FlatStyle = FlatStyle.Flat;
            this.BT_JumpPage.Font = new Font("微软雅黑", 11f);
            this.BT_JumpPage.ForeColor = Color.White;
            this.BT_JumpPage.Location = new Point(0x1c5, 0x337);
            this.BT_JumpPage.Margin = new Padding(3, 4, 3, 4);
            this.BT_JumpPage.Name = "BT_JumpPage";
            this.BT_JumpPage.Size = new Size(0x4e, 0x26);
            this.BT_JumpPage.TabIndex = 14;
            this.BT_JumpPage.UseVisualStyleBackColor = false;
            this.BT_JumpPage.Click += new EventHandler(this.BT_JumpPage_Click);
            this.BT_LastPage.BackColor = Color.Transparent;
            this.BT_LastPage.BackgroundImage = Properties.Resources.最后页;
            this.BT_LastPage.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_LastPage.FlatAppearance.BorderSize = 0;
            this.BT_LastPage.FlatStyle = FlatStyle.Flat;
            this.BT_LastPage.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BT_LastPage.ForeColor = Color.White;
            this.BT_LastPage.Location = new Point(0x113, 0x337);
            this.BT_LastPage.Margin = new Padding(3, 4, 3, 4);
            this.BT_LastPage.Name = "BT_LastPage";
            this.BT_LastPage.Size = new Size(0x26, 0x26);
            this.BT_LastPage.TabIndex = 12;
            this.BT_LastPage.UseVisualStyleBackColor = false;
            this.BT_LastPage.Click += new EventHandler(this.BT_LastPage_Click);
            this.BT_NextPage.BackColor = Color.Transparent;
            this.BT_NextPage.BackgroundImage = Properties.Resources.下一页;
            this.BT_NextPage.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_NextPage.FlatAppearance.BorderSize = 0;
            this.BT_NextPage.FlatStyle = FlatStyle.Flat;
            this.BT_NextPage.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BT_NextPage.ForeColor = Color.White;
            this.BT_NextPage.Location = new Point(222, 0x337);
            this.BT_NextPage.Margin = new Padding(3, 4, 3, 4);
            this.BT_NextPage.Name = "BT_NextPage";
            this.BT_NextPage.Size = new Size(0x26, 0x26);
            this.BT_NextPage.TabIndex = 11;
            this.BT_NextPage.UseVisualStyleBackColor = false;
            this.BT_NextPage.Click += new EventHandler(this.BT_NextPage_Click);
            this.BT_PreviousPage.BackColor = Color.Transparent;
            this.BT_PreviousPage.BackgroundImage = Properties.Resources.上一页;
            this.BT_PreviousPage.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_PreviousPage.FlatAppearance.BorderSize = 0;
            this.BT_PreviousPage.FlatStyle = FlatStyle.Flat;
            this.BT_PreviousPage.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BT_PreviousPage.ForeColor = Color.White;
            this.BT_PreviousPage.Location = new Point(0xa7, 0x337);
            this.BT_PreviousPage.Margin = new Padding(3, 4, 3, 4);
            this.BT_PreviousPage.Name = "BT_PreviousPage";
            this.BT_PreviousPage.Size = new Size(0x24, 0x26);
            this.BT_PreviousPage.TabIndex = 10;
            this.BT_PreviousPage.UseVisualStyleBackColor = false;
            this.BT_PreviousPage.Click += new EventHandler(this.BT_PreviousPage_Click);
            this.BT_FirstPage.BackColor = Color.Transparent;
            this.BT_FirstPage.BackgroundImage = Properties.Resources.最前页;
            this.BT_FirstPage.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_FirstPage.FlatAppearance.BorderSize = 0;
            this.BT_FirstPage.FlatStyle = FlatStyle.Flat;
            this.BT_FirstPage.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BT_FirstPage.ForeColor = Color.White;
            this.BT_FirstPage.Location = new Point(0x71, 0x337);
            this.BT_FirstPage.Margin = new Padding(3, 4, 3, 4);
            this.BT_FirstPage.Name = "BT_FirstPage";
            this.BT_FirstPage.Size = new Size(0x24, 0x26);
            this.BT_FirstPage.TabIndex = 9;
            this.BT_FirstPage.UseVisualStyleBackColor = false;
            this.BT_FirstPage.Click += new EventHandler(this.BT_FirstPage_Click);
            this.BT_Cancel.BackColor = Color.Transparent;
            this.BT_Cancel.BackgroundImage = Properties.Resources.返回;
            this.BT_Cancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = FlatStyle.Flat;
            this.BT_Cancel.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BT_Cancel.ForeColor = Color.White;
            this.BT_Cancel.Location = new Point(0x33, 0x36);
            this.BT_Cancel.Margin = new Padding(3, 4, 3, 4);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new Size(140, 0x34);
            this.BT_Cancel.TabIndex = 0;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new EventHandler(this.BT_Cancel_Click);
            this.BT_BatUpdateCom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BT_BatUpdateCom.BackColor = Color.Transparent;
            this.BT_BatUpdateCom.BackgroundImage = Properties.Resources.保存批量修改F8;
            this.BT_BatUpdateCom.BackgroundImageLayout = ImageLayout.Zoom;
            this.BT_BatUpdateCom.FlatAppearance.BorderSize = 0;
            this.BT_BatUpdateCom.FlatStyle = FlatStyle.Flat;
            this.BT_BatUpdateCom.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BT_BatUpdateCom.ForeColor = Color.White;
            this.BT_BatUpdateCom.Location = new Point(0x405, 0x32b);
            this.BT_BatUpdateCom.Margin = new Padding(3, 4, 3, 4);
            this.BT_BatUpdateCom.Name = "BT_BatUpdateCom";
            this.BT_BatUpdateCom.Size = new Size(140, 0x34);
            this.BT_BatUpdateCom.TabIndex = 15;
            this.BT_BatUpdateCom.UseVisualStyleBackColor = false;
            this.BT_BatUpdateCom.Click += new EventHandler(this.BT_BatUpdateCom_Click);
            this.BT_UpdateCom.BackColor = Color.Transparent;
            this.BT_UpdateCom.BackgroundImage = Properties.Resources.F2;
            this.BT_UpdateCom.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_UpdateCom.FlatAppearance.BorderSize = 0;
            this.BT_UpdateCom.FlatStyle = FlatStyle.Flat;
            this.BT_UpdateCom.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BT_UpdateCom.ForeColor = Color.White;
            this.BT_UpdateCom.Location = new Point(0x15b, 0x36);
            this.BT_UpdateCom.Margin = new Padding(3, 4, 3, 4);
            this.BT_UpdateCom.Name = "BT_UpdateCom";
            this.BT_UpdateCom.Size = new Size(140, 0x34);
            this.BT_UpdateCom.TabIndex = 2;
            this.BT_UpdateCom.UseVisualStyleBackColor = false;
            this.BT_UpdateCom.Click += new EventHandler(this.BT_UpdateCom_Click);
            this.BT_DeleteCom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BT_DeleteCom.BackColor = Color.Transparent;
            this.BT_DeleteCom.BackgroundImage = Properties.Resources.批量删除商品F9;
            this.BT_DeleteCom.BackgroundImageLayout = ImageLayout.Zoom;
            this.BT_DeleteCom.FlatAppearance.BorderSize = 0;
            this.BT_DeleteCom.FlatStyle = FlatStyle.Flat;
            this.BT_DeleteCom.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BT_DeleteCom.ForeColor = Color.White;
            this.BT_DeleteCom.Location = new Point(0x4b8, 0x32b);
            this.BT_DeleteCom.Margin = new Padding(3, 4, 3, 4);
            this.BT_DeleteCom.Name = "BT_DeleteCom";
            this.BT_DeleteCom.Size = new Size(140, 0x34);
            this.BT_DeleteCom.TabIndex = 0x10;
            this.BT_DeleteCom.UseVisualStyleBackColor = false;
            this.BT_DeleteCom.Click += new EventHandler(this.BT_DeleteCom_Click);
            this.BT_AddProduct.BackColor = Color.Transparent;
            this.BT_AddProduct.BackgroundImage = Properties.Resources.F1;
            this.BT_AddProduct.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_AddProduct.FlatAppearance.BorderSize = 0;
            this.BT_AddProduct.FlatStyle = FlatStyle.Flat;
            this.BT_AddProduct.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BT_AddProduct.ForeColor = Color.White;
            this.BT_AddProduct.Location = new Point(0xc7, 0x36);
            this.BT_AddProduct.Margin = new Padding(3, 4, 3, 4);
            this.BT_AddProduct.Name = "BT_AddProduct";
            this.BT_AddProduct.Size = new Size(140, 0x34);
            this.BT_AddProduct.TabIndex = 1;
            this.BT_AddProduct.UseVisualStyleBackColor = false;
            this.BT_AddProduct.Click += new EventHandler(this.BT_AddProduct_Click);
            this.BT_FindCom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BT_FindCom.BackColor = Color.Transparent;
            this.BT_FindCom.BackgroundImage = Properties.Resources.查询;
            this.BT_FindCom.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_FindCom.FlatAppearance.BorderSize = 0;
            this.BT_FindCom.FlatStyle = FlatStyle.Flat;
            this.BT_FindCom.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BT_FindCom.ForeColor = Color.White;
            this.BT_FindCom.Location = new Point(1232, 0x48);
            this.BT_FindCom.Margin = new Padding(3, 4, 3, 4);
            this.BT_FindCom.Name = "BT_FindCom";
            this.BT_FindCom.Size = new Size(140, 0x34);
            this.BT_FindCom.TabIndex = 6;
            this.BT_FindCom.UseVisualStyleBackColor = false;
            this.BT_FindCom.Click += new EventHandler(this.BT_FindCom_Click);
            base.AutoScaleDimensions = new SizeF(120f, 120f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(0x55f, 930);
            base.Controls.Add(this.BT_BatAddProducts);
            base.Controls.Add(this.LB_PageExplain);
            base.Controls.Add(this.BT_JumpPage);
            base.Controls.Add(this.LB_RecordExplain);
            base.Controls.Add(this.BT_LastPage);
            base.Controls.Add(this.BT_NextPage);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.TB_CurrentPage);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.BT_PreviousPage);
            base.Controls.Add(this.CB_PageSize);
            base.Controls.Add(this.BT_FirstPage);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.BT_Cancel);
            base.Controls.Add(this.BT_BatUpdateCom);
            base.Controls.Add(this.BT_UpdateCom);
            base.Controls.Add(this.BT_DeleteCom);
            base.Controls.Add(this.LB_UserLoginName);
            base.Controls.Add(this.BT_AddProduct);
            base.Controls.Add(this.LB_AccountID);
            base.Controls.Add(this.BT_FindCom);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.TB_FindCom);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.LB_ShopID);
            this.Font = new Font("宋体", 9f);
            this.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            base.Margin = new Padding(5);
            base.MaxiBoxBackColor = Color.FromArgb(0, 0x99, 0xcc);
            base.MiniBoxBackColor = SystemColors.Control;
            base.MinimizeBox = false;
            base.Name = "GetProduct_Form";
            base.Opacity = 0.99;
            base.ShowInTaskbar = false;
            this.Text = "商品管理";
            base.Title = "商品管理";
            base.TitleColor = Color.FromArgb(0xff, 0xff, 0xff);
            base.TopMost = false;
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.GetProduct_Form_Load);
            base.Shown += new EventHandler(this.GetProduct_Form_Shown);
            base.KeyDown += new KeyEventHandler(this.GetProduct_Form_KeyDown);
            base.Controls.SetChildIndex(this.LB_ShopID, 0);
            base.Controls.SetChildIndex(this.dataGridView1, 0);
            base.Controls.SetChildIndex(this.TB_FindCom, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.BT_FindCom, 0);
            base.Controls.SetChildIndex(this.LB_AccountID, 0);
            base.Controls.SetChildIndex(this.BT_AddProduct, 0);
            base.Controls.SetChildIndex(this.LB_UserLoginName, 0);
            base.Controls.SetChildIndex(this.BT_DeleteCom, 0);
            base.Controls.SetChildIndex(this.BT_UpdateCom, 0);
            base.Controls.SetChildIndex(this.BT_BatUpdateCom, 0);
            base.Controls.SetChildIndex(this.BT_Cancel, 0);
            base.Controls.SetChildIndex(this.label7, 0);
            base.Controls.SetChildIndex(this.BT_FirstPage, 0);
            base.Controls.SetChildIndex(this.CB_PageSize, 0);
            base.Controls.SetChildIndex(this.BT_PreviousPage, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.TB_CurrentPage, 0);
            base.Controls.SetChildIndex(this.label4, 0);
            base.Controls.SetChildIndex(this.BT_NextPage, 0);
            base.Controls.SetChildIndex(this.BT_LastPage, 0);
            base.Controls.SetChildIndex(this.LB_RecordExplain, 0);
            base.Controls.SetChildIndex(this.BT_JumpPage, 0);
            base.Controls.SetChildIndex(this.LB_PageExplain, 0);
            base.Controls.SetChildIndex(this.BT_BatAddProducts, 0);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

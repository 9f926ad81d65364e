/*
 * 供货商选择：列出进货/退货窗体已取得的供货商（listSupplier），双击或回车把所选的一个交给该窗体的
 * SetSupplier（写到它当前行），然后关闭。
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLibrary.TableStructure;
using WindowsFormsUI2.CommodityForm.LogisticsReturn;

namespace WindowsFormsUI2.CommodityForm.LogisticsPurchase
{
    public partial class FindSupplier_Form : FFormStyle.fForm
    {
        /// <summary>
        /// 选中供货商后调用的窗体方法（SetSupplier）
        /// </summary>
        private Action<Supplier> setSupplier;

        /// <summary>
        /// This is the caller's own list, bound as is, with nothing copied or filtered.
        /// </summary>
        private List<Supplier> listSupplier;

        /// <summary>
        /// The purchase and return forms each pass their supplier list and their SetSupplier as the
        /// callback, so both share one private constructor.
        /// </summary>
        public FindSupplier_Form(LogisticsPurchase_Form fm)
            : this(fm.listSupplier, fm.SetSupplier)
        {
        }

        public FindSupplier_Form(LogisticsReturn_Form fm)
            : this(fm.listSupplier, fm.SetSupplier)
        {
        }

        private FindSupplier_Form(List<Supplier> listSupplier, Action<Supplier> setSupplier)
        {
            InitializeComponent();
            this.setSupplier = setSupplier;
            this.listSupplier = listSupplier;
        }

        //绑定供货商列表（窗体显示时才生成列）
        private void FindSupplier_Form_Load(object sender, EventArgs e)
        {
            dataGridView1.DataSource = listSupplier;
            // This assumes Supplier exposes id and supplierName properties. The id column is
            // hidden and the name column fills the width.
            dataGridView1.Columns["id"].Visible = false;
            dataGridView1.Columns["supplierName"].HeaderText = "供货商名称";
            dataGridView1.Columns["supplierName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        //选中供货商
        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // With an empty list there is no current row, so nothing is chosen and the dialog
            // stays open.
            if (dataGridView1.CurrentRow != null)
            {
                // DataBoundItem is the Supplier object taken from listSupplier itself.
                setSupplier((Supplier)dataGridView1.CurrentRow.DataBoundItem);
                this.Close();
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking Enter as handled stops the grid from first moving to the next row, so
                // the highlighted supplier is the one chosen.
                e.Handled = true;
                // Both arguments are null because the double-click handler ignores them.
                dataGridView1_MouseDoubleClick(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes without calling setSupplier, leaving the caller's row unchanged.
                this.Close();
            }
        }
    }
}

/*
 * 选择促销商品：输入促销项目编号查询已设为该项目促销商品的商品（CheckPromotionalItemID），
 * 输入商品编码，经确认（SmallMessage_Form 回调 SetIsConfirm）后设为该项目的促销商品（SetPromotionalItem）。
 */
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClientBusinessBLL;
using FFormStyle;
using System;
using System.Collections.Generic;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.PromotionForm
{
    public partial class ChoosePromotionalItem_Form : fForm
    {
        /// <summary>
        /// Only SetIsConfirm writes this flag while the confirmation dialog is open. BT_Set_Click
        /// reads it after ShowDialog returns.
        /// </summary>
        private bool isconfirm = false;

        public ChoosePromotionalItem_Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public so that SmallMessage_Form, which is given this form when it is created, can pass
        /// the user's answer back.
        /// </summary>
        public void SetIsConfirm(bool isconf)
        {
            this.isconfirm = isconf;
        }

        private void ChoosePromotionalItem_Form_Load(object sender, EventArgs e)
        {
            // Centres the form on the primary screen. For example, a 1080-pixel-high screen and a
            // 470-pixel-high form give Top = 540 - 235 = 305.
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
        }

        //查询促销项目下的商品
        private void BT_Check_Click(object sender, EventArgs e)
        {
            List<PromotionShow> listPromotionShow = new List<PromotionShow>();
            // A null result is handled like an empty one, so the grid still binds and the "no
            // goods" message is shown.
            List<Shop_ComInfo> listShop_ComInfo = new ClientBLLBaseOp().CheckPromotionalItemID(TB_PromotionalItemID.Text.Trim(), GlobalVar.Instance.accountid);
            if (listShop_ComInfo != null)
            {
                foreach (Shop_ComInfo shop_ComInfo in listShop_ComInfo)
                {
                    listPromotionShow.Add(new PromotionShow { ProductID = shop_ComInfo.ComCode, ProductName = shop_ComInfo.ComName });
                }
            }
            dataGridView1.DataSource = listPromotionShow;
            // The grid generates its column names from PromotionShow's property names, so renaming
            // those properties breaks these lookups.
            dataGridView1.Columns["ProductID"].HeaderText = "商品编码";
            dataGridView1.Columns["ProductName"].HeaderText = "商品名称";
            LB_Message.Text = listPromotionShow.Count == 0 ? "该促销项目下没有商品。" : "";
        }

        //设为促销商品
        private void BT_Set_Click(object sender, EventArgs e)
        {
            string promotionalitemid = TB_PromotionalItemID.Text.Trim();
            string productid = TB_ProductID.Text.Trim();
            // Input is trimmed first, so a field containing only spaces counts as missing.
            if (promotionalitemid == "" || productid == "")
            {
                LB_Message.Text = "请输入促销项目编号和商品编码！";
                return;
            }
            // Cleared before each prompt. A dialog closed without calling SetIsConfirm(true), or a
            // true left over from an earlier prompt, then counts as a refusal.
            isconfirm = false;
            SmallMessage_Form snmForm = new SmallMessage_Form(string.Format("确定将商品{0}设为促销商品？", productid), "1", this);
            snmForm.ShowDialog();
            snmForm.Dispose();
            if (!isconfirm)
            {
                return;
            }
            if (new ClientBLLBaseOp().SetPromotionalItem(promotionalitemid, productid, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid))
            {
                LB_Message.Text = "设置成功！";
                // Runs the query again with the promotion item number still in the text box, so
                // the grid shows the product that was just added.
                BT_Check_Click(sender, e);
            }
            else
            {
                LB_Message.Text = "设置失败！";
            }
        }

        private void BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * Lays out the maximized main sales window in four table panels and binds each control's click,
 * key, grid and form events to this class's handlers.
 */
using ClassLibrary;
using ClientBusinessBLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using WindowsFormsUI2.Properties;
using System.Data.SQLite;
using System.Net.Mail;

namespace WindowsFormsUI2.MainForm
{
    /// <summary>
    /// MainForm主界面
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Each grid starts hidden, so its panel's placeholder background image shows instead;
        /// KeyPreview sends keys to the form before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.pictureBox1 = new PictureBox();
            this.LB_LeftMenu1 = new Label();
            this.LB_LeftMenu2 = new Label();
            this.LB_LeftMenu3 = new Label();
            this.LB_LeftMenu4 = new Label();
            this.LB_TakeOrderList = new Label();
            this.label10 = new Label();
            this.LB_LeftMenu5 = new Label();
            this.LB_MoreMenus = new Label();
            this.pictureBox9 = new PictureBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.LB_VersionInfo = new Label();
            this.LB_ShopName = new Label();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.label17 = new Label();
            this.richtextmsg = new RichTextBox();
            this.panel2 = new Panel();
            this.label18 = new Label();
            this.panel3 = new Panel();
            this.LB_NetworkStatus = new Label();
            this.pictureBox10 = new PictureBox();
            this.panel_noOrder = new Panel();
            this.dataGridViewShowTrans = new DataGridView();
            this.panel_noMessage = new Panel();
            this.dataGridView3 = new DataGridView();
            this.CID = new DataGridViewImageColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.pictureBox6 = new PictureBox();
            this.pictureBox7 = new PictureBox();
            this.LB_CashClientName = new Label();
            this.pictureBox8 = new PictureBox();
            this.LB_NowTime = new Label();
            this.LB_UserLoginName = new Label();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.TB_FindCom = new TextBox();
            this.LB_ClearTbFindCom = new Label();
            this.panel_noGoods = new Panel();
            this.listprint = new DataGridView();
            this.Delete = new DataGridViewImageColumn();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.LB_GoodsCount = new Label();
            this.BT_OrderReset = new Button();
            this.BT_HangOrderList = new Button();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.BT_CleanMemberInfo = new Button();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label3 = new Label();
            this.LB_MemberPhone = new Label();
            this.LB_MemberName = new Label();
            this.label2 = new Label();
            this.LB_MemberPoints = new Label();
            this.BT_Collection = new Button();
            this.BT_CombinationPay = new Button();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new DataGridViewImageColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.panel_noOrder.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewShowTrans)).BeginInit();
            this.panel_noMessage.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel_noGoods.SuspendLayout();
            ((ISupportInitialize)(this.listprint)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(110, 130, 249);
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 488F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.LB_LeftMenu1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LB_LeftMenu2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.LB_LeftMenu3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.LB_LeftMenu4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.LB_TakeOrderList, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.LB_LeftMenu5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.LB_MoreMenus, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox9, 0, 9);
            this.tableLayoutPanel1.ForeColor = Color.White;
            this.tableLayoutPanel1.Location = new Point(-2, 2);
            this.tableLayoutPanel1.Margin = new Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 180F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.12658F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.12658F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.12658F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.12658F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.12658F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.12658F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.12658F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 24.05063F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 182F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5.063291F));
            this.tableLayoutPanel1.Size = new Size(187, 1055);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Resources.logo2;
            this.pictureBox1.Location = new Point(3, 3);
            this.pictureBox1.Margin = new Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(184, 176);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // LB_LeftMenu1
            // 
            this.LB_LeftMenu1.Anchor = AnchorStyles.Left;
            this.LB_LeftMenu1.AutoEllipsis = true;
            this.LB_LeftMenu1.BackColor = Color.FromArgb(110, 130, 249);
            this.LB_LeftMenu1.Cursor = Cursors.Hand;
            this.LB_LeftMenu1.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.LB_LeftMenu1.ForeColor = Color.White;
            this.LB_LeftMenu1.Location = new Point(1, 202);
            this.LB_LeftMenu1.Margin = new Padding(0);
            this.LB_LeftMenu1.Name = "LB_LeftMenu1";
            this.LB_LeftMenu1.Size = new Size(170, 27);
            this.LB_LeftMenu1.TabIndex = 1;
            this.LB_LeftMenu1.Text = "[交易查询]";
            this.LB_LeftMenu1.TextAlign = ContentAlignment.TopCenter;
            this.LB_LeftMenu1.Click += new EventHandler(this.LB_LeftMenu1_Click);
            // 
            // LB_LeftMenu2
            // 
            this.LB_LeftMenu2.Anchor = AnchorStyles.Left;
            this.LB_LeftMenu2.Cursor = Cursors.Hand;
            this.LB_LeftMenu2.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.LB_LeftMenu2.ForeColor = Color.White;
            this.LB_LeftMenu2.Location = new Point(1, 271);
            this.LB_LeftMenu2.Margin = new Padding(0);
            this.LB_LeftMenu2.Name = "LB_LeftMenu2";
            this.LB_LeftMenu2.Size = new Size(170, 27);
            this.LB_LeftMenu2.TabIndex = 2;
            this.LB_LeftMenu2.Text = "[卷烟库存]";
            this.LB_LeftMenu2.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_LeftMenu2.Click += new EventHandler(this.LB_LeftMenu2_Click);
            // 
            // LB_LeftMenu3
            // 
            this.LB_LeftMenu3.Anchor = AnchorStyles.Left;
            this.LB_LeftMenu3.Cursor = Cursors.Hand;
            this.LB_LeftMenu3.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.LB_LeftMenu3.ForeColor = Color.White;
            this.LB_LeftMenu3.Location = new Point(1, 340);
            this.LB_LeftMenu3.Margin = new Padding(0);
            this.LB_LeftMenu3.Name = "LB_LeftMenu3";
            this.LB_LeftMenu3.Size = new Size(170, 27);
            this.LB_LeftMenu3.TabIndex = 3;
            this.LB_LeftMenu3.Text = "[卷烟入库]";
            this.LB_LeftMenu3.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_LeftMenu3.Click += new EventHandler(this.LB_LeftMenu3_Click);
            // 
            // LB_LeftMenu4
            // 
            this.LB_LeftMenu4.Anchor = AnchorStyles.Left;
            this.LB_LeftMenu4.Cursor = Cursors.Hand;
            this.LB_LeftMenu4.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.LB_LeftMenu4.ForeColor = Color.White;
            this.LB_LeftMenu4.Location = new Point(1, 409);
            this.LB_LeftMenu4.Margin = new Padding(0);
            this.LB_LeftMenu4.Name = "LB_LeftMenu4";
            this.LB_LeftMenu4.Size = new Size(170, 27);
            this.LB_LeftMenu4.TabIndex = 4;
            this.LB_LeftMenu4.Text = "[卷烟盘点]";
            this.LB_LeftMenu4.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_LeftMenu4.Click += new EventHandler(this.LB_LeftMenu4_Click);
            // 
            // LB_TakeOrderList
            // 
            this.LB_TakeOrderList.Anchor = AnchorStyles.Left;
            this.LB_TakeOrderList.Cursor = Cursors.Hand;
            this.LB_TakeOrderList.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.LB_TakeOrderList.ForeColor = Color.White;
            this.LB_TakeOrderList.Location = new Point(1, 547);
            this.LB_TakeOrderList.Margin = new Padding(0);
            this.LB_TakeOrderList.Name = "LB_TakeOrderList";
            this.LB_TakeOrderList.Size = new Size(150, 27);
            this.LB_TakeOrderList.TabIndex = 6;
            this.LB_TakeOrderList.Text = "[取单]";
            this.LB_TakeOrderList.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_TakeOrderList.Click += new EventHandler(this.LB_TakeOrderList_Click);
            // 
            // label10
            // 
            this.label10.Anchor = AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Cursor = Cursors.Hand;
            this.label10.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(23, 733);
            this.label10.Margin = new Padding(22);
            this.label10.Name = "label10";
            this.label10.Size = new Size(68, 27);
            this.label10.TabIndex = 7;
            this.label10.Text = "[拉伸]";
            // 
            // LB_LeftMenu5
            // 
            this.LB_LeftMenu5.Anchor = AnchorStyles.Left;
            this.LB_LeftMenu5.Cursor = Cursors.Hand;
            this.LB_LeftMenu5.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.LB_LeftMenu5.ForeColor = Color.White;
            this.LB_LeftMenu5.Location = new Point(1, 478);
            this.LB_LeftMenu5.Margin = new Padding(0);
            this.LB_LeftMenu5.Name = "LB_LeftMenu5";
            this.LB_LeftMenu5.Size = new Size(170, 27);
            this.LB_LeftMenu5.TabIndex = 5;
            this.LB_LeftMenu5.Text = "[修改密码]";
            this.LB_LeftMenu5.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_LeftMenu5.Click += new EventHandler(this.LB_LeftMenu5_Click);
            // 
            // LB_MoreMenus
            // 
            this.LB_MoreMenus.Anchor = AnchorStyles.Left;
            this.LB_MoreMenus.Cursor = Cursors.Hand;
            this.LB_MoreMenus.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.LB_MoreMenus.Location = new Point(1, 616);
            this.LB_MoreMenus.Margin = new Padding(0);
            this.LB_MoreMenus.Name = "LB_MoreMenus";
            this.LB_MoreMenus.Size = new Size(150, 27);
            this.LB_MoreMenus.TabIndex = 9;
            this.LB_MoreMenus.Text = "更多功能";
            this.LB_MoreMenus.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_MoreMenus.Click += new EventHandler(this.LB_MoreMenus_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = Color.DarkOrange;
            this.pictureBox9.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBox9.Cursor = Cursors.Hand;
            this.pictureBox9.Dock = DockStyle.Fill;
            this.pictureBox9.Image = Resources.kjjDarkOrange;
            this.pictureBox9.Location = new Point(1, 829);
            this.pictureBox9.Margin = new Padding(0);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new Size(488, 182);
            this.pictureBox9.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox9.TabIndex = 8;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Click += new EventHandler(this.pictureBox9_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            this.tableLayoutPanel2.Controls.Add(this.pictureBox2, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox3, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox4, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox5, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.LB_VersionInfo, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.LB_ShopName, 0, 0);
            this.tableLayoutPanel2.Location = new Point(202, 2);
            this.tableLayoutPanel2.Margin = new Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 117F));
            this.tableLayoutPanel2.Size = new Size(1372, 117);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = Cursors.Hand;
            this.pictureBox2.Dock = DockStyle.Fill;
            this.pictureBox2.Image = Resources.视频;
            this.pictureBox2.Location = new Point(914, 2);
            this.pictureBox2.Margin = new Padding(2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(196, 113);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            this.pictureBox2.MouseEnter += new EventHandler(this.pictureBox2_MouseEnter);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Cursor = Cursors.Hand;
            this.pictureBox3.Dock = DockStyle.Fill;
            this.pictureBox3.Image = Resources.帮助;
            this.pictureBox3.Location = new Point(764, 2);
            this.pictureBox3.Margin = new Padding(2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(146, 113);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new EventHandler(this.pictureBox3_Click);
            this.pictureBox3.MouseEnter += new EventHandler(this.pictureBox3_MouseEnter);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Cursor = Cursors.Hand;
            this.pictureBox4.Dock = DockStyle.Fill;
            this.pictureBox4.Image = Resources.后台管理;
            this.pictureBox4.Location = new Point(504, 2);
            this.pictureBox4.Margin = new Padding(2);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(256, 113);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new EventHandler(this.pictureBox4_Click);
            this.pictureBox4.MouseEnter += new EventHandler(this.pictureBox4_MouseEnter);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Cursor = Cursors.Hand;
            this.pictureBox5.Dock = DockStyle.Fill;
            this.pictureBox5.Image = Resources.形状1;
            this.pictureBox5.Location = new Point(354, 2);
            this.pictureBox5.Margin = new Padding(2);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(146, 113);
            this.pictureBox5.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 4;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new EventHandler(this.pictureBox5_Click);
            // 
            // LB_VersionInfo
            // 
            this.LB_VersionInfo.AutoSize = true;
            this.LB_VersionInfo.Cursor = Cursors.Hand;
            this.LB_VersionInfo.Font = new Font("微软雅黑", 14F);
            this.LB_VersionInfo.ForeColor = Color.FromArgb(119, 137, 249);
            this.LB_VersionInfo.Location = new Point(1112, 0);
            this.LB_VersionInfo.Margin = new Padding(0);
            this.LB_VersionInfo.Name = "LB_VersionInfo";
            this.LB_VersionInfo.Padding = new Padding(2);
            this.LB_VersionInfo.Size = new Size(86, 35);
            this.LB_VersionInfo.TabIndex = 0;
            this.LB_VersionInfo.Text = "label1";
            this.LB_VersionInfo.Click += new EventHandler(this.LB_VersionInfo_Click);
            this.LB_VersionInfo.MouseEnter += new EventHandler(this.LB_VersionInfo_MouseEnter);
            // 
            // LB_ShopName
            // 
            this.LB_ShopName.AutoSize = true;
            this.LB_ShopName.BackColor = Color.Transparent;
            this.LB_ShopName.Font = new Font("微软雅黑", 17F, FontStyle.Bold);
            this.LB_ShopName.ForeColor = Color.FromArgb(146, 161, 251);
            this.LB_ShopName.Location = new Point(10, 0);
            this.LB_ShopName.Margin = new Padding(10, 0, 2, 0);
            this.LB_ShopName.Name = "LB_ShopName";
            this.LB_ShopName.Size = new Size(106, 39);
            this.LB_ShopName.TabIndex = 5;
            this.LB_ShopName.Text = "label2";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = Color.FromArgb(243, 248, 254);
            this.tableLayoutPanel4.BackgroundImageLayout = ImageLayout.None;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.richtextmsg, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.panel_noOrder, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel_noMessage, 0, 4);
            this.tableLayoutPanel4.Location = new Point(988, 127);
            this.tableLayoutPanel4.Margin = new Padding(2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 7;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 41.25386F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 51.56732F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 97F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 7.178825F));
            this.tableLayoutPanel4.Size = new Size(583, 927);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(135, 150, 251);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(2, 2);
            this.panel1.Margin = new Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(579, 76);
            this.panel1.TabIndex = 4;
            // 
            // label17
            // 
            this.label17.Anchor = AnchorStyles.None;
            this.label17.AutoSize = true;
            this.label17.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = Color.White;
            this.label17.Location = new Point(281, 30);
            this.label17.Margin = new Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(92, 27);
            this.label17.TabIndex = 0;
            this.label17.Text = "最新订单";
            // 
            // richtextmsg
            // 
            this.richtextmsg.BackColor = Color.DarkOrange;
            this.richtextmsg.BorderStyle = BorderStyle.None;
            this.richtextmsg.Dock = DockStyle.Fill;
            this.richtextmsg.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.richtextmsg.ForeColor = Color.White;
            this.richtextmsg.Location = new Point(2, 789);
            this.richtextmsg.Margin = new Padding(2);
            this.richtextmsg.Name = "richtextmsg";
            this.richtextmsg.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.richtextmsg.Size = new Size(579, 93);
            this.richtextmsg.TabIndex = 3;
            this.richtextmsg.Text = "信息提示：";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(135, 150, 251);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(2, 405);
            this.panel2.Margin = new Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(579, 76);
            this.panel2.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.Anchor = AnchorStyles.None;
            this.label18.AutoSize = true;
            this.label18.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = Color.White;
            this.label18.Location = new Point(281, 30);
            this.label18.Margin = new Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(92, 27);
            this.label18.TabIndex = 0;
            this.label18.Text = "通知提醒";
            // 
            // panel3
            // 
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3.BackColor = Color.FromArgb(255, 243, 231);
            this.panel3.Controls.Add(this.LB_NetworkStatus);
            this.panel3.Controls.Add(this.pictureBox10);
            this.panel3.Location = new Point(2, 325);
            this.panel3.Margin = new Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(579, 76);
            this.panel3.TabIndex = 7;
            // 
            // LB_NetworkStatus
            // 
            this.LB_NetworkStatus.Anchor = AnchorStyles.Left;
            this.LB_NetworkStatus.AutoSize = true;
            this.LB_NetworkStatus.Cursor = Cursors.Hand;
            this.LB_NetworkStatus.Font = new Font("微软雅黑", 9.5F);
            this.LB_NetworkStatus.ForeColor = Color.Blue;
            this.LB_NetworkStatus.Location = new Point(37, 35);
            this.LB_NetworkStatus.Margin = new Padding(2, 0, 2, 0);
            this.LB_NetworkStatus.Name = "LB_NetworkStatus";
            this.LB_NetworkStatus.Size = new Size(74, 21);
            this.LB_NetworkStatus.TabIndex = 1;
            this.LB_NetworkStatus.Text = "网络正常";
            this.LB_NetworkStatus.Click += new EventHandler(this.LB_NetworkStatus_Click);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Anchor = AnchorStyles.Left;
            this.pictureBox10.Image = Resources.ts;
            this.pictureBox10.Location = new Point(2, 35);
            this.pictureBox10.Margin = new Padding(2);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new Size(30, 25);
            this.pictureBox10.TabIndex = 0;
            this.pictureBox10.TabStop = false;
            // 
            // panel_noOrder
            // 
            this.panel_noOrder.BackgroundImage = Resources.noOrder;
            this.panel_noOrder.BackgroundImageLayout = ImageLayout.Center;
            this.panel_noOrder.Controls.Add(this.dataGridViewShowTrans);
            this.panel_noOrder.Dock = DockStyle.Fill;
            this.panel_noOrder.Location = new Point(3, 83);
            this.panel_noOrder.Name = "panel_noOrder";
            this.panel_noOrder.Size = new Size(577, 237);
            this.panel_noOrder.TabIndex = 8;
            // 
            // dataGridViewShowTrans
            // 
            this.dataGridViewShowTrans.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.dataGridViewShowTrans.BorderStyle = BorderStyle.None;
            this.dataGridViewShowTrans.CausesValidation = false;
            this.dataGridViewShowTrans.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewShowTrans.Dock = DockStyle.Top;
            this.dataGridViewShowTrans.Location = new Point(0, 0);
            this.dataGridViewShowTrans.Margin = new Padding(2);
            this.dataGridViewShowTrans.Name = "dataGridViewShowTrans";
            this.dataGridViewShowTrans.RowHeadersWidth = 38;
            this.dataGridViewShowTrans.RowTemplate.Height = 36;
            this.dataGridViewShowTrans.Size = new Size(577, 238);
            this.dataGridViewShowTrans.TabIndex = 0;
            this.dataGridViewShowTrans.Visible = false;
            this.dataGridViewShowTrans.CellClick += new DataGridViewCellEventHandler(this.dataGridViewShowTrans_CellClick);
            this.dataGridViewShowTrans.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridViewShowTrans_DataBindingComplete);
            this.dataGridViewShowTrans.SizeChanged += new EventHandler(this.dataGridViewShowTrans_SizeChanged);
            // 
            // panel_noMessage
            // 
            this.panel_noMessage.BackgroundImage = Resources.noMessage;
            this.panel_noMessage.BackgroundImageLayout = ImageLayout.Center;
            this.panel_noMessage.Controls.Add(this.dataGridView3);
            this.panel_noMessage.Dock = DockStyle.Fill;
            this.panel_noMessage.Location = new Point(3, 486);
            this.panel_noMessage.Name = "panel_noMessage";
            this.panel_noMessage.Size = new Size(577, 298);
            this.panel_noMessage.TabIndex = 9;
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToResizeColumns = false;
            this.dataGridView3.AllowUserToResizeRows = false;
            this.dataGridView3.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.dataGridView3.BorderStyle = BorderStyle.None;
            this.dataGridView3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView3.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dataGridView3.ColumnHeadersHeight = 36;
            this.dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView3.ColumnHeadersVisible = false;
            this.dataGridView3.Columns.AddRange(new DataGridViewColumn[] {
            this.CID});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 10F, FontStyle.Underline);
            dataGridViewCellStyle1.ForeColor = Color.Blue;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = Color.Orange;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridView3.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView3.Dock = DockStyle.Top;
            this.dataGridView3.GridColor = Color.White;
            this.dataGridView3.Location = new Point(0, 0);
            this.dataGridView3.Margin = new Padding(0);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.ReadOnly = true;
            this.dataGridView3.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dataGridView3.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView3.RowTemplate.Height = 36;
            this.dataGridView3.ScrollBars = ScrollBars.None;
            this.dataGridView3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView3.Size = new Size(577, 296);
            this.dataGridView3.TabIndex = 6;
            this.dataGridView3.Visible = false;
            this.dataGridView3.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridView3_DataBindingComplete);
            this.dataGridView3.SizeChanged += new EventHandler(this.dataGridView3_SizeChanged);
            // 
            // CID
            // 
            this.CID.HeaderText = "";
            this.CID.Image = Resources.tz;
            this.CID.Name = "CID";
            this.CID.ReadOnly = true;
            this.CID.Resizable = DataGridViewTriState.True;
            this.CID.SortMode = DataGridViewColumnSortMode.Automatic;
            this.CID.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = Color.FromArgb(243, 248, 254);
            this.tableLayoutPanel3.BackgroundImageLayout = ImageLayout.None;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel_noGoods, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel8, 0, 5);
            this.tableLayoutPanel3.Location = new Point(202, 127);
            this.tableLayoutPanel3.Margin = new Padding(2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 7;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 62F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 82F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 77.4323F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 15.42768F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 181F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 7.14001F));
            this.tableLayoutPanel3.Size = new Size(780, 932);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel5.BackColor = Color.FromArgb(242, 242, 242);
            this.tableLayoutPanel5.ColumnCount = 8;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel5.Controls.Add(this.pictureBox6, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.pictureBox7, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.LB_CashClientName, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.pictureBox8, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.LB_NowTime, 6, 0);
            this.tableLayoutPanel5.Controls.Add(this.LB_UserLoginName, 2, 0);
            this.tableLayoutPanel5.Location = new Point(2, 2);
            this.tableLayoutPanel5.Margin = new Padding(2);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel5.Size = new Size(776, 55);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox6.Image = Resources.czy;
            this.pictureBox6.Location = new Point(6, 7);
            this.pictureBox6.Margin = new Padding(2, 7, 2, 2);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(30, 30);
            this.pictureBox6.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox6.TabIndex = 0;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox7.Image = Resources.syt;
            this.pictureBox7.Location = new Point(237, 7);
            this.pictureBox7.Margin = new Padding(2, 7, 2, 2);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(30, 30);
            this.pictureBox7.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox7.TabIndex = 2;
            this.pictureBox7.TabStop = false;
            // 
            // LB_CashClientName
            // 
            this.LB_CashClientName.AutoSize = true;
            this.LB_CashClientName.Font = new Font("微软雅黑", 10F);
            this.LB_CashClientName.ForeColor = Color.FromArgb(58, 58, 58);
            this.LB_CashClientName.Location = new Point(269, 10);
            this.LB_CashClientName.Margin = new Padding(0, 10, 0, 7);
            this.LB_CashClientName.Name = "LB_CashClientName";
            this.LB_CashClientName.Size = new Size(70, 23);
            this.LB_CashClientName.TabIndex = 3;
            this.LB_CashClientName.Text = "label12";
            // 
            // pictureBox8
            // 
            this.pictureBox8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox8.Image = Resources.time;
            this.pictureBox8.Location = new Point(468, 7);
            this.pictureBox8.Margin = new Padding(2, 7, 2, 2);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new Size(30, 30);
            this.pictureBox8.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox8.TabIndex = 4;
            this.pictureBox8.TabStop = false;
            // 
            // LB_NowTime
            // 
            this.LB_NowTime.AutoSize = true;
            this.LB_NowTime.Font = new Font("微软雅黑", 10F);
            this.LB_NowTime.ForeColor = Color.FromArgb(58, 58, 58);
            this.LB_NowTime.Location = new Point(500, 10);
            this.LB_NowTime.Margin = new Padding(0, 10, 0, 7);
            this.LB_NowTime.Name = "LB_NowTime";
            this.LB_NowTime.Size = new Size(70, 23);
            this.LB_NowTime.TabIndex = 5;
            this.LB_NowTime.Text = "label13";
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Font = new Font("微软雅黑", 10F);
            this.LB_UserLoginName.ForeColor = Color.FromArgb(58, 58, 58);
            this.LB_UserLoginName.Location = new Point(38, 10);
            this.LB_UserLoginName.Margin = new Padding(0, 10, 0, 7);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new Size(60, 23);
            this.LB_UserLoginName.TabIndex = 1;
            this.LB_UserLoginName.Text = "label3";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.BackColor = Color.White;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 112F));
            this.tableLayoutPanel6.Controls.Add(this.TB_FindCom, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.LB_ClearTbFindCom, 1, 0);
            this.tableLayoutPanel6.Location = new Point(2, 64);
            this.tableLayoutPanel6.Margin = new Padding(2);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new Size(772, 77);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // TB_FindCom
            // 
            this.TB_FindCom.BackColor = Color.White;
            this.TB_FindCom.BorderStyle = BorderStyle.None;
            this.TB_FindCom.Dock = DockStyle.Fill;
            this.TB_FindCom.Font = new Font("微软雅黑", 10F);
            this.TB_FindCom.ForeColor = Color.FromArgb(51, 51, 51);
            this.TB_FindCom.Location = new Point(0, 25);
            this.TB_FindCom.Margin = new Padding(0, 25, 2, 25);
            this.TB_FindCom.Name = "TB_FindCom";
            this.TB_FindCom.Size = new Size(658, 22);
            this.TB_FindCom.TabIndex = 0;
            this.TB_FindCom.Text = "请输入条形码(商品编码)/短码/商品名称/拼音码";
            this.TB_FindCom.KeyDown += new KeyEventHandler(this.TB_FindCom_KeyDown);
            // 
            // LB_ClearTbFindCom
            // 
            this.LB_ClearTbFindCom.Anchor = AnchorStyles.None;
            this.LB_ClearTbFindCom.AutoSize = true;
            this.LB_ClearTbFindCom.BackColor = Color.Transparent;
            this.LB_ClearTbFindCom.Cursor = Cursors.Hand;
            this.LB_ClearTbFindCom.Font = new Font("微软雅黑", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LB_ClearTbFindCom.ForeColor = Color.FromArgb(64, 64, 64);
            this.LB_ClearTbFindCom.ImageAlign = ContentAlignment.MiddleRight;
            this.LB_ClearTbFindCom.Location = new Point(694, 27);
            this.LB_ClearTbFindCom.Margin = new Padding(2, 0, 2, 0);
            this.LB_ClearTbFindCom.Name = "LB_ClearTbFindCom";
            this.LB_ClearTbFindCom.Size = new Size(44, 23);
            this.LB_ClearTbFindCom.TabIndex = 1;
            this.LB_ClearTbFindCom.Text = "清除";
            this.LB_ClearTbFindCom.Click += new EventHandler(this.label14_Click);
            // 
            // panel_noGoods
            // 
            this.panel_noGoods.BackgroundImage = Resources.无商品;
            this.panel_noGoods.BackgroundImageLayout = ImageLayout.Center;
            this.panel_noGoods.Controls.Add(this.listprint);
            this.panel_noGoods.Dock = DockStyle.Fill;
            this.panel_noGoods.Location = new Point(3, 147);
            this.panel_noGoods.Name = "panel_noGoods";
            this.panel_noGoods.Size = new Size(774, 464);
            this.panel_noGoods.TabIndex = 5;
            // 
            // listprint
            // 
            this.listprint.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.listprint.BorderStyle = BorderStyle.None;
            this.listprint.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.listprint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.listprint.Columns.AddRange(new DataGridViewColumn[] {
            this.Delete});
            this.listprint.Dock = DockStyle.Top;
            this.listprint.Location = new Point(0, 0);
            this.listprint.Margin = new Padding(2);
            this.listprint.Name = "listprint";
            this.listprint.RowTemplate.Height = 50;
            this.listprint.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.listprint.Size = new Size(774, 454);
            this.listprint.TabIndex = 2;
            this.listprint.Visible = false;
            this.listprint.CellClick += new DataGridViewCellEventHandler(this.listprint_CellClick);
            this.listprint.CellValueChanged += new DataGridViewCellEventHandler(this.listprint_CellValueChanged);
            this.listprint.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.listprint_DataBindingComplete);
            this.listprint.DataError += new DataGridViewDataErrorEventHandler(this.listprint_DataError);
            this.listprint.SizeChanged += new EventHandler(this.listprint_SizeChanged);
            // 
            // Delete
            // 
            this.Delete.HeaderText = "删除";
            this.Delete.Image = Resources.sc;
            this.Delete.Name = "Delete";
            this.Delete.Resizable = DataGridViewTriState.True;
            this.Delete.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Delete.Visible = false;
            this.Delete.Width = 33;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 4;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 212F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 292F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel7.Controls.Add(this.LB_GoodsCount, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.BT_OrderReset, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.BT_HangOrderList, 2, 0);
            this.tableLayoutPanel7.Dock = DockStyle.Fill;
            this.tableLayoutPanel7.Location = new Point(2, 616);
            this.tableLayoutPanel7.Margin = new Padding(2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new Size(776, 89);
            this.tableLayoutPanel7.TabIndex = 3;
            // 
            // LB_GoodsCount
            // 
            this.LB_GoodsCount.Anchor = AnchorStyles.Left;
            this.LB_GoodsCount.AutoSize = true;
            this.LB_GoodsCount.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LB_GoodsCount.Location = new Point(2, 31);
            this.LB_GoodsCount.Margin = new Padding(2, 0, 2, 0);
            this.LB_GoodsCount.Name = "LB_GoodsCount";
            this.LB_GoodsCount.Size = new Size(81, 27);
            this.LB_GoodsCount.TabIndex = 0;
            this.LB_GoodsCount.Text = "label15";
            // 
            // BT_OrderReset
            // 
            this.BT_OrderReset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BT_OrderReset.BackColor = Color.Transparent;
            this.BT_OrderReset.BackgroundImage = Resources.取消整单_Alt_S_;
            this.BT_OrderReset.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_OrderReset.Cursor = Cursors.Hand;
            this.BT_OrderReset.FlatAppearance.BorderSize = 0;
            this.BT_OrderReset.FlatStyle = FlatStyle.Flat;
            this.BT_OrderReset.Font = new Font("微软雅黑", 16.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BT_OrderReset.ForeColor = Color.White;
            this.BT_OrderReset.Location = new Point(529, 2);
            this.BT_OrderReset.Margin = new Padding(2);
            this.BT_OrderReset.Name = "BT_OrderReset";
            this.BT_OrderReset.Size = new Size(245, 72);
            this.BT_OrderReset.TabIndex = 3;
            this.BT_OrderReset.UseVisualStyleBackColor = false;
            this.BT_OrderReset.Click += new EventHandler(this.BT_OrderReset_Click);
            // 
            // BT_HangOrderList
            // 
            this.BT_HangOrderList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BT_HangOrderList.BackColor = Color.Transparent;
            this.BT_HangOrderList.BackgroundImage = Resources.挂单_F11_;
            this.BT_HangOrderList.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_HangOrderList.Cursor = Cursors.Hand;
            this.BT_HangOrderList.FlatAppearance.BorderSize = 0;
            this.BT_HangOrderList.FlatStyle = FlatStyle.Flat;
            this.BT_HangOrderList.Font = new Font("微软雅黑", 16.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BT_HangOrderList.ForeColor = Color.White;
            this.BT_HangOrderList.Location = new Point(295, 2);
            this.BT_HangOrderList.Margin = new Padding(2);
            this.BT_HangOrderList.Name = "BT_HangOrderList";
            this.BT_HangOrderList.Size = new Size(187, 72);
            this.BT_HangOrderList.TabIndex = 4;
            this.BT_HangOrderList.UseVisualStyleBackColor = false;
            this.BT_HangOrderList.Click += new EventHandler(this.BT_HangOrderList_Click);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 5;
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 482F));
            this.tableLayoutPanel8.Controls.Add(this.BT_CleanMemberInfo, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.BT_Collection, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.BT_CombinationPay, 3, 0);
            this.tableLayoutPanel8.Dock = DockStyle.Fill;
            this.tableLayoutPanel8.Location = new Point(3, 710);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new Size(774, 175);
            this.tableLayoutPanel8.TabIndex = 6;
            // 
            // BT_CleanMemberInfo
            // 
            this.BT_CleanMemberInfo.BackColor = Color.Silver;
            this.BT_CleanMemberInfo.BackgroundImageLayout = ImageLayout.Center;
            this.BT_CleanMemberInfo.Cursor = Cursors.Hand;
            this.BT_CleanMemberInfo.Dock = DockStyle.Fill;
            this.BT_CleanMemberInfo.FlatAppearance.BorderSize = 0;
            this.BT_CleanMemberInfo.FlatStyle = FlatStyle.Flat;
            this.BT_CleanMemberInfo.Font = new Font("微软雅黑", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.BT_CleanMemberInfo.ForeColor = Color.White;
            this.BT_CleanMemberInfo.Location = new Point(282, 2);
            this.BT_CleanMemberInfo.Margin = new Padding(2);
            this.BT_CleanMemberInfo.Name = "BT_CleanMemberInfo";
            this.BT_CleanMemberInfo.Size = new Size(46, 171);
            this.BT_CleanMemberInfo.TabIndex = 7;
            this.BT_CleanMemberInfo.Text = "清  除";
            this.BT_CleanMemberInfo.UseVisualStyleBackColor = false;
            this.BT_CleanMemberInfo.Click += new EventHandler(this.BT_CleanMemberInfo_Click);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.BackColor = Color.FromArgb(242, 242, 242);
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62F));
            this.tableLayoutPanel9.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.LB_MemberPhone, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.LB_MemberName, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.LB_MemberPoints, 1, 2);
            this.tableLayoutPanel9.Dock = DockStyle.Fill;
            this.tableLayoutPanel9.Location = new Point(3, 3);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 3;
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 34F));
            this.tableLayoutPanel9.Size = new Size(274, 169);
            this.tableLayoutPanel9.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Cursor = Cursors.Default;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.ImageAlign = ContentAlignment.MiddleRight;
            this.label1.Location = new Point(16, 126);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 27);
            this.label1.TabIndex = 7;
            this.label1.Text = "积分：";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Cursor = Cursors.Default;
            this.label3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.ImageAlign = ContentAlignment.MiddleRight;
            this.label3.Location = new Point(16, 14);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(72, 27);
            this.label3.TabIndex = 5;
            this.label3.Text = "会员：";
            // 
            // LB_MemberPhone
            // 
            this.LB_MemberPhone.Anchor = AnchorStyles.None;
            this.LB_MemberPhone.AutoSize = true;
            this.LB_MemberPhone.BackColor = Color.Transparent;
            this.LB_MemberPhone.Cursor = Cursors.Hand;
            this.LB_MemberPhone.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LB_MemberPhone.ForeColor = Color.Blue;
            this.LB_MemberPhone.ImageAlign = ContentAlignment.MiddleRight;
            this.LB_MemberPhone.Location = new Point(110, 14);
            this.LB_MemberPhone.Margin = new Padding(2, 0, 2, 0);
            this.LB_MemberPhone.Name = "LB_MemberPhone";
            this.LB_MemberPhone.Size = new Size(158, 27);
            this.LB_MemberPhone.TabIndex = 2;
            this.LB_MemberPhone.Text = "[点击/F6选会员]";
            this.LB_MemberPhone.Click += new EventHandler(this.LB_MemberPhone_Click);
            // 
            // LB_MemberName
            // 
            this.LB_MemberName.Anchor = AnchorStyles.None;
            this.LB_MemberName.AutoSize = true;
            this.LB_MemberName.BackColor = Color.Transparent;
            this.LB_MemberName.Cursor = Cursors.Default;
            this.LB_MemberName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LB_MemberName.ForeColor = Color.Blue;
            this.LB_MemberName.ImageAlign = ContentAlignment.MiddleRight;
            this.LB_MemberName.Location = new Point(173, 69);
            this.LB_MemberName.Margin = new Padding(2, 0, 2, 0);
            this.LB_MemberName.Name = "LB_MemberName";
            this.LB_MemberName.Size = new Size(32, 27);
            this.LB_MemberName.TabIndex = 3;
            this.LB_MemberName.Text = "无";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Cursor = Cursors.Default;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = SystemColors.ControlText;
            this.label2.ImageAlign = ContentAlignment.MiddleRight;
            this.label2.Location = new Point(16, 69);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(72, 27);
            this.label2.TabIndex = 4;
            this.label2.Text = "姓名：";
            // 
            // LB_MemberPoints
            // 
            this.LB_MemberPoints.Anchor = AnchorStyles.None;
            this.LB_MemberPoints.AutoSize = true;
            this.LB_MemberPoints.BackColor = Color.Transparent;
            this.LB_MemberPoints.Cursor = Cursors.Default;
            this.LB_MemberPoints.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LB_MemberPoints.ForeColor = Color.DarkOrange;
            this.LB_MemberPoints.ImageAlign = ContentAlignment.MiddleRight;
            this.LB_MemberPoints.Location = new Point(173, 126);
            this.LB_MemberPoints.Margin = new Padding(2, 0, 2, 0);
            this.LB_MemberPoints.Name = "LB_MemberPoints";
            this.LB_MemberPoints.Size = new Size(32, 27);
            this.LB_MemberPoints.TabIndex = 6;
            this.LB_MemberPoints.Text = "无";
            // 
            // BT_Collection
            // 
            this.BT_Collection.BackColor = Color.FromArgb(248, 125, 118);
            this.BT_Collection.BackgroundImage = Resources._enter回车键_;
            this.BT_Collection.BackgroundImageLayout = ImageLayout.Center;
            this.BT_Collection.Cursor = Cursors.Hand;
            this.BT_Collection.Dock = DockStyle.Fill;
            this.BT_Collection.FlatAppearance.BorderSize = 0;
            this.BT_Collection.FlatStyle = FlatStyle.Flat;
            this.BT_Collection.Font = new Font("微软雅黑", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.BT_Collection.ForeColor = Color.White;
            this.BT_Collection.Location = new Point(294, 2);
            this.BT_Collection.Margin = new Padding(2);
            this.BT_Collection.Name = "BT_Collection";
            this.BT_Collection.Size = new Size(478, 171);
            this.BT_Collection.TabIndex = 4;
            this.BT_Collection.Text = "     0.00";
            this.BT_Collection.UseVisualStyleBackColor = false;
            this.BT_Collection.Click += new EventHandler(this.BT_Collection_Click);
            // 
            // BT_CombinationPay
            // 
            this.BT_CombinationPay.BackColor = Color.FromArgb(203, 99, 110);
            this.BT_CombinationPay.BackgroundImageLayout = ImageLayout.Center;
            this.BT_CombinationPay.Cursor = Cursors.Hand;
            this.BT_CombinationPay.FlatAppearance.BorderSize = 0;
            this.BT_CombinationPay.FlatStyle = FlatStyle.Flat;
            this.BT_CombinationPay.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.BT_CombinationPay.ForeColor = Color.White;
            this.BT_CombinationPay.Location = new Point(244, 2);
            this.BT_CombinationPay.Margin = new Padding(2);
            this.BT_CombinationPay.Name = "BT_CombinationPay";
            this.BT_CombinationPay.Size = new Size(46, 171);
            this.BT_CombinationPay.TabIndex = 8;
            this.BT_CombinationPay.Text = "组合支付";
            this.BT_CombinationPay.TextAlign = ContentAlignment.MiddleRight;
            this.BT_CombinationPay.UseVisualStyleBackColor = false;
            this.BT_CombinationPay.Click += new EventHandler(this.BT_CombinationPay_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "删除";
            this.dataGridViewImageColumn1.Image = Resources.sc;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Visible = false;
            this.dataGridViewImageColumn1.Width = 33;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Image = Resources.tz;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1587, 1053);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(2);
            this.Name = "MainForm";
            this.RightToLeftLayout = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "“云香印象”零售终端";
            this.WindowState = FormWindowState.Maximized;
            this.Activated += new EventHandler(this.MainForm_Activated);
            this.Deactivate += new EventHandler(this.MainForm_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new EventHandler(this.MainForm_Load);
            this.Shown += new EventHandler(this.MainForm_Shown);
            this.ResizeEnd += new EventHandler(this.MainForm_ResizeEnd);
            this.SizeChanged += new EventHandler(this.MainForm_SizeChanged);
            this.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            this.Resize += new EventHandler(this.MainForm_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox9)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.pictureBox5)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)(this.pictureBox10)).EndInit();
            this.panel_noOrder.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewShowTrans)).EndInit();
            this.panel_noMessage.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView3)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((ISupportInitialize)(this.pictureBox6)).EndInit();
            ((ISupportInitialize)(this.pictureBox7)).EndInit();
            ((ISupportInitialize)(this.pictureBox8)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.panel_noGoods.ResumeLayout(false);
            ((ISupportInitialize)(this.listprint)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

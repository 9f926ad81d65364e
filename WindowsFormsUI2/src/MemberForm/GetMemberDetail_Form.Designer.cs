namespace WindowsFormsUI2.MemberForm
{
    partial class GetMemberDetail_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.LB_UserName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LB_NickName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LB_Phone = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LB_Gender = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LB_Birthday = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LB_City = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.LB_Signature = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.LB_CreateTime = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.LB_Points = new System.Windows.Forms.Label();
            this.BT_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(30, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 30);
            this.label1.Text = "用户名：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_UserName
            // 
            this.LB_UserName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_UserName.Location = new System.Drawing.Point(160, 60);
            this.LB_UserName.Name = "LB_UserName";
            this.LB_UserName.Size = new System.Drawing.Size(320, 30);
            this.LB_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(30, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 30);
            this.label2.Text = "昵称：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_NickName
            // 
            this.LB_NickName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_NickName.Location = new System.Drawing.Point(160, 100);
            this.LB_NickName.Name = "LB_NickName";
            this.LB_NickName.Size = new System.Drawing.Size(320, 30);
            this.LB_NickName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(30, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 30);
            this.label3.Text = "手机号：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_Phone
            // 
            this.LB_Phone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_Phone.Location = new System.Drawing.Point(160, 140);
            this.LB_Phone.Name = "LB_Phone";
            this.LB_Phone.Size = new System.Drawing.Size(320, 30);
            this.LB_Phone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(30, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 30);
            this.label4.Text = "性别：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_Gender
            // 
            this.LB_Gender.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_Gender.Location = new System.Drawing.Point(160, 180);
            this.LB_Gender.Name = "LB_Gender";
            this.LB_Gender.Size = new System.Drawing.Size(320, 30);
            this.LB_Gender.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(30, 220);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 30);
            this.label5.Text = "生日：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_Birthday
            // 
            this.LB_Birthday.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_Birthday.Location = new System.Drawing.Point(160, 220);
            this.LB_Birthday.Name = "LB_Birthday";
            this.LB_Birthday.Size = new System.Drawing.Size(320, 30);
            this.LB_Birthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(30, 260);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 30);
            this.label6.Text = "城市：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_City
            // 
            this.LB_City.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_City.Location = new System.Drawing.Point(160, 260);
            this.LB_City.Name = "LB_City";
            this.LB_City.Size = new System.Drawing.Size(320, 30);
            this.LB_City.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(30, 300);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 30);
            this.label7.Text = "个性签名：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_Signature
            // 
            this.LB_Signature.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_Signature.Location = new System.Drawing.Point(160, 300);
            this.LB_Signature.Name = "LB_Signature";
            this.LB_Signature.Size = new System.Drawing.Size(320, 30);
            this.LB_Signature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(30, 340);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 30);
            this.label8.Text = "注册时间：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_CreateTime
            // 
            this.LB_CreateTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_CreateTime.Location = new System.Drawing.Point(160, 340);
            this.LB_CreateTime.Name = "LB_CreateTime";
            this.LB_CreateTime.Size = new System.Drawing.Size(320, 30);
            this.LB_CreateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(30, 380);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 30);
            this.label9.Text = "本店积分：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_Points
            // 
            this.LB_Points.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_Points.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.LB_Points.Location = new System.Drawing.Point(160, 380);
            this.LB_Points.Name = "LB_Points";
            this.LB_Points.Size = new System.Drawing.Size(320, 30);
            this.LB_Points.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BT_Close
            // 
            this.BT_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_Close.FlatAppearance.BorderSize = 0;
            this.BT_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Close.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Close.ForeColor = System.Drawing.Color.White;
            this.BT_Close.Location = new System.Drawing.Point(197, 430);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(126, 45);
            this.BT_Close.Text = "关闭";
            this.BT_Close.UseVisualStyleBackColor = false;
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // GetMemberDetail_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(520, 500);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_UserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LB_NickName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LB_Phone);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LB_Gender);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.LB_Birthday);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.LB_City);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.LB_Signature);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.LB_CreateTime);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.LB_Points);
            this.Controls.Add(this.BT_Close);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetMemberDetail_Form";
            this.Text = "会员详情";
            this.Title = "会员详情";
            this.Load += new System.EventHandler(this.GetMemberDetail_Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GetMemberDetail_Form_KeyDown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LB_UserName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LB_NickName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LB_Phone;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LB_Gender;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LB_Birthday;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LB_City;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LB_Signature;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label LB_CreateTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label LB_Points;
        private System.Windows.Forms.Button BT_Close;
    }
}

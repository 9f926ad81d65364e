/*
 * Registers a new shop member from a modal Windows Forms dialog, from data entry through to one
 * call into the business layer. Pressing the add button or Enter in a text field runs InputCheck
 * first, then checks for a network connection, and only then copies the trimmed field values into
 * a Member and passes it to MemberManager.AddMember. Every failure shows a modal message and
 * leaves the dialog open with its entries intact; only a successful save closes it. The controls
 * are built in InitializeComponent, and their fields are the only state the handlers share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;
using WindowsFormsUI2.MessageForm;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;

namespace WindowsFormsUI2.MemberForm
{
    public class AddMember_Form :FFormStyle.fForm
    {
        /// <summary>
        /// Checks the text fields in a fixed order (name, phone, nickname, signature, city) and
        /// stops at the first failure. On failure it shows a modal message, disposes it after it
        /// closes, moves focus to the faulty box and returns false, so the user fixes one field at
        /// a time. Gender and birthday are not checked here, because a radio button and a date
        /// picker always hold a value.
        /// </summary>
        private bool InputCheck ()
        {
            // The name is required: an empty or blank name is passed to StringCheckChar as an
            // empty string, so whether it passes rests entirely on that helper.
            if (PublicStringHelper.StringCheckChar(this.TB_MemberName.Text.Trim(), "5") == false)
            {
                SmallMessage_Form SSM = new SmallMessage_Form("会员名称有无法识别的字符，请重新输入！");
                SSM.ShowDialog();
                SSM.Dispose();

                this.TB_MemberName.Focus();
                return false;
            }

            // The phone must pass the character check with rule "1" and be exactly 11 characters
            // after trimming. For example, " 12345678901 " trims to 11 characters and passes the
            // length test, while a 10-character entry fails. The box's MaxLength of 32 does not
            // enforce this, so this check is the only place the length is held.
            if (PublicStringHelper.StringCheckChar(this.TB_MemberPhone.Text.Trim(), "1") == false||this.TB_MemberPhone.Text.Trim().Length!=11)
            {
                SmallMessage_Form SSM = new SmallMessage_Form("手机号不正确，请重新输入！");
                SSM.ShowDialog();
                SSM.Dispose();

                this.TB_MemberPhone.Focus();
                return false;
            }
            // Nickname, signature and city are optional: a blank value skips the character check
            // completely, and only non-blank text must pass rule "5".
            if(TB_MemberNickName.Text.Trim()!=""&&PublicStringHelper.StringCheckChar(this.TB_MemberNickName.Text.Trim(), "5") == false)
            {
                SmallMessage_Form SSM = new SmallMessage_Form("会员昵称有无法识别的字符，请重新输入！");
                SSM.ShowDialog();
                SSM.Dispose();

                this.TB_MemberNickName.Focus();
                return false;
            }
            if (TB_PersonalizedSignature.Text.Trim() != "" && PublicStringHelper.StringCheckChar(this.TB_PersonalizedSignature.Text.Trim(), "5") == false)
            {
                SmallMessage_Form SSM = new SmallMessage_Form("个性签名有无法识别的字符，请重新输入！");
                SSM.ShowDialog();
                SSM.Dispose();

                this.TB_PersonalizedSignature.Focus();
                return false;
            }

            if (TB_MemberCity.Text.Trim() != "" && PublicStringHelper.StringCheckChar(this.TB_MemberCity.Text.Trim(), "5") == false)
            {
                SmallMessage_Form SSM = new SmallMessage_Form("所在城市有无法识别的字符，请重新输入！");
                SSM.ShowDialog();
                SSM.Dispose();

                this.TB_MemberCity.Focus();
                return false;
            }
            return true;
        }

        public AddMember_Form ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves a member only when validation passes and a connection is reported; otherwise it
        /// shows a message and adds nothing. A failed save keeps the dialog open with all entries
        /// so the user can retry, and a success closes it. Add_KeyDown also calls this method, so
        /// Enter in any wired field behaves like clicking the button.
        /// </summary>
        private void BT_Add_Click (object sender, EventArgs e)
        {
            if (this.InputCheck() == true)
            {
                // The network test runs after validation, so the connectivity check and its
                // message are skipped while any field is still invalid.
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {
                    Member MemberAdd = new Member();

                    MemberAdd.username = this.TB_MemberName.Text.Trim();
                    MemberAdd.phone = this.TB_MemberPhone.Text.Trim();
                    // Gender is stored as a number: 1 by default, which matches radioBT_Male being
                    // checked at start-up, and 2 only when the female button is checked.
                    MemberAdd.gender = 1;
                    if(radioBT_Female.Checked)
                    {
                        MemberAdd.gender = 2;
                    }
                    // Optional fields are saved as trimmed strings, so a blank nickname, signature
                    // or city is stored as an empty string, not null.
                    MemberAdd.nickname = this.TB_MemberNickName.Text.Trim();
                    MemberAdd.personalizedSignature = this.TB_PersonalizedSignature.Text.Trim();
                    MemberAdd.city = this.TB_MemberCity.Text.Trim();

                    DateTime DT ;
                    try
                    {
                        // Reads the birthday back from the picker's display text, which follows
                        // the CustomFormat "yyyy-MM-dd HH:mm:ss" set in InitializeComponent, so
                        // any time of day shown in the picker is part of the value stored.
                        DateTime.TryParse(TP_Birthday.Text.Trim(), out DT);
                        MemberAdd.birthday = DT;
                    }
                    catch
                    {
                        MemberAdd.birthday = null;
                    }

                    // The outcome shown to the user depends only on the boolean from
                    // MemberManager.AddMember; no further detail about a failure is shown here.
                    if (MemberManager.AddMember(MemberAdd))
                    {
                        // A timed notice with 2000 as its timing value; it is shown modally, so
                        // the dialog closes only after the notice has gone.
                        SmallTimerMessage_Form STM = new SmallTimerMessage_Form("新增会员成功！", 2000);
                        STM.ShowDialog();
                        STM.Dispose();

                        this.Close();
                    }
                    else
                    {
                        SmallTimerMessage_Form STM = new SmallTimerMessage_Form("新增会员失败，请重试！", 2000);
                        STM.ShowDialog();
                        STM.Dispose();
                    }
                }
                else
                {
                    // The explicit return has no further effect here, because nothing follows this
                    // branch in the method.
                    SmallTimerMessage_Form STM = new SmallTimerMessage_Form("当前网络不可用！", 2000);
                    STM.ShowDialog();
                    STM.Dispose();
                    return;
                }
            }
        }

        /// <summary>
        /// Closes the dialog without saving anything; entered data is discarded.
        /// </summary>
        private void BT_Cancel_Click (object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Centres the dialog on the primary screen using the full screen bounds, not the working
        /// area. For example, on a 1080-pixel-high screen with a 504-pixel-high form, Top becomes
        /// 540 - 252 = 288; the Left value is worked out the same way. The calculation uses the
        /// size the form has when Load runs.
        /// </summary>
        private void AddMember_Form_Load (object sender, EventArgs e)
        {
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
        }

        /// <summary>
        /// Shared KeyDown handler that makes Enter submit the form. It is wired to the five text
        /// boxes and to BT_Add, but not to the radio buttons or the birthday picker, so Enter in
        /// those controls does not submit. The KeyEventArgs is passed on as plain EventArgs, which
        /// BT_Add_Click ignores.
        /// </summary>
        private void Add_KeyDown (object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.BT_Add_Click(sender, e);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose (bool disposing)
        {
            // Releases the component container only on an explicit dispose and only if one exists;
            // the base form's cleanup always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent ()
        {
            // Every control is created before any property is set, and SuspendLayout holds layout
            // until ResumeLayout and PerformLayout at the end, so the many size and position
            // changes cause a single layout pass.
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TB_MemberName = new System.Windows.Forms.TextBox();
            this.TB_MemberNickName = new System.Windows.Forms.TextBox();
            this.TB_MemberPhone = new System.Windows.Forms.TextBox();
            this.TB_PersonalizedSignature = new System.Windows.Forms.TextBox();
            this.radioBT_Male = new System.Windows.Forms.RadioButton();
            this.radioBT_Female = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Add = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.TB_MemberCity = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TP_Birthday = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            // The TabIndex values from 98 to 115 set the keyboard order: name, nickname, phone,
            // signature, the two gender buttons, BT_Add before BT_Cancel, then city and birthday.
            this.label1.Location = new System.Drawing.Point(96, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 27);
            this.label1.TabIndex = 98;
            this.label1.Text = "会员名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(96, 293);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 27);
            this.label2.TabIndex = 99;
            this.label2.Text = "会员昵称：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(116, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 27);
            this.label3.TabIndex = 100;
            this.label3.Text = "手机号：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(96, 335);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 27);
            this.label4.TabIndex = 101;
            this.label4.Text = "个性签名：";
            // 
            // TB_MemberName
            // 
            this.TB_MemberName.BackColor = System.Drawing.Color.White;
            this.TB_MemberName.Location = new System.Drawing.Point(213, 55);
            this.TB_MemberName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            // MaxLength 32 on each text box limits typed input; it is the only length limit on
            // name, nickname, signature and city, while the phone length is also checked in
            // InputCheck.
            this.TB_MemberName.MaxLength = 32;
            this.TB_MemberName.Name = "TB_MemberName";
            this.TB_MemberName.Size = new System.Drawing.Size(247, 34);
            this.TB_MemberName.TabIndex = 102;
            this.TB_MemberName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Add_KeyDown);
            // 
            // TB_MemberNickName
            // 
            this.TB_MemberNickName.BackColor = System.Drawing.Color.White;
            this.TB_MemberNickName.Location = new System.Drawing.Point(213, 290);
            this.TB_MemberNickName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_MemberNickName.MaxLength = 32;
            this.TB_MemberNickName.Name = "TB_MemberNickName";
            this.TB_MemberNickName.Size = new System.Drawing.Size(247, 34);
            this.TB_MemberNickName.TabIndex = 103;
            this.TB_MemberNickName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Add_KeyDown);
            // 
            // TB_MemberPhone
            // 
            this.TB_MemberPhone.BackColor = System.Drawing.Color.White;
            this.TB_MemberPhone.Location = new System.Drawing.Point(213, 97);
            this.TB_MemberPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_MemberPhone.MaxLength = 32;
            this.TB_MemberPhone.Name = "TB_MemberPhone";
            this.TB_MemberPhone.Size = new System.Drawing.Size(247, 34);
            this.TB_MemberPhone.TabIndex = 104;
            this.TB_MemberPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Add_KeyDown);
            // 
            // TB_PersonalizedSignature
            // 
            this.TB_PersonalizedSignature.BackColor = System.Drawing.Color.White;
            this.TB_PersonalizedSignature.Location = new System.Drawing.Point(213, 332);
            this.TB_PersonalizedSignature.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_PersonalizedSignature.MaxLength = 32;
            this.TB_PersonalizedSignature.Name = "TB_PersonalizedSignature";
            this.TB_PersonalizedSignature.Size = new System.Drawing.Size(247, 34);
            this.TB_PersonalizedSignature.TabIndex = 105;
            this.TB_PersonalizedSignature.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Add_KeyDown);
            // 
            // radioBT_Male
            // 
            this.radioBT_Male.AutoSize = true;
            // Male is checked at start-up, so one gender is always selected, and BT_Add_Click can
            // treat "not female" as gender 1.
            this.radioBT_Male.Checked = true;
            this.radioBT_Male.Location = new System.Drawing.Point(263, 138);
            this.radioBT_Male.Name = "radioBT_Male";
            this.radioBT_Male.Size = new System.Drawing.Size(53, 31);
            this.radioBT_Male.TabIndex = 106;
            this.radioBT_Male.TabStop = true;
            this.radioBT_Male.Text = "男";
            this.radioBT_Male.UseVisualStyleBackColor = true;
            // 
            // radioBT_Female
            // 
            this.radioBT_Female.AutoSize = true;
            this.radioBT_Female.Location = new System.Drawing.Point(356, 138);
            this.radioBT_Female.Name = "radioBT_Female";
            this.radioBT_Female.Size = new System.Drawing.Size(53, 31);
            this.radioBT_Female.TabIndex = 107;
            this.radioBT_Female.TabStop = true;
            this.radioBT_Female.Text = "女";
            this.radioBT_Female.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(136, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 27);
            this.label5.TabIndex = 108;
            this.label5.Text = "性别：";
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            // Both buttons draw their look from stretched background images in the project
            // resources, with a flat style and no border, so no button text is set.
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.取消;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(283, 180);
            this.BT_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 110;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_Add
            // 
            this.BT_Add.BackColor = System.Drawing.Color.Transparent;
            this.BT_Add.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.新增;
            this.BT_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Add.FlatAppearance.BorderSize = 0;
            this.BT_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Add.ForeColor = System.Drawing.Color.White;
            this.BT_Add.Location = new System.Drawing.Point(133, 180);
            this.BT_Add.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_Add.Name = "BT_Add";
            this.BT_Add.Size = new System.Drawing.Size(126, 47);
            this.BT_Add.TabIndex = 109;
            this.BT_Add.UseVisualStyleBackColor = false;
            this.BT_Add.Click += new System.EventHandler(this.BT_Add_Click);
            this.BT_Add.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Add_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(95, 250);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(172, 27);
            this.label15.TabIndex = 111;
            this.label15.Text = "更多可选填内容：";
            // 
            // TB_MemberCity
            // 
            this.TB_MemberCity.BackColor = System.Drawing.Color.White;
            this.TB_MemberCity.Location = new System.Drawing.Point(213, 374);
            this.TB_MemberCity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_MemberCity.MaxLength = 32;
            this.TB_MemberCity.Name = "TB_MemberCity";
            this.TB_MemberCity.Size = new System.Drawing.Size(247, 34);
            this.TB_MemberCity.TabIndex = 112;
            this.TB_MemberCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Add_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(96, 377);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 27);
            this.label6.TabIndex = 113;
            this.label6.Text = "所在城市：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(136, 419);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 27);
            this.label7.TabIndex = 114;
            this.label7.Text = "生日：";
            // 
            // TP_Birthday
            // 
            this.TP_Birthday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // The custom format controls what the picker shows and also what BT_Add_Click parses
            // back into the birthday, so changing it changes the stored value.
            this.TP_Birthday.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.TP_Birthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TP_Birthday.Location = new System.Drawing.Point(213, 414);
            this.TP_Birthday.Margin = new System.Windows.Forms.Padding(2);
            this.TP_Birthday.Name = "TP_Birthday";
            this.TP_Birthday.Size = new System.Drawing.Size(247, 34);
            this.TP_Birthday.TabIndex = 115;
            // 
            // AddMember_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(571, 504);
            this.Controls.Add(this.TP_Birthday);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TB_MemberCity);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.BT_Add);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.radioBT_Female);
            this.Controls.Add(this.radioBT_Male);
            this.Controls.Add(this.TB_PersonalizedSignature);
            this.Controls.Add(this.TB_MemberPhone);
            this.Controls.Add(this.TB_MemberNickName);
            this.Controls.Add(this.TB_MemberName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "AddMember_Form";
            this.Text = "新增会员";
            // Title is a property of the fForm base class, set here to the same caption as Text.
            this.Title = "新增会员";
            this.TopMost = false;
            // Load is wired so that AddMember_Form_Load centres the dialog each time it is shown.
            this.Load += new System.EventHandler(this.AddMember_Form_Load);
            // Each SetChildIndex call with 0 moves a control to the front of the collection, so
            // after the whole sequence the last one handled, TP_Birthday, is frontmost and label1
            // is furthest back, the reverse of the call order. This also places the controls in
            // front of anything the base form added to Controls earlier.
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.TB_MemberName, 0);
            this.Controls.SetChildIndex(this.TB_MemberNickName, 0);
            this.Controls.SetChildIndex(this.TB_MemberPhone, 0);
            this.Controls.SetChildIndex(this.TB_PersonalizedSignature, 0);
            this.Controls.SetChildIndex(this.radioBT_Male, 0);
            this.Controls.SetChildIndex(this.radioBT_Female, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.BT_Add, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.TB_MemberCity, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.TP_Birthday, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The five text boxes are read by both InputCheck and BT_Add_Click, and are the source of
        /// every string field of the saved Member.
        /// </summary>
        private System.Windows.Forms.TextBox TB_MemberName;
        private System.Windows.Forms.TextBox TB_MemberNickName;
        private System.Windows.Forms.TextBox TB_MemberPhone;
        private System.Windows.Forms.TextBox TB_PersonalizedSignature;
        /// <summary>
        /// Only radioBT_Female is read when saving; radioBT_Male matters only as the default choice
        /// and its partner in the radio group.
        /// </summary>
        private System.Windows.Forms.RadioButton radioBT_Male;
        private System.Windows.Forms.RadioButton radioBT_Female;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_Add;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TB_MemberCity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Its Text, not its Value, is what BT_Add_Click parses for the birthday.
        /// </summary>
        private System.Windows.Forms.DateTimePicker TP_Birthday;
    }
}

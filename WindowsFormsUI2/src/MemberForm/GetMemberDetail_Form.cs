/*
 * 会员详情：显示会员的资料和本店积分。联网时按手机号从后台重新取一次会员，积分以后台为准；
 * 取不到时显示传入的会员。由主界面的会员标签和查找会员窗口打开。
 */
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using ClassLibrary.Utilities;
using FFormStyle;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindowsFormsUI2.MemberForm
{
    public partial class GetMemberDetail_Form : fForm
    {
        private Member member;

        public GetMemberDetail_Form(Member member)
        {
            InitializeComponent();
            this.member = member;
        }

        private void GetMemberDetail_Form_Load(object sender, EventArgs e)
        {
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;

            //联网时取后台最新的会员信息（积分）
            if (member != null && !string.IsNullOrEmpty(member.phone) && NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                PageBean pageBean;
                if (MemberManager.GetMemberByPage(GlobalVar.Instance.accountid, member.phone, 1, 10, out pageBean) && pageBean != null && pageBean.recordList != null)
                {
                    List<Member> listMember = JsonUtil.JsonString2Object<List<Member>>(pageBean.recordList.ToString());
                    Member current = listMember == null ? null : listMember.FirstOrDefault(m => m.id == member.id);
                    if (current != null)
                    {
                        member = current;
                    }
                }
            }
            MemberShow();
        }

        private void MemberShow()
        {
            if (member == null)
            {
                return;
            }
            LB_UserName.Text = member.username;
            LB_NickName.Text = member.nickname;
            LB_Phone.Text = member.phone;
            LB_Gender.Text = member.genderExplain;
            LB_Birthday.Text = member.birthday == null ? "" : member.birthday.Value.ToString("yyyy-MM-dd");
            LB_City.Text = member.city;
            LB_Signature.Text = member.personalizedSignature;
            LB_CreateTime.Text = member.createTime;
            //本店（当前账户）的积分
            LB_Points.Text = "0";
            if (member.memberIntegrations != null && member.memberIntegrations.Count > 0)
            {
                MemberIntegration memberIntegration = member.memberIntegrations.Where(t => GlobalVar.Instance.accountid.Equals(t.integrationSubject)).FirstOrDefault();
                if (memberIntegration != null)
                {
                    LB_Points.Text = memberIntegration.integration.ToString();
                }
            }
        }

        private void BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GetMemberDetail_Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.Close();
            }
        }
    }
}

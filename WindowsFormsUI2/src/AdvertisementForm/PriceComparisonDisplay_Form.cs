/*
 * Fills a fixed three-row popup from a list of message groups, where each group supplies a name, a
 * content and a compare entry, and each entry has its own text, font family, size, style and
 * colour. The constructor first runs InitializeComponent, which builds the nine labels with sample
 * text and starts timer1 enabled at a 5000 ms interval. It then blanks every label and copies the
 * first three groups into rows one to three. The first tick of timer1 stops the timer and closes
 * the form, so the countdown starts at construction, not when the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ClassLibrary;
using ClassLibrary.Entities;

namespace WindowsFormsUI2.AdvertisementForm
{
    /// <summary>
    /// 价格对比分屏窗口
    /// </summary>
    public partial class PriceComparisonDisplay_Form : Form
    {
        /// <summary>
        /// 价格对比分屏窗口
        /// </summary>
        public PriceComparisonDisplay_Form(List<ClientMessageGroup> listClientMessageGroup)
        {
            // This must come first, because it creates the labels that the following lines write
            // to.
            InitializeComponent();
            // Clearing the sample texts means a row with no matching group shows nothing, while
            // its font and colour keep the InitializeComponent defaults.
            this.LB_group1_name.Text = "";
            this.LB_group1_content.Text = "";
            this.LB_group1_compare.Text = "";
            this.LB_group2_name.Text = "";
            this.LB_group2_content.Text = "";
            this.LB_group2_compare.Text = "";
            this.LB_group3_name.Text = "";
            this.LB_group3_content.Text = "";
            this.LB_group3_compare.Text = "";
            // A null or empty list leaves all nine labels blank, and the popup still appears and
            // closes on the timer.
            if (listClientMessageGroup != null && listClientMessageGroup.Count > 0)
            {
                // The index picks the row through the switch. With five groups, i = 3 and i = 4
                // match no case and are skipped, so only the first three groups are shown.
                for (int i = 0; i < listClientMessageGroup.Count; i++)
                {
                    switch (i)
                    {
                        // Each case fills one row from a single group: for each of its name,
                        // content and compare parts it sets the text, builds a new Font and sets
                        // ForeColor.
                        case 0:
                            this.LB_group1_name.Text = listClientMessageGroup[i].clientMessageGroupName.content;
                            // The new Font replaces the designer font, and its size is in points,
                            // so a fontEmSize of 12 gives a 12-point font. A zero or negative size
                            // makes the Font constructor throw ArgumentException, which aborts the
                            // whole constructor.
                            this.LB_group1_name.Font = new System.Drawing.Font(listClientMessageGroup[i].clientMessageGroupName.fontFamilyName, listClientMessageGroup[i].clientMessageGroupName.fontEmSize, listClientMessageGroup[i].clientMessageGroupName.trueFontStyle);
                            this.LB_group1_name.ForeColor = listClientMessageGroup[i].clientMessageGroupName.trueForeColor;
                            this.LB_group1_content.Text = listClientMessageGroup[i].clientMessageGroupContent.content;
                            this.LB_group1_content.Font = new System.Drawing.Font(listClientMessageGroup[i].clientMessageGroupContent.fontFamilyName, listClientMessageGroup[i].clientMessageGroupContent.fontEmSize, listClientMessageGroup[i].clientMessageGroupContent.trueFontStyle);
                            this.LB_group1_content.ForeColor = listClientMessageGroup[i].clientMessageGroupContent.trueForeColor;
                            this.LB_group1_compare.Text = listClientMessageGroup[i].clientMessageGroupCompare.content;
                            this.LB_group1_compare.Font = new System.Drawing.Font(listClientMessageGroup[i].clientMessageGroupCompare.fontFamilyName, listClientMessageGroup[i].clientMessageGroupCompare.fontEmSize, listClientMessageGroup[i].clientMessageGroupCompare.trueFontStyle);
                            this.LB_group1_compare.ForeColor = listClientMessageGroup[i].clientMessageGroupCompare.trueForeColor;
                            break;
                        // This is the same pattern as the first row, but it writes to the
                        // second-row labels.
                        case 1:
                            this.LB_group2_name.Text = listClientMessageGroup[i].clientMessageGroupName.content;
                            this.LB_group2_name.Font = new System.Drawing.Font(listClientMessageGroup[i].clientMessageGroupName.fontFamilyName, listClientMessageGroup[i].clientMessageGroupName.fontEmSize, listClientMessageGroup[i].clientMessageGroupName.trueFontStyle);
                            this.LB_group2_name.ForeColor = listClientMessageGroup[i].clientMessageGroupName.trueForeColor;
                            this.LB_group2_content.Text = listClientMessageGroup[i].clientMessageGroupContent.content;
                            this.LB_group2_content.Font = new System.Drawing.Font(listClientMessageGroup[i].clientMessageGroupContent.fontFamilyName, listClientMessageGroup[i].clientMessageGroupContent.fontEmSize, listClientMessageGroup[i].clientMessageGroupContent.trueFontStyle);
                            this.LB_group2_content.ForeColor = listClientMessageGroup[i].clientMessageGroupContent.trueForeColor;
                            this.LB_group2_compare.Text = listClientMessageGroup[i].clientMessageGroupCompare.content;
                            this.LB_group2_compare.Font = new System.Drawing.Font(listClientMessageGroup[i].clientMessageGroupCompare.fontFamilyName, listClientMessageGroup[i].clientMessageGroupCompare.fontEmSize, listClientMessageGroup[i].clientMessageGroupCompare.trueFontStyle);
                            this.LB_group2_compare.ForeColor = listClientMessageGroup[i].clientMessageGroupCompare.trueForeColor;
                            break;
                        // This is the same pattern again, for the third-row labels.
                        case 2:
                            this.LB_group3_name.Text = listClientMessageGroup[i].clientMessageGroupName.content;
                            this.LB_group3_name.Font = new System.Drawing.Font(listClientMessageGroup[i].clientMessageGroupName.fontFamilyName, listClientMessageGroup[i].clientMessageGroupName.fontEmSize, listClientMessageGroup[i].clientMessageGroupName.trueFontStyle);
                            this.LB_group3_name.ForeColor = listClientMessageGroup[i].clientMessageGroupName.trueForeColor;
                            this.LB_group3_content.Text = listClientMessageGroup[i].clientMessageGroupContent.content;
                            this.LB_group3_content.Font = new System.Drawing.Font(listClientMessageGroup[i].clientMessageGroupContent.fontFamilyName, listClientMessageGroup[i].clientMessageGroupContent.fontEmSize, listClientMessageGroup[i].clientMessageGroupContent.trueFontStyle);
                            this.LB_group3_content.ForeColor = listClientMessageGroup[i].clientMessageGroupContent.trueForeColor;
                            this.LB_group3_compare.Text = listClientMessageGroup[i].clientMessageGroupCompare.content;
                            this.LB_group3_compare.Font = new System.Drawing.Font(listClientMessageGroup[i].clientMessageGroupCompare.fontFamilyName, listClientMessageGroup[i].clientMessageGroupCompare.fontEmSize, listClientMessageGroup[i].clientMessageGroupCompare.trueFontStyle);
                            this.LB_group3_compare.ForeColor = listClientMessageGroup[i].clientMessageGroupCompare.trueForeColor;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This handler runs on the UI thread when the 5000 ms interval of timer1 elapses.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before closing so that this handler runs only once and a later
            // tick cannot call Close again.
            this.timer1.Enabled = false;
            this.Close();
        }

        private void PriceComparisonDisplay_Form_Shown(object sender, EventArgs e)
        {
        }
    }
}

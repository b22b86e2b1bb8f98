/*
 * Collects a free-text feature suggestion and emails it through SMTPHelper.SendEmail when Submit
 * is clicked, then closes the dialog, while Cancel and the Escape key close it without sending
 * anything.
 */
using System;
using System.Windows.Forms;

using PropertyManager.Objects;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public partial class SuggestAFeatureForm : Form
    {
        public SuggestAFeatureForm()
        {
            InitializeComponent();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SuggestAFeatureForm_Load(object sender, EventArgs e)
        {
            txt_Idea.Select();
        }

        private void btn_Submit_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the exact empty string is rejected, so text made only of spaces or line
                // breaks is still sent.
                if (txt_Idea.Text != "")
                {
                     SMTPHelper.SendEmail("support@mail.example", "suggestions@inbox.example", "Tax Lien Property Manager Pro Feature Suggestion", txt_Idea.Text);
                    MessageBox.Show("Your feature suggestion has been submitted. Thank you!");
                    // Reached only when SendEmail returns without throwing; on an exception the
                    // catch below reports it and the form stays open with the text kept for
                    // another try.
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Please enter a feature suggestion before submitting.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred submitting your feature suggestion: " + ex.Message);
            }
        }
    }
}

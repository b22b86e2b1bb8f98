/*
 * Covers the licence rules. A key that fails validation is refused by ActivateForm and changes no
 * settings. A missing or failing stored key leaves Security.CheckCurrentRegistrationStatus
 * reporting unregistered. In that unregistered state, opening a sixth property shows the purchase
 * notice and no detail form. Each test starts from TestHelper.NewDataFolder, and tests that change
 * ProductKey or start a Timer undo that in a finally block, so later tests start from the same
 * state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PropertyManager.Forms;
using PropertyManager.Objects;
using PropertyManager.Properties;
using PropertyManager.Utilities;
using Xunit;

namespace PropertyManager.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void ActivateFormRefusesFailingKey()
        {
            TestHelper.NewDataFolder();
            ActivateForm frm_Activate = new ActivateForm();
            frm_Activate.Show();
            Application.DoEvents();
            // The Timer is created before the click, so a modal form raised by the refused key can
            // be answered with OK and the click does not block. It is stopped in finally so it
            // cannot act on later forms.
            Timer tmr = TestHelper.Answer(typeof(Form), DialogResult.OK);
            try
            {
                // The key is lower case and padded with spaces. The key must still be refused,
                // nothing may be stored, and the form must stay open.
                frm_Activate.txt_Key.Text = " abcde-fghij-lmnop-qrstu-vwxyz ";
                frm_Activate.btn_OK.PerformClick();
                Assert.False(Settings.Default.Registered);
                Assert.Equal("", Settings.Default.ProductKey);
                // DialogResult.None together with Visible shows that the refusal did not close the
                // form.
                Assert.Equal(DialogResult.None, frm_Activate.DialogResult);
                Assert.True(frm_Activate.Visible);
            }
            finally
            {
                tmr.Stop();
                frm_Activate.Close();
                frm_Activate.Dispose();
            }
        }

        [Fact]
        public void NoStoredKeyMeansTrial()
        {
            TestHelper.NewDataFolder();
            // Checks the precondition that a fresh data folder has an empty ProductKey, so the
            // test really covers the no-key case.
            Assert.Equal("", Settings.Default.ProductKey);
            Security.CheckCurrentRegistrationStatus();
            Assert.False(Settings.Default.Registered);
        }

        [Fact]
        public void FailingStoredKeyMeansTrial()
        {
            TestHelper.NewDataFolder();
            // The key is kept here and written back with Save in finally, because Settings.Default
            // is shared and a leftover key would change other tests.
            string str_OldKey = Settings.Default.ProductKey;
            try
            {
                Settings.Default.ProductKey = "ABCDE-FGHIJ-LMNOP-QRSTU-VWXYZ";
                Security.CheckCurrentRegistrationStatus();
                Assert.False(Settings.Default.Registered);
            }
            finally
            {
                Settings.Default.ProductKey = str_OldKey;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void SixthPropertyShowsPurchaseNotice()
        {
            TestHelper.NewDataFolder();
            County obj_County = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            // Adds five properties with map numbers 12-31 to 12-35. OpenProperty("") then asks for
            // a new property, which would be the sixth.
            for (int i = 1; i <= 5; i++)
                TestHelper.AddProperty(obj_County, "12-3" + i);
            MainForm frm_Main = TestHelper.StartMainForm();
            List<Type> lst_Shown = new List<Type>();
            // Records the type of every modal form and cancels it, so lst_Shown lists exactly the
            // dialogs OpenProperty raised.
            Timer tmr = TestHelper.OnModal<Form>(delegate (Form frm)
            {
                lst_Shown.Add(frm.GetType());
                frm.DialogResult = DialogResult.Cancel;
            });
            try
            {
                frm_Main.OpenProperty("");
                // Only the purchase notice appeared, no detail form was opened, and the property
                // count is still five.
                Assert.Equal(new List<Type> { typeof(PurchaseNotificationForm) }, lst_Shown);
                Assert.Null(frm_Main.frm_PropertyDetails);
                Assert.Equal(5, Globals.obj_PropertyList.Properties.Count);
            }
            finally
            {
                tmr.Stop();
                TestHelper.Close(frm_Main);
            }
        }
    }
}

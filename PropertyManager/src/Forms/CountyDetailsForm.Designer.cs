namespace PropertyManager.Forms
{
    partial class CountyDetailsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountyDetailsForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_OTCSales = new System.Windows.Forms.CheckBox();
            this.ddl_OfficeState = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_OfficeZip = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_OfficeAddress2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_OfficeAddress1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_OfficeCity = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_CountyName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txt_OTCContact = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_ContactEmail = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_ContactPhone = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_ContactName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_MakeCheckTo = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_BidMethod = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chk_RegistrationRequired = new System.Windows.Forms.CheckBox();
            this.txt_Website = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_NewspaperAd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_SaleLocation = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txt_Notes = new System.Windows.Forms.TextBox();
            this.pnl_SalesDates = new PropertyManager.UserControls.CustomPanel();
            this.customPanel1 = new PropertyManager.UserControls.CustomPanel();
            this.btn_AddNewSalesDate = new System.Windows.Forms.Button();
            this.chk_CreditCard = new System.Windows.Forms.CheckBox();
            this.chk_Cash = new System.Windows.Forms.CheckBox();
            this.chk_Draft = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chk_OTCSales);
            this.groupBox1.Controls.Add(this.ddl_OfficeState);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_OfficeZip);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_OfficeAddress2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_OfficeAddress1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_OfficeCity);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_CountyName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(288, 215);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "County";
            // 
            // chk_OTCSales
            // 
            this.chk_OTCSales.AutoSize = true;
            this.chk_OTCSales.Location = new System.Drawing.Point(115, 184);
            this.chk_OTCSales.Name = "chk_OTCSales";
            this.chk_OTCSales.Size = new System.Drawing.Size(77, 17);
            this.chk_OTCSales.TabIndex = 13;
            this.chk_OTCSales.Text = "OTC Sales";
            this.chk_OTCSales.UseVisualStyleBackColor = true;
            // 
            // ddl_OfficeState
            // 
            this.ddl_OfficeState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddl_OfficeState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ddl_OfficeState.FormattingEnabled = true;
            this.ddl_OfficeState.Location = new System.Drawing.Point(115, 157);
            this.ddl_OfficeState.Name = "ddl_OfficeState";
            this.ddl_OfficeState.Size = new System.Drawing.Size(146, 21);
            this.ddl_OfficeState.TabIndex = 5;
            this.ddl_OfficeState.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 160);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Office State:";
            // 
            // txt_OfficeZip
            // 
            this.txt_OfficeZip.Location = new System.Drawing.Point(115, 131);
            this.txt_OfficeZip.Name = "txt_OfficeZip";
            this.txt_OfficeZip.Size = new System.Drawing.Size(146, 20);
            this.txt_OfficeZip.TabIndex = 4;
            this.txt_OfficeZip.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Office Zip:";
            // 
            // txt_OfficeAddress2
            // 
            this.txt_OfficeAddress2.Location = new System.Drawing.Point(115, 105);
            this.txt_OfficeAddress2.Name = "txt_OfficeAddress2";
            this.txt_OfficeAddress2.Size = new System.Drawing.Size(146, 20);
            this.txt_OfficeAddress2.TabIndex = 3;
            this.txt_OfficeAddress2.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Office Address 2:";
            // 
            // txt_OfficeAddress1
            // 
            this.txt_OfficeAddress1.Location = new System.Drawing.Point(115, 79);
            this.txt_OfficeAddress1.Name = "txt_OfficeAddress1";
            this.txt_OfficeAddress1.Size = new System.Drawing.Size(146, 20);
            this.txt_OfficeAddress1.TabIndex = 2;
            this.txt_OfficeAddress1.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Office Address 1:";
            // 
            // txt_OfficeCity
            // 
            this.txt_OfficeCity.Location = new System.Drawing.Point(115, 53);
            this.txt_OfficeCity.Name = "txt_OfficeCity";
            this.txt_OfficeCity.Size = new System.Drawing.Size(146, 20);
            this.txt_OfficeCity.TabIndex = 1;
            this.txt_OfficeCity.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Office City:";
            // 
            // txt_CountyName
            // 
            this.txt_CountyName.Location = new System.Drawing.Point(115, 27);
            this.txt_CountyName.Name = "txt_CountyName";
            this.txt_CountyName.Size = new System.Drawing.Size(146, 20);
            this.txt_CountyName.TabIndex = 0;
            this.txt_CountyName.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "County Name:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txt_OTCContact);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txt_ContactEmail);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txt_ContactPhone);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txt_ContactName);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Location = new System.Drawing.Point(12, 233);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(288, 143);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Contact";
            // 
            // txt_OTCContact
            // 
            this.txt_OTCContact.Location = new System.Drawing.Point(115, 105);
            this.txt_OTCContact.Name = "txt_OTCContact";
            this.txt_OTCContact.Size = new System.Drawing.Size(146, 20);
            this.txt_OTCContact.TabIndex = 19;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(21, 108);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 13);
            this.label16.TabIndex = 18;
            this.label16.Text = "OTC Contact:";
            // 
            // txt_ContactEmail
            // 
            this.txt_ContactEmail.Location = new System.Drawing.Point(115, 79);
            this.txt_ContactEmail.Name = "txt_ContactEmail";
            this.txt_ContactEmail.Size = new System.Drawing.Size(146, 20);
            this.txt_ContactEmail.TabIndex = 8;
            this.txt_ContactEmail.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(21, 82);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Email:";
            // 
            // txt_ContactPhone
            // 
            this.txt_ContactPhone.Location = new System.Drawing.Point(115, 53);
            this.txt_ContactPhone.Name = "txt_ContactPhone";
            this.txt_ContactPhone.Size = new System.Drawing.Size(146, 20);
            this.txt_ContactPhone.TabIndex = 7;
            this.txt_ContactPhone.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "Phone:";
            // 
            // txt_ContactName
            // 
            this.txt_ContactName.Location = new System.Drawing.Point(115, 27);
            this.txt_ContactName.Name = "txt_ContactName";
            this.txt_ContactName.Size = new System.Drawing.Size(146, 20);
            this.txt_ContactName.TabIndex = 6;
            this.txt_ContactName.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(21, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Contact Person:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chk_Draft);
            this.groupBox3.Controls.Add(this.chk_Cash);
            this.groupBox3.Controls.Add(this.chk_CreditCard);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.txt_MakeCheckTo);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.txt_BidMethod);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.chk_RegistrationRequired);
            this.groupBox3.Controls.Add(this.txt_Website);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txt_NewspaperAd);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txt_SaleLocation);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(306, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(288, 215);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Auction Information";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(21, 134);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(78, 13);
            this.label15.TabIndex = 20;
            this.label15.Text = "Payment Type:";
            // 
            // txt_MakeCheckTo
            // 
            this.txt_MakeCheckTo.Location = new System.Drawing.Point(115, 157);
            this.txt_MakeCheckTo.Name = "txt_MakeCheckTo";
            this.txt_MakeCheckTo.Size = new System.Drawing.Size(146, 20);
            this.txt_MakeCheckTo.TabIndex = 19;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(21, 160);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "Make Check To:";
            // 
            // txt_BidMethod
            // 
            this.txt_BidMethod.Location = new System.Drawing.Point(115, 105);
            this.txt_BidMethod.Name = "txt_BidMethod";
            this.txt_BidMethod.Size = new System.Drawing.Size(146, 20);
            this.txt_BidMethod.TabIndex = 14;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(21, 108);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Bid Method:";
            // 
            // chk_RegistrationRequired
            // 
            this.chk_RegistrationRequired.AutoSize = true;
            this.chk_RegistrationRequired.Location = new System.Drawing.Point(115, 184);
            this.chk_RegistrationRequired.Name = "chk_RegistrationRequired";
            this.chk_RegistrationRequired.Size = new System.Drawing.Size(128, 17);
            this.chk_RegistrationRequired.TabIndex = 12;
            this.chk_RegistrationRequired.Text = "Registration Required";
            this.chk_RegistrationRequired.UseVisualStyleBackColor = true;
            // 
            // txt_Website
            // 
            this.txt_Website.Location = new System.Drawing.Point(115, 79);
            this.txt_Website.Name = "txt_Website";
            this.txt_Website.Size = new System.Drawing.Size(146, 20);
            this.txt_Website.TabIndex = 11;
            this.txt_Website.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Web Site:";
            // 
            // txt_NewspaperAd
            // 
            this.txt_NewspaperAd.Location = new System.Drawing.Point(115, 53);
            this.txt_NewspaperAd.Name = "txt_NewspaperAd";
            this.txt_NewspaperAd.Size = new System.Drawing.Size(146, 20);
            this.txt_NewspaperAd.TabIndex = 10;
            this.txt_NewspaperAd.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Newspaper Ad:";
            // 
            // txt_SaleLocation
            // 
            this.txt_SaleLocation.Location = new System.Drawing.Point(115, 27);
            this.txt_SaleLocation.Name = "txt_SaleLocation";
            this.txt_SaleLocation.Size = new System.Drawing.Size(146, 20);
            this.txt_SaleLocation.TabIndex = 9;
            this.txt_SaleLocation.TextChanged += new System.EventHandler(this.ddl_OfficeState_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Sale Location:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pnl_SalesDates);
            this.groupBox4.Controls.Add(this.customPanel1);
            this.groupBox4.Location = new System.Drawing.Point(306, 233);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(7);
            this.groupBox4.Size = new System.Drawing.Size(288, 143);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sales Dates";
            // 
            // btn_Save
            // 
            this.btn_Save.Image = global::PropertyManager.Properties.Resources.disk_blue;
            this.btn_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Save.Location = new System.Drawing.Point(372, 447);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(108, 23);
            this.btn_Save.TabIndex = 15;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Image = global::PropertyManager.Properties.Resources.undo;
            this.btn_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Cancel.Location = new System.Drawing.Point(486, 447);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(108, 23);
            this.btn_Cancel.TabIndex = 16;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Image = global::PropertyManager.Properties.Resources.delete2;
            this.btn_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Delete.Location = new System.Drawing.Point(12, 447);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(108, 23);
            this.btn_Delete.TabIndex = 17;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txt_Notes);
            this.groupBox5.Location = new System.Drawing.Point(12, 382);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox5.Size = new System.Drawing.Size(582, 59);
            this.groupBox5.TabIndex = 18;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Notes";
            // 
            // txt_Notes
            // 
            this.txt_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Notes.Location = new System.Drawing.Point(5, 18);
            this.txt_Notes.Multiline = true;
            this.txt_Notes.Name = "txt_Notes";
            this.txt_Notes.Size = new System.Drawing.Size(572, 36);
            this.txt_Notes.TabIndex = 20;
            // 
            // pnl_SalesDates
            // 
            this.pnl_SalesDates.AutoScroll = true;
            this.pnl_SalesDates.BackColor = System.Drawing.Color.Transparent;
            this.pnl_SalesDates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_SalesDates.Location = new System.Drawing.Point(7, 20);
            this.pnl_SalesDates.Name = "pnl_SalesDates";
            this.pnl_SalesDates.Size = new System.Drawing.Size(207, 116);
            this.pnl_SalesDates.TabIndex = 1;
            // 
            // customPanel1
            // 
            this.customPanel1.BackColor = System.Drawing.Color.Transparent;
            this.customPanel1.Controls.Add(this.btn_AddNewSalesDate);
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.customPanel1.Location = new System.Drawing.Point(214, 20);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(67, 116);
            this.customPanel1.TabIndex = 0;
            // 
            // btn_AddNewSalesDate
            // 
            this.btn_AddNewSalesDate.Location = new System.Drawing.Point(6, 49);
            this.btn_AddNewSalesDate.Name = "btn_AddNewSalesDate";
            this.btn_AddNewSalesDate.Size = new System.Drawing.Size(53, 35);
            this.btn_AddNewSalesDate.TabIndex = 6;
            this.btn_AddNewSalesDate.TabStop = false;
            this.btn_AddNewSalesDate.Text = "Add New";
            this.btn_AddNewSalesDate.UseVisualStyleBackColor = true;
            this.btn_AddNewSalesDate.Click += new System.EventHandler(this.btn_AddNewSalesDate_Click);
            // 
            // chk_CreditCard
            // 
            this.chk_CreditCard.AutoSize = true;
            this.chk_CreditCard.Location = new System.Drawing.Point(115, 133);
            this.chk_CreditCard.Name = "chk_CreditCard";
            this.chk_CreditCard.Size = new System.Drawing.Size(40, 17);
            this.chk_CreditCard.TabIndex = 21;
            this.chk_CreditCard.Text = "CC";
            this.chk_CreditCard.UseVisualStyleBackColor = true;
            // 
            // chk_Cash
            // 
            this.chk_Cash.AutoSize = true;
            this.chk_Cash.Location = new System.Drawing.Point(158, 133);
            this.chk_Cash.Name = "chk_Cash";
            this.chk_Cash.Size = new System.Drawing.Size(50, 17);
            this.chk_Cash.TabIndex = 22;
            this.chk_Cash.Text = "Cash";
            this.chk_Cash.UseVisualStyleBackColor = true;
            // 
            // chk_Draft
            // 
            this.chk_Draft.AutoSize = true;
            this.chk_Draft.Location = new System.Drawing.Point(212, 133);
            this.chk_Draft.Name = "chk_Draft";
            this.chk_Draft.Size = new System.Drawing.Size(49, 17);
            this.chk_Draft.TabIndex = 23;
            this.chk_Draft.Text = "Draft";
            this.chk_Draft.UseVisualStyleBackColor = true;
            // 
            // CountyDetailsForm
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btn_Cancel;
            // Mono gives the CancelButton DialogResult Cancel, which closes the form before btn_Cancel_Click runs
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ClientSize = new System.Drawing.Size(601, 479);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CountyDetailsForm";
            this.Text = "County Configuration";
            this.Load += new System.EventHandler(this.CountyDetailsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CountyDetailsForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.customPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox ddl_OfficeState;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_OfficeZip;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_OfficeAddress2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_OfficeAddress1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_OfficeCity;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_CountyName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txt_ContactEmail;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_ContactPhone;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_ContactName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chk_RegistrationRequired;
        private System.Windows.Forms.TextBox txt_Website;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_NewspaperAd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_SaleLocation;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox4;
        private PropertyManager.UserControls.CustomPanel pnl_SalesDates;
        private PropertyManager.UserControls.CustomPanel customPanel1;
        private System.Windows.Forms.Button btn_AddNewSalesDate;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.CheckBox chk_OTCSales;
        private System.Windows.Forms.TextBox txt_BidMethod;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_OTCContact;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_MakeCheckTo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txt_Notes;
        private System.Windows.Forms.CheckBox chk_Draft;
        private System.Windows.Forms.CheckBox chk_Cash;
        private System.Windows.Forms.CheckBox chk_CreditCard;
    }
}

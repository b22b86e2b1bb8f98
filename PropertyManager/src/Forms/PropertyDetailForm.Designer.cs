namespace PropertyManager.Forms
{
    partial class PropertyDetailForm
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
            this.tab_Property = new PropertyManager.UserControls.CustomTabControl();
            this.tab_General = new PropertyManager.UserControls.CustomTabPage();
            this.tab_Values = new PropertyManager.UserControls.CustomTabPage();
            this.grp_Property = new PropertyManager.UserControls.CustomGroupBox();
            this.lbl_County = new System.Windows.Forms.Label();
            this.ddl_County = new System.Windows.Forms.ComboBox();
            this.lbl_SalesDate = new System.Windows.Forms.Label();
            this.ddl_SalesDate = new System.Windows.Forms.ComboBox();
            this.lbl_Sequence = new System.Windows.Forms.Label();
            this.txt_Sequence = new System.Windows.Forms.TextBox();
            this.lbl_MapNumber = new System.Windows.Forms.Label();
            this.txt_MapNumber = new System.Windows.Forms.TextBox();
            this.lbl_PropertyType = new System.Windows.Forms.Label();
            this.txt_PropertyType = new System.Windows.Forms.TextBox();
            this.lbl_Priority = new System.Windows.Forms.Label();
            this.txt_Priority = new System.Windows.Forms.TextBox();
            this.lbl_Interested = new System.Windows.Forms.Label();
            this.ddl_Interested = new System.Windows.Forms.ComboBox();
            this.lbl_Struck = new System.Windows.Forms.Label();
            this.ddl_Struck = new System.Windows.Forms.ComboBox();
            this.lbl_Holder = new System.Windows.Forms.Label();
            this.txt_Holder = new System.Windows.Forms.TextBox();
            this.lbl_Description = new System.Windows.Forms.Label();
            this.txt_Description = new System.Windows.Forms.TextBox();
            this.lbl_Legal = new System.Windows.Forms.Label();
            this.txt_Legal = new System.Windows.Forms.TextBox();
            this.grp_Owner = new PropertyManager.UserControls.CustomGroupBox();
            this.lbl_OwnerName = new System.Windows.Forms.Label();
            this.txt_OwnerName = new System.Windows.Forms.TextBox();
            this.lbl_OwnerAddressStreet1 = new System.Windows.Forms.Label();
            this.txt_OwnerAddressStreet1 = new System.Windows.Forms.TextBox();
            this.lbl_OwnerAddressStreet2 = new System.Windows.Forms.Label();
            this.txt_OwnerAddressStreet2 = new System.Windows.Forms.TextBox();
            this.lbl_OwnerAddressCity = new System.Windows.Forms.Label();
            this.txt_OwnerAddressCity = new System.Windows.Forms.TextBox();
            this.lbl_OwnerAddressState = new System.Windows.Forms.Label();
            this.txt_OwnerAddressState = new System.Windows.Forms.TextBox();
            this.lbl_OwnerAddressZip = new System.Windows.Forms.Label();
            this.txt_OwnerAddressZip = new System.Windows.Forms.TextBox();
            this.lbl_OwnerDeath = new System.Windows.Forms.Label();
            this.txt_OwnerDeath = new System.Windows.Forms.TextBox();
            this.chk_OwnerLivesAtPropertyOverride = new System.Windows.Forms.CheckBox();
            this.chk_OwnerLivesAtProperty = new System.Windows.Forms.CheckBox();
            this.grp_PhysicalAddress = new PropertyManager.UserControls.CustomGroupBox();
            this.lbl_PhysicalAddressStreet1 = new System.Windows.Forms.Label();
            this.txt_PhysicalAddressStreet1 = new System.Windows.Forms.TextBox();
            this.lbl_PhysicalAddressStreet2 = new System.Windows.Forms.Label();
            this.txt_PhysicalAddressStreet2 = new System.Windows.Forms.TextBox();
            this.lbl_PhysicalAddressCity = new System.Windows.Forms.Label();
            this.txt_PhysicalAddressCity = new System.Windows.Forms.TextBox();
            this.lbl_PhysicalAddressState = new System.Windows.Forms.Label();
            this.txt_PhysicalAddressState = new System.Windows.Forms.TextBox();
            this.lbl_PhysicalAddressZip = new System.Windows.Forms.Label();
            this.txt_PhysicalAddressZip = new System.Windows.Forms.TextBox();
            this.grp_Values = new PropertyManager.UserControls.CustomGroupBox();
            this.lbl_LandValue = new System.Windows.Forms.Label();
            this.txt_LandValue = new System.Windows.Forms.TextBox();
            this.lbl_ImprovementValue = new System.Windows.Forms.Label();
            this.txt_ImprovementValue = new System.Windows.Forms.TextBox();
            this.lbl_AccessoryValue = new System.Windows.Forms.Label();
            this.txt_AccessoryValue = new System.Windows.Forms.TextBox();
            this.lbl_TotalValue = new System.Windows.Forms.Label();
            this.txt_TotalValue = new System.Windows.Forms.TextBox();
            this.lbl_MarketValue = new System.Windows.Forms.Label();
            this.txt_MarketValue = new System.Windows.Forms.TextBox();
            this.lbl_MinimumBid = new System.Windows.Forms.Label();
            this.txt_MinimumBid = new System.Windows.Forms.TextBox();
            this.lbl_LastYearTaxesPaid = new System.Windows.Forms.Label();
            this.txt_LastYearTaxesPaid = new System.Windows.Forms.TextBox();
            this.grp_Land = new PropertyManager.UserControls.CustomGroupBox();
            this.lbl_LandArea = new System.Windows.Forms.Label();
            this.txt_LandArea = new System.Windows.Forms.TextBox();
            this.lbl_Acres = new System.Windows.Forms.Label();
            this.txt_Acres = new System.Windows.Forms.TextBox();
            this.lbl_LandType = new System.Windows.Forms.Label();
            this.txt_LandType = new System.Windows.Forms.TextBox();
            this.lbl_HomesteadExemption = new System.Windows.Forms.Label();
            this.txt_HomesteadExemption = new System.Windows.Forms.TextBox();
            this.grp_Purchase = new PropertyManager.UserControls.CustomGroupBox();
            this.lbl_Budgeted = new System.Windows.Forms.Label();
            this.txt_Budgeted = new System.Windows.Forms.TextBox();
            this.lbl_Bought = new System.Windows.Forms.Label();
            this.txt_Bought = new System.Windows.Forms.TextBox();
            this.lbl_DeedNumber = new System.Windows.Forms.Label();
            this.txt_DeedNumber = new System.Windows.Forms.TextBox();
            this.lbl_DeedDate = new System.Windows.Forms.Label();
            this.dt_DeedDate = new PropertyManager.UserControls.NullableDateTimePicker();
            this.grp_Redemption = new PropertyManager.UserControls.CustomGroupBox();
            this.lbl_RedeemedType = new System.Windows.Forms.Label();
            this.ddl_RedeemedType = new System.Windows.Forms.ComboBox();
            this.lbl_RedeemedDate = new System.Windows.Forms.Label();
            this.dt_RedeemedDate = new PropertyManager.UserControls.NullableDateTimePicker();
            this.lbl_RedeemedAmount = new System.Windows.Forms.Label();
            this.txt_RedeemedAmount = new System.Windows.Forms.TextBox();
            this.tab_Notes = new PropertyManager.UserControls.CustomTabPage();
            this.txt_Notes = new System.Windows.Forms.TextBox();
            this.tab_Documents = new PropertyManager.UserControls.CustomTabPage();
            this.obj_Documents = new PropertyManager.UserControls.DocumentAttachmentControl();
            this.tab_Photos = new PropertyManager.UserControls.CustomTabPage();
            this.pnl_Photos = new System.Windows.Forms.FlowLayoutPanel();
            this.pnl_Buttons = new System.Windows.Forms.Panel();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.tab_Property.SuspendLayout();
            this.tab_General.SuspendLayout();
            this.tab_Values.SuspendLayout();
            this.tab_Notes.SuspendLayout();
            this.tab_Documents.SuspendLayout();
            this.tab_Photos.SuspendLayout();
            this.grp_Property.SuspendLayout();
            this.grp_Owner.SuspendLayout();
            this.grp_PhysicalAddress.SuspendLayout();
            this.grp_Values.SuspendLayout();
            this.grp_Land.SuspendLayout();
            this.grp_Purchase.SuspendLayout();
            this.grp_Redemption.SuspendLayout();
            this.pnl_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_Property
            // 
            this.tab_Property.Controls.Add(this.tab_General);
            this.tab_Property.Controls.Add(this.tab_Values);
            this.tab_Property.Controls.Add(this.tab_Notes);
            this.tab_Property.Controls.Add(this.tab_Documents);
            this.tab_Property.Controls.Add(this.tab_Photos);
            this.tab_Property.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_Property.Name = "tab_Property";
            this.tab_Property.SelectedIndex = 0;
            this.tab_Property.TabIndex = 0;
            // 
            // tab_General
            // 
            this.tab_General.Controls.Add(this.grp_Property);
            this.tab_General.Controls.Add(this.grp_Owner);
            this.tab_General.Controls.Add(this.grp_PhysicalAddress);
            this.tab_General.Name = "tab_General";
            this.tab_General.Padding = new System.Windows.Forms.Padding(3);
            this.tab_General.TabIndex = 0;
            this.tab_General.Text = "General";
            // 
            // grp_Property
            // 
            this.grp_Property.Controls.Add(this.lbl_County);
            this.grp_Property.Controls.Add(this.ddl_County);
            this.grp_Property.Controls.Add(this.lbl_SalesDate);
            this.grp_Property.Controls.Add(this.ddl_SalesDate);
            this.grp_Property.Controls.Add(this.lbl_Sequence);
            this.grp_Property.Controls.Add(this.txt_Sequence);
            this.grp_Property.Controls.Add(this.lbl_MapNumber);
            this.grp_Property.Controls.Add(this.txt_MapNumber);
            this.grp_Property.Controls.Add(this.lbl_PropertyType);
            this.grp_Property.Controls.Add(this.txt_PropertyType);
            this.grp_Property.Controls.Add(this.lbl_Priority);
            this.grp_Property.Controls.Add(this.txt_Priority);
            this.grp_Property.Controls.Add(this.lbl_Interested);
            this.grp_Property.Controls.Add(this.ddl_Interested);
            this.grp_Property.Controls.Add(this.lbl_Struck);
            this.grp_Property.Controls.Add(this.ddl_Struck);
            this.grp_Property.Controls.Add(this.lbl_Holder);
            this.grp_Property.Controls.Add(this.txt_Holder);
            this.grp_Property.Controls.Add(this.lbl_Description);
            this.grp_Property.Controls.Add(this.txt_Description);
            this.grp_Property.Controls.Add(this.lbl_Legal);
            this.grp_Property.Controls.Add(this.txt_Legal);
            this.grp_Property.Location = new System.Drawing.Point(10, 10);
            this.grp_Property.Name = "grp_Property";
            this.grp_Property.Size = new System.Drawing.Size(350, 318);
            this.grp_Property.TabIndex = 0;
            this.grp_Property.TabStop = false;
            this.grp_Property.Text = "Property";
            // 
            // lbl_County
            // 
            this.lbl_County.AutoSize = true;
            this.lbl_County.Location = new System.Drawing.Point(10, 25);
            this.lbl_County.Name = "lbl_County";
            this.lbl_County.Text = "County:";
            // 
            // ddl_County
            // 
            this.ddl_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddl_County.Location = new System.Drawing.Point(140, 22);
            this.ddl_County.Name = "ddl_County";
            this.ddl_County.Size = new System.Drawing.Size(200, 20);
            this.ddl_County.TabIndex = 0;
            this.ddl_County.SelectedIndexChanged += new System.EventHandler(this.ddl_County_SelectedIndexChanged);
            // 
            // lbl_SalesDate
            // 
            this.lbl_SalesDate.AutoSize = true;
            this.lbl_SalesDate.Location = new System.Drawing.Point(10, 51);
            this.lbl_SalesDate.Name = "lbl_SalesDate";
            this.lbl_SalesDate.Text = "Sale Date:";
            // 
            // ddl_SalesDate
            // 
            this.ddl_SalesDate.Location = new System.Drawing.Point(140, 48);
            this.ddl_SalesDate.Name = "ddl_SalesDate";
            this.ddl_SalesDate.Size = new System.Drawing.Size(200, 20);
            this.ddl_SalesDate.TabIndex = 1;
            // 
            // lbl_Sequence
            // 
            this.lbl_Sequence.AutoSize = true;
            this.lbl_Sequence.Location = new System.Drawing.Point(10, 77);
            this.lbl_Sequence.Name = "lbl_Sequence";
            this.lbl_Sequence.Text = "Sequence:";
            // 
            // txt_Sequence
            // 
            this.txt_Sequence.Location = new System.Drawing.Point(140, 74);
            this.txt_Sequence.Name = "txt_Sequence";
            this.txt_Sequence.Size = new System.Drawing.Size(200, 20);
            this.txt_Sequence.TabIndex = 2;
            // 
            // lbl_MapNumber
            // 
            this.lbl_MapNumber.AutoSize = true;
            this.lbl_MapNumber.Location = new System.Drawing.Point(10, 103);
            this.lbl_MapNumber.Name = "lbl_MapNumber";
            this.lbl_MapNumber.Text = "Map Number:";
            // 
            // txt_MapNumber
            // 
            this.txt_MapNumber.Location = new System.Drawing.Point(140, 100);
            this.txt_MapNumber.Name = "txt_MapNumber";
            this.txt_MapNumber.Size = new System.Drawing.Size(200, 20);
            this.txt_MapNumber.TabIndex = 3;
            // 
            // lbl_PropertyType
            // 
            this.lbl_PropertyType.AutoSize = true;
            this.lbl_PropertyType.Location = new System.Drawing.Point(10, 129);
            this.lbl_PropertyType.Name = "lbl_PropertyType";
            this.lbl_PropertyType.Text = "Property Type:";
            // 
            // txt_PropertyType
            // 
            this.txt_PropertyType.Location = new System.Drawing.Point(140, 126);
            this.txt_PropertyType.Name = "txt_PropertyType";
            this.txt_PropertyType.Size = new System.Drawing.Size(200, 20);
            this.txt_PropertyType.TabIndex = 4;
            // 
            // lbl_Priority
            // 
            this.lbl_Priority.AutoSize = true;
            this.lbl_Priority.Location = new System.Drawing.Point(10, 155);
            this.lbl_Priority.Name = "lbl_Priority";
            this.lbl_Priority.Text = "Priority:";
            // 
            // txt_Priority
            // 
            this.txt_Priority.Location = new System.Drawing.Point(140, 152);
            this.txt_Priority.Name = "txt_Priority";
            this.txt_Priority.Size = new System.Drawing.Size(200, 20);
            this.txt_Priority.TabIndex = 5;
            // 
            // lbl_Interested
            // 
            this.lbl_Interested.AutoSize = true;
            this.lbl_Interested.Location = new System.Drawing.Point(10, 181);
            this.lbl_Interested.Name = "lbl_Interested";
            this.lbl_Interested.Text = "Interested:";
            // 
            // ddl_Interested
            // 
            this.ddl_Interested.Items.AddRange(new object[] {"No", "Yes, some interest", "Yes, limited interest", "Yes, very interested"});
            this.ddl_Interested.Location = new System.Drawing.Point(140, 178);
            this.ddl_Interested.Name = "ddl_Interested";
            this.ddl_Interested.Size = new System.Drawing.Size(200, 20);
            this.ddl_Interested.TabIndex = 6;
            // 
            // lbl_Struck
            // 
            this.lbl_Struck.AutoSize = true;
            this.lbl_Struck.Location = new System.Drawing.Point(10, 207);
            this.lbl_Struck.Name = "lbl_Struck";
            this.lbl_Struck.Text = "Struck:";
            // 
            // ddl_Struck
            // 
            this.ddl_Struck.Items.AddRange(new object[] {"Yes", "No"});
            this.ddl_Struck.Location = new System.Drawing.Point(140, 204);
            this.ddl_Struck.Name = "ddl_Struck";
            this.ddl_Struck.Size = new System.Drawing.Size(200, 20);
            this.ddl_Struck.TabIndex = 7;
            // 
            // lbl_Holder
            // 
            this.lbl_Holder.AutoSize = true;
            this.lbl_Holder.Location = new System.Drawing.Point(10, 233);
            this.lbl_Holder.Name = "lbl_Holder";
            this.lbl_Holder.Text = "Holder:";
            // 
            // txt_Holder
            // 
            this.txt_Holder.Location = new System.Drawing.Point(140, 230);
            this.txt_Holder.Name = "txt_Holder";
            this.txt_Holder.Size = new System.Drawing.Size(200, 20);
            this.txt_Holder.TabIndex = 8;
            // 
            // lbl_Description
            // 
            this.lbl_Description.AutoSize = true;
            this.lbl_Description.Location = new System.Drawing.Point(10, 259);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Text = "Description:";
            // 
            // txt_Description
            // 
            this.txt_Description.Location = new System.Drawing.Point(140, 256);
            this.txt_Description.Name = "txt_Description";
            this.txt_Description.Size = new System.Drawing.Size(200, 20);
            this.txt_Description.TabIndex = 9;
            // 
            // lbl_Legal
            // 
            this.lbl_Legal.AutoSize = true;
            this.lbl_Legal.Location = new System.Drawing.Point(10, 285);
            this.lbl_Legal.Name = "lbl_Legal";
            this.lbl_Legal.Text = "Legal Info:";
            // 
            // txt_Legal
            // 
            this.txt_Legal.Location = new System.Drawing.Point(140, 282);
            this.txt_Legal.Name = "txt_Legal";
            this.txt_Legal.Size = new System.Drawing.Size(200, 20);
            this.txt_Legal.TabIndex = 10;
            // 
            // grp_Owner
            // 
            this.grp_Owner.Controls.Add(this.lbl_OwnerName);
            this.grp_Owner.Controls.Add(this.txt_OwnerName);
            this.grp_Owner.Controls.Add(this.lbl_OwnerAddressStreet1);
            this.grp_Owner.Controls.Add(this.txt_OwnerAddressStreet1);
            this.grp_Owner.Controls.Add(this.lbl_OwnerAddressStreet2);
            this.grp_Owner.Controls.Add(this.txt_OwnerAddressStreet2);
            this.grp_Owner.Controls.Add(this.lbl_OwnerAddressCity);
            this.grp_Owner.Controls.Add(this.txt_OwnerAddressCity);
            this.grp_Owner.Controls.Add(this.lbl_OwnerAddressState);
            this.grp_Owner.Controls.Add(this.txt_OwnerAddressState);
            this.grp_Owner.Controls.Add(this.lbl_OwnerAddressZip);
            this.grp_Owner.Controls.Add(this.txt_OwnerAddressZip);
            this.grp_Owner.Controls.Add(this.lbl_OwnerDeath);
            this.grp_Owner.Controls.Add(this.txt_OwnerDeath);
            this.grp_Owner.Controls.Add(this.chk_OwnerLivesAtPropertyOverride);
            this.grp_Owner.Controls.Add(this.chk_OwnerLivesAtProperty);
            this.grp_Owner.Location = new System.Drawing.Point(370, 10);
            this.grp_Owner.Name = "grp_Owner";
            this.grp_Owner.Size = new System.Drawing.Size(350, 266);
            this.grp_Owner.TabIndex = 1;
            this.grp_Owner.TabStop = false;
            this.grp_Owner.Text = "Owner";
            // 
            // lbl_OwnerName
            // 
            this.lbl_OwnerName.AutoSize = true;
            this.lbl_OwnerName.Location = new System.Drawing.Point(10, 25);
            this.lbl_OwnerName.Name = "lbl_OwnerName";
            this.lbl_OwnerName.Text = "Owner Name:";
            // 
            // txt_OwnerName
            // 
            this.txt_OwnerName.Location = new System.Drawing.Point(140, 22);
            this.txt_OwnerName.Name = "txt_OwnerName";
            this.txt_OwnerName.Size = new System.Drawing.Size(200, 20);
            this.txt_OwnerName.TabIndex = 0;
            // 
            // lbl_OwnerAddressStreet1
            // 
            this.lbl_OwnerAddressStreet1.AutoSize = true;
            this.lbl_OwnerAddressStreet1.Location = new System.Drawing.Point(10, 51);
            this.lbl_OwnerAddressStreet1.Name = "lbl_OwnerAddressStreet1";
            this.lbl_OwnerAddressStreet1.Text = "Street 1:";
            // 
            // txt_OwnerAddressStreet1
            // 
            this.txt_OwnerAddressStreet1.Location = new System.Drawing.Point(140, 48);
            this.txt_OwnerAddressStreet1.Name = "txt_OwnerAddressStreet1";
            this.txt_OwnerAddressStreet1.Size = new System.Drawing.Size(200, 20);
            this.txt_OwnerAddressStreet1.TabIndex = 1;
            // 
            // lbl_OwnerAddressStreet2
            // 
            this.lbl_OwnerAddressStreet2.AutoSize = true;
            this.lbl_OwnerAddressStreet2.Location = new System.Drawing.Point(10, 77);
            this.lbl_OwnerAddressStreet2.Name = "lbl_OwnerAddressStreet2";
            this.lbl_OwnerAddressStreet2.Text = "Street 2:";
            // 
            // txt_OwnerAddressStreet2
            // 
            this.txt_OwnerAddressStreet2.Location = new System.Drawing.Point(140, 74);
            this.txt_OwnerAddressStreet2.Name = "txt_OwnerAddressStreet2";
            this.txt_OwnerAddressStreet2.Size = new System.Drawing.Size(200, 20);
            this.txt_OwnerAddressStreet2.TabIndex = 2;
            // 
            // lbl_OwnerAddressCity
            // 
            this.lbl_OwnerAddressCity.AutoSize = true;
            this.lbl_OwnerAddressCity.Location = new System.Drawing.Point(10, 103);
            this.lbl_OwnerAddressCity.Name = "lbl_OwnerAddressCity";
            this.lbl_OwnerAddressCity.Text = "City:";
            // 
            // txt_OwnerAddressCity
            // 
            this.txt_OwnerAddressCity.Location = new System.Drawing.Point(140, 100);
            this.txt_OwnerAddressCity.Name = "txt_OwnerAddressCity";
            this.txt_OwnerAddressCity.Size = new System.Drawing.Size(200, 20);
            this.txt_OwnerAddressCity.TabIndex = 3;
            // 
            // lbl_OwnerAddressState
            // 
            this.lbl_OwnerAddressState.AutoSize = true;
            this.lbl_OwnerAddressState.Location = new System.Drawing.Point(10, 129);
            this.lbl_OwnerAddressState.Name = "lbl_OwnerAddressState";
            this.lbl_OwnerAddressState.Text = "State:";
            // 
            // txt_OwnerAddressState
            // 
            this.txt_OwnerAddressState.Location = new System.Drawing.Point(140, 126);
            this.txt_OwnerAddressState.Name = "txt_OwnerAddressState";
            this.txt_OwnerAddressState.Size = new System.Drawing.Size(200, 20);
            this.txt_OwnerAddressState.TabIndex = 4;
            // 
            // lbl_OwnerAddressZip
            // 
            this.lbl_OwnerAddressZip.AutoSize = true;
            this.lbl_OwnerAddressZip.Location = new System.Drawing.Point(10, 155);
            this.lbl_OwnerAddressZip.Name = "lbl_OwnerAddressZip";
            this.lbl_OwnerAddressZip.Text = "Zip:";
            // 
            // txt_OwnerAddressZip
            // 
            this.txt_OwnerAddressZip.Location = new System.Drawing.Point(140, 152);
            this.txt_OwnerAddressZip.Name = "txt_OwnerAddressZip";
            this.txt_OwnerAddressZip.Size = new System.Drawing.Size(200, 20);
            this.txt_OwnerAddressZip.TabIndex = 5;
            // 
            // lbl_OwnerDeath
            // 
            this.lbl_OwnerDeath.AutoSize = true;
            this.lbl_OwnerDeath.Location = new System.Drawing.Point(10, 181);
            this.lbl_OwnerDeath.Name = "lbl_OwnerDeath";
            this.lbl_OwnerDeath.Text = "Owner Death:";
            // 
            // txt_OwnerDeath
            // 
            this.txt_OwnerDeath.Location = new System.Drawing.Point(140, 178);
            this.txt_OwnerDeath.Name = "txt_OwnerDeath";
            this.txt_OwnerDeath.Size = new System.Drawing.Size(200, 20);
            this.txt_OwnerDeath.TabIndex = 6;
            // 
            // chk_OwnerLivesAtPropertyOverride
            // 
            this.chk_OwnerLivesAtPropertyOverride.AutoSize = true;
            this.chk_OwnerLivesAtPropertyOverride.Location = new System.Drawing.Point(10, 206);
            this.chk_OwnerLivesAtPropertyOverride.Name = "chk_OwnerLivesAtPropertyOverride";
            this.chk_OwnerLivesAtPropertyOverride.TabIndex = 7;
            this.chk_OwnerLivesAtPropertyOverride.Text = "Set Owner at Property by Hand";
            // 
            // chk_OwnerLivesAtProperty
            // 
            this.chk_OwnerLivesAtProperty.AutoSize = true;
            this.chk_OwnerLivesAtProperty.Location = new System.Drawing.Point(10, 232);
            this.chk_OwnerLivesAtProperty.Name = "chk_OwnerLivesAtProperty";
            this.chk_OwnerLivesAtProperty.TabIndex = 8;
            this.chk_OwnerLivesAtProperty.Text = "Owner Lives at Property";
            // 
            // grp_PhysicalAddress
            // 
            this.grp_PhysicalAddress.Controls.Add(this.lbl_PhysicalAddressStreet1);
            this.grp_PhysicalAddress.Controls.Add(this.txt_PhysicalAddressStreet1);
            this.grp_PhysicalAddress.Controls.Add(this.lbl_PhysicalAddressStreet2);
            this.grp_PhysicalAddress.Controls.Add(this.txt_PhysicalAddressStreet2);
            this.grp_PhysicalAddress.Controls.Add(this.lbl_PhysicalAddressCity);
            this.grp_PhysicalAddress.Controls.Add(this.txt_PhysicalAddressCity);
            this.grp_PhysicalAddress.Controls.Add(this.lbl_PhysicalAddressState);
            this.grp_PhysicalAddress.Controls.Add(this.txt_PhysicalAddressState);
            this.grp_PhysicalAddress.Controls.Add(this.lbl_PhysicalAddressZip);
            this.grp_PhysicalAddress.Controls.Add(this.txt_PhysicalAddressZip);
            this.grp_PhysicalAddress.Location = new System.Drawing.Point(370, 286);
            this.grp_PhysicalAddress.Name = "grp_PhysicalAddress";
            this.grp_PhysicalAddress.Size = new System.Drawing.Size(350, 162);
            this.grp_PhysicalAddress.TabIndex = 2;
            this.grp_PhysicalAddress.TabStop = false;
            this.grp_PhysicalAddress.Text = "Property Address";
            // 
            // lbl_PhysicalAddressStreet1
            // 
            this.lbl_PhysicalAddressStreet1.AutoSize = true;
            this.lbl_PhysicalAddressStreet1.Location = new System.Drawing.Point(10, 25);
            this.lbl_PhysicalAddressStreet1.Name = "lbl_PhysicalAddressStreet1";
            this.lbl_PhysicalAddressStreet1.Text = "Street 1:";
            // 
            // txt_PhysicalAddressStreet1
            // 
            this.txt_PhysicalAddressStreet1.Location = new System.Drawing.Point(140, 22);
            this.txt_PhysicalAddressStreet1.Name = "txt_PhysicalAddressStreet1";
            this.txt_PhysicalAddressStreet1.Size = new System.Drawing.Size(200, 20);
            this.txt_PhysicalAddressStreet1.TabIndex = 0;
            // 
            // lbl_PhysicalAddressStreet2
            // 
            this.lbl_PhysicalAddressStreet2.AutoSize = true;
            this.lbl_PhysicalAddressStreet2.Location = new System.Drawing.Point(10, 51);
            this.lbl_PhysicalAddressStreet2.Name = "lbl_PhysicalAddressStreet2";
            this.lbl_PhysicalAddressStreet2.Text = "Street 2:";
            // 
            // txt_PhysicalAddressStreet2
            // 
            this.txt_PhysicalAddressStreet2.Location = new System.Drawing.Point(140, 48);
            this.txt_PhysicalAddressStreet2.Name = "txt_PhysicalAddressStreet2";
            this.txt_PhysicalAddressStreet2.Size = new System.Drawing.Size(200, 20);
            this.txt_PhysicalAddressStreet2.TabIndex = 1;
            // 
            // lbl_PhysicalAddressCity
            // 
            this.lbl_PhysicalAddressCity.AutoSize = true;
            this.lbl_PhysicalAddressCity.Location = new System.Drawing.Point(10, 77);
            this.lbl_PhysicalAddressCity.Name = "lbl_PhysicalAddressCity";
            this.lbl_PhysicalAddressCity.Text = "City:";
            // 
            // txt_PhysicalAddressCity
            // 
            this.txt_PhysicalAddressCity.Location = new System.Drawing.Point(140, 74);
            this.txt_PhysicalAddressCity.Name = "txt_PhysicalAddressCity";
            this.txt_PhysicalAddressCity.Size = new System.Drawing.Size(200, 20);
            this.txt_PhysicalAddressCity.TabIndex = 2;
            // 
            // lbl_PhysicalAddressState
            // 
            this.lbl_PhysicalAddressState.AutoSize = true;
            this.lbl_PhysicalAddressState.Location = new System.Drawing.Point(10, 103);
            this.lbl_PhysicalAddressState.Name = "lbl_PhysicalAddressState";
            this.lbl_PhysicalAddressState.Text = "State:";
            // 
            // txt_PhysicalAddressState
            // 
            this.txt_PhysicalAddressState.Location = new System.Drawing.Point(140, 100);
            this.txt_PhysicalAddressState.Name = "txt_PhysicalAddressState";
            this.txt_PhysicalAddressState.Size = new System.Drawing.Size(200, 20);
            this.txt_PhysicalAddressState.TabIndex = 3;
            // 
            // lbl_PhysicalAddressZip
            // 
            this.lbl_PhysicalAddressZip.AutoSize = true;
            this.lbl_PhysicalAddressZip.Location = new System.Drawing.Point(10, 129);
            this.lbl_PhysicalAddressZip.Name = "lbl_PhysicalAddressZip";
            this.lbl_PhysicalAddressZip.Text = "Zip:";
            // 
            // txt_PhysicalAddressZip
            // 
            this.txt_PhysicalAddressZip.Location = new System.Drawing.Point(140, 126);
            this.txt_PhysicalAddressZip.Name = "txt_PhysicalAddressZip";
            this.txt_PhysicalAddressZip.Size = new System.Drawing.Size(200, 20);
            this.txt_PhysicalAddressZip.TabIndex = 4;
            // 
            // tab_Values
            // 
            this.tab_Values.Controls.Add(this.grp_Values);
            this.tab_Values.Controls.Add(this.grp_Land);
            this.tab_Values.Controls.Add(this.grp_Purchase);
            this.tab_Values.Controls.Add(this.grp_Redemption);
            this.tab_Values.Name = "tab_Values";
            this.tab_Values.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Values.TabIndex = 1;
            this.tab_Values.Text = "Values";
            // 
            // grp_Values
            // 
            this.grp_Values.Controls.Add(this.lbl_LandValue);
            this.grp_Values.Controls.Add(this.txt_LandValue);
            this.grp_Values.Controls.Add(this.lbl_ImprovementValue);
            this.grp_Values.Controls.Add(this.txt_ImprovementValue);
            this.grp_Values.Controls.Add(this.lbl_AccessoryValue);
            this.grp_Values.Controls.Add(this.txt_AccessoryValue);
            this.grp_Values.Controls.Add(this.lbl_TotalValue);
            this.grp_Values.Controls.Add(this.txt_TotalValue);
            this.grp_Values.Controls.Add(this.lbl_MarketValue);
            this.grp_Values.Controls.Add(this.txt_MarketValue);
            this.grp_Values.Controls.Add(this.lbl_MinimumBid);
            this.grp_Values.Controls.Add(this.txt_MinimumBid);
            this.grp_Values.Controls.Add(this.lbl_LastYearTaxesPaid);
            this.grp_Values.Controls.Add(this.txt_LastYearTaxesPaid);
            this.grp_Values.Location = new System.Drawing.Point(10, 10);
            this.grp_Values.Name = "grp_Values";
            this.grp_Values.Size = new System.Drawing.Size(350, 214);
            this.grp_Values.TabIndex = 0;
            this.grp_Values.TabStop = false;
            this.grp_Values.Text = "Values";
            // 
            // lbl_LandValue
            // 
            this.lbl_LandValue.AutoSize = true;
            this.lbl_LandValue.Location = new System.Drawing.Point(10, 25);
            this.lbl_LandValue.Name = "lbl_LandValue";
            this.lbl_LandValue.Text = "Land Value:";
            // 
            // txt_LandValue
            // 
            this.txt_LandValue.Location = new System.Drawing.Point(140, 22);
            this.txt_LandValue.Name = "txt_LandValue";
            this.txt_LandValue.Size = new System.Drawing.Size(200, 20);
            this.txt_LandValue.TabIndex = 0;
            // 
            // lbl_ImprovementValue
            // 
            this.lbl_ImprovementValue.AutoSize = true;
            this.lbl_ImprovementValue.Location = new System.Drawing.Point(10, 51);
            this.lbl_ImprovementValue.Name = "lbl_ImprovementValue";
            this.lbl_ImprovementValue.Text = "Improvement Value:";
            // 
            // txt_ImprovementValue
            // 
            this.txt_ImprovementValue.Location = new System.Drawing.Point(140, 48);
            this.txt_ImprovementValue.Name = "txt_ImprovementValue";
            this.txt_ImprovementValue.Size = new System.Drawing.Size(200, 20);
            this.txt_ImprovementValue.TabIndex = 1;
            // 
            // lbl_AccessoryValue
            // 
            this.lbl_AccessoryValue.AutoSize = true;
            this.lbl_AccessoryValue.Location = new System.Drawing.Point(10, 77);
            this.lbl_AccessoryValue.Name = "lbl_AccessoryValue";
            this.lbl_AccessoryValue.Text = "Accessory Value:";
            // 
            // txt_AccessoryValue
            // 
            this.txt_AccessoryValue.Location = new System.Drawing.Point(140, 74);
            this.txt_AccessoryValue.Name = "txt_AccessoryValue";
            this.txt_AccessoryValue.Size = new System.Drawing.Size(200, 20);
            this.txt_AccessoryValue.TabIndex = 2;
            // 
            // lbl_TotalValue
            // 
            this.lbl_TotalValue.AutoSize = true;
            this.lbl_TotalValue.Location = new System.Drawing.Point(10, 103);
            this.lbl_TotalValue.Name = "lbl_TotalValue";
            this.lbl_TotalValue.Text = "Total Value:";
            // 
            // txt_TotalValue
            // 
            this.txt_TotalValue.Location = new System.Drawing.Point(140, 100);
            this.txt_TotalValue.Name = "txt_TotalValue";
            this.txt_TotalValue.Size = new System.Drawing.Size(200, 20);
            this.txt_TotalValue.TabIndex = 3;
            // 
            // lbl_MarketValue
            // 
            this.lbl_MarketValue.AutoSize = true;
            this.lbl_MarketValue.Location = new System.Drawing.Point(10, 129);
            this.lbl_MarketValue.Name = "lbl_MarketValue";
            this.lbl_MarketValue.Text = "Market Value:";
            // 
            // txt_MarketValue
            // 
            this.txt_MarketValue.Location = new System.Drawing.Point(140, 126);
            this.txt_MarketValue.Name = "txt_MarketValue";
            this.txt_MarketValue.Size = new System.Drawing.Size(200, 20);
            this.txt_MarketValue.TabIndex = 4;
            // 
            // lbl_MinimumBid
            // 
            this.lbl_MinimumBid.AutoSize = true;
            this.lbl_MinimumBid.Location = new System.Drawing.Point(10, 155);
            this.lbl_MinimumBid.Name = "lbl_MinimumBid";
            this.lbl_MinimumBid.Text = "Minimum Bid:";
            // 
            // txt_MinimumBid
            // 
            this.txt_MinimumBid.Location = new System.Drawing.Point(140, 152);
            this.txt_MinimumBid.Name = "txt_MinimumBid";
            this.txt_MinimumBid.Size = new System.Drawing.Size(200, 20);
            this.txt_MinimumBid.TabIndex = 5;
            // 
            // lbl_LastYearTaxesPaid
            // 
            this.lbl_LastYearTaxesPaid.AutoSize = true;
            this.lbl_LastYearTaxesPaid.Location = new System.Drawing.Point(10, 181);
            this.lbl_LastYearTaxesPaid.Name = "lbl_LastYearTaxesPaid";
            this.lbl_LastYearTaxesPaid.Text = "Last Year Taxes Paid:";
            // 
            // txt_LastYearTaxesPaid
            // 
            this.txt_LastYearTaxesPaid.Location = new System.Drawing.Point(140, 178);
            this.txt_LastYearTaxesPaid.Name = "txt_LastYearTaxesPaid";
            this.txt_LastYearTaxesPaid.Size = new System.Drawing.Size(200, 20);
            this.txt_LastYearTaxesPaid.TabIndex = 6;
            // 
            // grp_Land
            // 
            this.grp_Land.Controls.Add(this.lbl_LandArea);
            this.grp_Land.Controls.Add(this.txt_LandArea);
            this.grp_Land.Controls.Add(this.lbl_Acres);
            this.grp_Land.Controls.Add(this.txt_Acres);
            this.grp_Land.Controls.Add(this.lbl_LandType);
            this.grp_Land.Controls.Add(this.txt_LandType);
            this.grp_Land.Controls.Add(this.lbl_HomesteadExemption);
            this.grp_Land.Controls.Add(this.txt_HomesteadExemption);
            this.grp_Land.Location = new System.Drawing.Point(10, 234);
            this.grp_Land.Name = "grp_Land";
            this.grp_Land.Size = new System.Drawing.Size(350, 136);
            this.grp_Land.TabIndex = 1;
            this.grp_Land.TabStop = false;
            this.grp_Land.Text = "Land";
            // 
            // lbl_LandArea
            // 
            this.lbl_LandArea.AutoSize = true;
            this.lbl_LandArea.Location = new System.Drawing.Point(10, 25);
            this.lbl_LandArea.Name = "lbl_LandArea";
            this.lbl_LandArea.Text = "Land Area:";
            // 
            // txt_LandArea
            // 
            this.txt_LandArea.Location = new System.Drawing.Point(140, 22);
            this.txt_LandArea.Name = "txt_LandArea";
            this.txt_LandArea.Size = new System.Drawing.Size(200, 20);
            this.txt_LandArea.TabIndex = 0;
            // 
            // lbl_Acres
            // 
            this.lbl_Acres.AutoSize = true;
            this.lbl_Acres.Location = new System.Drawing.Point(10, 51);
            this.lbl_Acres.Name = "lbl_Acres";
            this.lbl_Acres.Text = "Acres:";
            // 
            // txt_Acres
            // 
            this.txt_Acres.Location = new System.Drawing.Point(140, 48);
            this.txt_Acres.Name = "txt_Acres";
            this.txt_Acres.Size = new System.Drawing.Size(200, 20);
            this.txt_Acres.TabIndex = 1;
            // 
            // lbl_LandType
            // 
            this.lbl_LandType.AutoSize = true;
            this.lbl_LandType.Location = new System.Drawing.Point(10, 77);
            this.lbl_LandType.Name = "lbl_LandType";
            this.lbl_LandType.Text = "Land Type:";
            // 
            // txt_LandType
            // 
            this.txt_LandType.Location = new System.Drawing.Point(140, 74);
            this.txt_LandType.Name = "txt_LandType";
            this.txt_LandType.Size = new System.Drawing.Size(200, 20);
            this.txt_LandType.TabIndex = 2;
            // 
            // lbl_HomesteadExemption
            // 
            this.lbl_HomesteadExemption.AutoSize = true;
            this.lbl_HomesteadExemption.Location = new System.Drawing.Point(10, 103);
            this.lbl_HomesteadExemption.Name = "lbl_HomesteadExemption";
            this.lbl_HomesteadExemption.Text = "Homestead Exemption:";
            // 
            // txt_HomesteadExemption
            // 
            this.txt_HomesteadExemption.Location = new System.Drawing.Point(140, 100);
            this.txt_HomesteadExemption.Name = "txt_HomesteadExemption";
            this.txt_HomesteadExemption.Size = new System.Drawing.Size(200, 20);
            this.txt_HomesteadExemption.TabIndex = 3;
            // 
            // grp_Purchase
            // 
            this.grp_Purchase.Controls.Add(this.lbl_Budgeted);
            this.grp_Purchase.Controls.Add(this.txt_Budgeted);
            this.grp_Purchase.Controls.Add(this.lbl_Bought);
            this.grp_Purchase.Controls.Add(this.txt_Bought);
            this.grp_Purchase.Controls.Add(this.lbl_DeedNumber);
            this.grp_Purchase.Controls.Add(this.txt_DeedNumber);
            this.grp_Purchase.Controls.Add(this.lbl_DeedDate);
            this.grp_Purchase.Controls.Add(this.dt_DeedDate);
            this.grp_Purchase.Location = new System.Drawing.Point(370, 10);
            this.grp_Purchase.Name = "grp_Purchase";
            this.grp_Purchase.Size = new System.Drawing.Size(350, 136);
            this.grp_Purchase.TabIndex = 2;
            this.grp_Purchase.TabStop = false;
            this.grp_Purchase.Text = "Purchase";
            // 
            // lbl_Budgeted
            // 
            this.lbl_Budgeted.AutoSize = true;
            this.lbl_Budgeted.Location = new System.Drawing.Point(10, 25);
            this.lbl_Budgeted.Name = "lbl_Budgeted";
            this.lbl_Budgeted.Text = "Budgeted:";
            // 
            // txt_Budgeted
            // 
            this.txt_Budgeted.Location = new System.Drawing.Point(140, 22);
            this.txt_Budgeted.Name = "txt_Budgeted";
            this.txt_Budgeted.Size = new System.Drawing.Size(200, 20);
            this.txt_Budgeted.TabIndex = 0;
            // 
            // lbl_Bought
            // 
            this.lbl_Bought.AutoSize = true;
            this.lbl_Bought.Location = new System.Drawing.Point(10, 51);
            this.lbl_Bought.Name = "lbl_Bought";
            this.lbl_Bought.Text = "Bought:";
            // 
            // txt_Bought
            // 
            this.txt_Bought.Location = new System.Drawing.Point(140, 48);
            this.txt_Bought.Name = "txt_Bought";
            this.txt_Bought.Size = new System.Drawing.Size(200, 20);
            this.txt_Bought.TabIndex = 1;
            // 
            // lbl_DeedNumber
            // 
            this.lbl_DeedNumber.AutoSize = true;
            this.lbl_DeedNumber.Location = new System.Drawing.Point(10, 77);
            this.lbl_DeedNumber.Name = "lbl_DeedNumber";
            this.lbl_DeedNumber.Text = "Deed Number:";
            // 
            // txt_DeedNumber
            // 
            this.txt_DeedNumber.Location = new System.Drawing.Point(140, 74);
            this.txt_DeedNumber.Name = "txt_DeedNumber";
            this.txt_DeedNumber.Size = new System.Drawing.Size(200, 20);
            this.txt_DeedNumber.TabIndex = 2;
            // 
            // lbl_DeedDate
            // 
            this.lbl_DeedDate.AutoSize = true;
            this.lbl_DeedDate.Location = new System.Drawing.Point(10, 103);
            this.lbl_DeedDate.Name = "lbl_DeedDate";
            this.lbl_DeedDate.Text = "Deed Date:";
            // 
            // dt_DeedDate
            // 
            this.dt_DeedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_DeedDate.Location = new System.Drawing.Point(140, 100);
            this.dt_DeedDate.Name = "dt_DeedDate";
            this.dt_DeedDate.Size = new System.Drawing.Size(200, 20);
            this.dt_DeedDate.TabIndex = 3;
            // 
            // grp_Redemption
            // 
            this.grp_Redemption.Controls.Add(this.lbl_RedeemedType);
            this.grp_Redemption.Controls.Add(this.ddl_RedeemedType);
            this.grp_Redemption.Controls.Add(this.lbl_RedeemedDate);
            this.grp_Redemption.Controls.Add(this.dt_RedeemedDate);
            this.grp_Redemption.Controls.Add(this.lbl_RedeemedAmount);
            this.grp_Redemption.Controls.Add(this.txt_RedeemedAmount);
            this.grp_Redemption.Location = new System.Drawing.Point(370, 156);
            this.grp_Redemption.Name = "grp_Redemption";
            this.grp_Redemption.Size = new System.Drawing.Size(350, 110);
            this.grp_Redemption.TabIndex = 3;
            this.grp_Redemption.TabStop = false;
            this.grp_Redemption.Text = "Redemption";
            // 
            // lbl_RedeemedType
            // 
            this.lbl_RedeemedType.AutoSize = true;
            this.lbl_RedeemedType.Location = new System.Drawing.Point(10, 25);
            this.lbl_RedeemedType.Name = "lbl_RedeemedType";
            this.lbl_RedeemedType.Text = "Redeemed Type:";
            // 
            // ddl_RedeemedType
            // 
            this.ddl_RedeemedType.Items.AddRange(new object[] {"Redeemed", "Capital Gains"});
            this.ddl_RedeemedType.Location = new System.Drawing.Point(140, 22);
            this.ddl_RedeemedType.Name = "ddl_RedeemedType";
            this.ddl_RedeemedType.Size = new System.Drawing.Size(200, 20);
            this.ddl_RedeemedType.TabIndex = 0;
            // 
            // lbl_RedeemedDate
            // 
            this.lbl_RedeemedDate.AutoSize = true;
            this.lbl_RedeemedDate.Location = new System.Drawing.Point(10, 51);
            this.lbl_RedeemedDate.Name = "lbl_RedeemedDate";
            this.lbl_RedeemedDate.Text = "Redeemed Date:";
            // 
            // dt_RedeemedDate
            // 
            this.dt_RedeemedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_RedeemedDate.Location = new System.Drawing.Point(140, 48);
            this.dt_RedeemedDate.Name = "dt_RedeemedDate";
            this.dt_RedeemedDate.Size = new System.Drawing.Size(200, 20);
            this.dt_RedeemedDate.TabIndex = 1;
            // 
            // lbl_RedeemedAmount
            // 
            this.lbl_RedeemedAmount.AutoSize = true;
            this.lbl_RedeemedAmount.Location = new System.Drawing.Point(10, 77);
            this.lbl_RedeemedAmount.Name = "lbl_RedeemedAmount";
            this.lbl_RedeemedAmount.Text = "Redeemed Amount:";
            // 
            // txt_RedeemedAmount
            // 
            this.txt_RedeemedAmount.Location = new System.Drawing.Point(140, 74);
            this.txt_RedeemedAmount.Name = "txt_RedeemedAmount";
            this.txt_RedeemedAmount.Size = new System.Drawing.Size(200, 20);
            this.txt_RedeemedAmount.TabIndex = 2;
            // 
            // tab_Notes
            // 
            this.tab_Notes.Controls.Add(this.txt_Notes);
            this.tab_Notes.Name = "tab_Notes";
            this.tab_Notes.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Notes.TabIndex = 2;
            this.tab_Notes.Text = "Notes";
            // 
            // txt_Notes
            // 
            this.txt_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Notes.Multiline = true;
            this.txt_Notes.Name = "txt_Notes";
            this.txt_Notes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Notes.TabIndex = 0;
            // 
            // tab_Documents
            // 
            this.tab_Documents.Controls.Add(this.obj_Documents);
            this.tab_Documents.Name = "tab_Documents";
            this.tab_Documents.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Documents.TabIndex = 3;
            this.tab_Documents.Text = "Documents";
            // 
            // obj_Documents
            // 
            this.obj_Documents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obj_Documents.Name = "obj_Documents";
            this.obj_Documents.TabIndex = 0;
            // 
            // tab_Photos
            // 
            this.tab_Photos.Controls.Add(this.pnl_Photos);
            this.tab_Photos.Name = "tab_Photos";
            this.tab_Photos.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Photos.TabIndex = 4;
            this.tab_Photos.Text = "Photos";
            // 
            // pnl_Photos
            // 
            this.pnl_Photos.AutoScroll = true;
            this.pnl_Photos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Photos.Name = "pnl_Photos";
            this.pnl_Photos.TabIndex = 0;
            // 
            // pnl_Buttons
            // 
            this.pnl_Buttons.Controls.Add(this.btn_Save);
            this.pnl_Buttons.Controls.Add(this.btn_Delete);
            this.pnl_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Buttons.Name = "pnl_Buttons";
            this.pnl_Buttons.Size = new System.Drawing.Size(740, 35);
            this.pnl_Buttons.TabIndex = 1;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(10, 6);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 0;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(95, 6);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 23);
            this.btn_Delete.TabIndex = 1;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // PropertyDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 560);
            this.Controls.Add(this.tab_Property);
            this.Controls.Add(this.pnl_Buttons);
            this.Name = "PropertyDetailForm";
            this.Text = "Property Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PropertyDetailForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PropertyDetailForm_FormClosed);
            this.Load += new System.EventHandler(this.PropertyDetailForm_Load);
            this.tab_Property.ResumeLayout(false);
            this.tab_General.ResumeLayout(false);
            this.tab_Values.ResumeLayout(false);
            this.tab_Notes.ResumeLayout(false);
            this.tab_Documents.ResumeLayout(false);
            this.tab_Photos.ResumeLayout(false);
            this.grp_Property.ResumeLayout(false);
            this.grp_Property.PerformLayout();
            this.grp_Owner.ResumeLayout(false);
            this.grp_Owner.PerformLayout();
            this.grp_PhysicalAddress.ResumeLayout(false);
            this.grp_PhysicalAddress.PerformLayout();
            this.grp_Values.ResumeLayout(false);
            this.grp_Values.PerformLayout();
            this.grp_Land.ResumeLayout(false);
            this.grp_Land.PerformLayout();
            this.grp_Purchase.ResumeLayout(false);
            this.grp_Purchase.PerformLayout();
            this.grp_Redemption.ResumeLayout(false);
            this.grp_Redemption.PerformLayout();
            this.pnl_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private PropertyManager.UserControls.CustomTabControl tab_Property;
        private PropertyManager.UserControls.CustomTabPage tab_General;
        private PropertyManager.UserControls.CustomTabPage tab_Values;
        private PropertyManager.UserControls.CustomGroupBox grp_Property;
        private System.Windows.Forms.Label lbl_County;
        private System.Windows.Forms.ComboBox ddl_County;
        private System.Windows.Forms.Label lbl_SalesDate;
        private System.Windows.Forms.ComboBox ddl_SalesDate;
        private System.Windows.Forms.Label lbl_Sequence;
        private System.Windows.Forms.TextBox txt_Sequence;
        private System.Windows.Forms.Label lbl_MapNumber;
        public System.Windows.Forms.TextBox txt_MapNumber;
        private System.Windows.Forms.Label lbl_PropertyType;
        private System.Windows.Forms.TextBox txt_PropertyType;
        private System.Windows.Forms.Label lbl_Priority;
        private System.Windows.Forms.TextBox txt_Priority;
        private System.Windows.Forms.Label lbl_Interested;
        private System.Windows.Forms.ComboBox ddl_Interested;
        private System.Windows.Forms.Label lbl_Struck;
        private System.Windows.Forms.ComboBox ddl_Struck;
        private System.Windows.Forms.Label lbl_Holder;
        private System.Windows.Forms.TextBox txt_Holder;
        private System.Windows.Forms.Label lbl_Description;
        private System.Windows.Forms.TextBox txt_Description;
        private System.Windows.Forms.Label lbl_Legal;
        private System.Windows.Forms.TextBox txt_Legal;
        private PropertyManager.UserControls.CustomGroupBox grp_Owner;
        private System.Windows.Forms.Label lbl_OwnerName;
        private System.Windows.Forms.TextBox txt_OwnerName;
        private System.Windows.Forms.Label lbl_OwnerAddressStreet1;
        private System.Windows.Forms.TextBox txt_OwnerAddressStreet1;
        private System.Windows.Forms.Label lbl_OwnerAddressStreet2;
        private System.Windows.Forms.TextBox txt_OwnerAddressStreet2;
        private System.Windows.Forms.Label lbl_OwnerAddressCity;
        private System.Windows.Forms.TextBox txt_OwnerAddressCity;
        private System.Windows.Forms.Label lbl_OwnerAddressState;
        private System.Windows.Forms.TextBox txt_OwnerAddressState;
        private System.Windows.Forms.Label lbl_OwnerAddressZip;
        private System.Windows.Forms.TextBox txt_OwnerAddressZip;
        private System.Windows.Forms.Label lbl_OwnerDeath;
        private System.Windows.Forms.TextBox txt_OwnerDeath;
        private System.Windows.Forms.CheckBox chk_OwnerLivesAtPropertyOverride;
        private System.Windows.Forms.CheckBox chk_OwnerLivesAtProperty;
        private PropertyManager.UserControls.CustomGroupBox grp_PhysicalAddress;
        private System.Windows.Forms.Label lbl_PhysicalAddressStreet1;
        private System.Windows.Forms.TextBox txt_PhysicalAddressStreet1;
        private System.Windows.Forms.Label lbl_PhysicalAddressStreet2;
        private System.Windows.Forms.TextBox txt_PhysicalAddressStreet2;
        private System.Windows.Forms.Label lbl_PhysicalAddressCity;
        private System.Windows.Forms.TextBox txt_PhysicalAddressCity;
        private System.Windows.Forms.Label lbl_PhysicalAddressState;
        private System.Windows.Forms.TextBox txt_PhysicalAddressState;
        private System.Windows.Forms.Label lbl_PhysicalAddressZip;
        private System.Windows.Forms.TextBox txt_PhysicalAddressZip;
        private PropertyManager.UserControls.CustomGroupBox grp_Values;
        private System.Windows.Forms.Label lbl_LandValue;
        private System.Windows.Forms.TextBox txt_LandValue;
        private System.Windows.Forms.Label lbl_ImprovementValue;
        private System.Windows.Forms.TextBox txt_ImprovementValue;
        private System.Windows.Forms.Label lbl_AccessoryValue;
        private System.Windows.Forms.TextBox txt_AccessoryValue;
        private System.Windows.Forms.Label lbl_TotalValue;
        private System.Windows.Forms.TextBox txt_TotalValue;
        private System.Windows.Forms.Label lbl_MarketValue;
        private System.Windows.Forms.TextBox txt_MarketValue;
        private System.Windows.Forms.Label lbl_MinimumBid;
        private System.Windows.Forms.TextBox txt_MinimumBid;
        private System.Windows.Forms.Label lbl_LastYearTaxesPaid;
        private System.Windows.Forms.TextBox txt_LastYearTaxesPaid;
        private PropertyManager.UserControls.CustomGroupBox grp_Land;
        private System.Windows.Forms.Label lbl_LandArea;
        private System.Windows.Forms.TextBox txt_LandArea;
        private System.Windows.Forms.Label lbl_Acres;
        private System.Windows.Forms.TextBox txt_Acres;
        private System.Windows.Forms.Label lbl_LandType;
        private System.Windows.Forms.TextBox txt_LandType;
        private System.Windows.Forms.Label lbl_HomesteadExemption;
        private System.Windows.Forms.TextBox txt_HomesteadExemption;
        private PropertyManager.UserControls.CustomGroupBox grp_Purchase;
        private System.Windows.Forms.Label lbl_Budgeted;
        private System.Windows.Forms.TextBox txt_Budgeted;
        private System.Windows.Forms.Label lbl_Bought;
        private System.Windows.Forms.TextBox txt_Bought;
        private System.Windows.Forms.Label lbl_DeedNumber;
        private System.Windows.Forms.TextBox txt_DeedNumber;
        private System.Windows.Forms.Label lbl_DeedDate;
        private PropertyManager.UserControls.NullableDateTimePicker dt_DeedDate;
        private PropertyManager.UserControls.CustomGroupBox grp_Redemption;
        private System.Windows.Forms.Label lbl_RedeemedType;
        private System.Windows.Forms.ComboBox ddl_RedeemedType;
        private System.Windows.Forms.Label lbl_RedeemedDate;
        private PropertyManager.UserControls.NullableDateTimePicker dt_RedeemedDate;
        private System.Windows.Forms.Label lbl_RedeemedAmount;
        private System.Windows.Forms.TextBox txt_RedeemedAmount;
        private PropertyManager.UserControls.CustomTabPage tab_Notes;
        private System.Windows.Forms.TextBox txt_Notes;
        private PropertyManager.UserControls.CustomTabPage tab_Documents;
        private PropertyManager.UserControls.DocumentAttachmentControl obj_Documents;
        private PropertyManager.UserControls.CustomTabPage tab_Photos;
        private System.Windows.Forms.FlowLayoutPanel pnl_Photos;
        private System.Windows.Forms.Panel pnl_Buttons;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Delete;
    }
}

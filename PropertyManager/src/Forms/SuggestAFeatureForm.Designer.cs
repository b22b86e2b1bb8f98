namespace PropertyManager.Forms
{
    partial class SuggestAFeatureForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuggestAFeatureForm));
            this.btn_Submit = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.customPanel2 = new PropertyManager.UserControls.CustomPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_Idea = new System.Windows.Forms.TextBox();
            this.customPanel1 = new PropertyManager.UserControls.CustomPanel();
            this.customPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Submit
            // 
            this.btn_Submit.Location = new System.Drawing.Point(3, 6);
            this.btn_Submit.Name = "btn_Submit";
            this.btn_Submit.Size = new System.Drawing.Size(92, 23);
            this.btn_Submit.TabIndex = 1;
            this.btn_Submit.Text = "Submit";
            this.btn_Submit.UseVisualStyleBackColor = true;
            this.btn_Submit.Click += new System.EventHandler(this.btn_Submit_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(310, 6);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(92, 23);
            this.btn_Cancel.TabIndex = 0;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // customPanel2
            // 
            this.customPanel2.Controls.Add(this.groupBox1);
            this.customPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPanel2.Location = new System.Drawing.Point(5, 5);
            this.customPanel2.Name = "customPanel2";
            this.customPanel2.Padding = new System.Windows.Forms.Padding(3);
            this.customPanel2.Size = new System.Drawing.Size(405, 213);
            this.customPanel2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_Idea);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5, 8, 5, 5);
            this.groupBox1.Size = new System.Drawing.Size(399, 207);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Please type in your suggestion and click \"Submit\"";
            // 
            // txt_Idea
            // 
            this.txt_Idea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Idea.Location = new System.Drawing.Point(5, 21);
            this.txt_Idea.Multiline = true;
            this.txt_Idea.Name = "txt_Idea";
            this.txt_Idea.Size = new System.Drawing.Size(389, 181);
            this.txt_Idea.TabIndex = 0;
            // 
            // customPanel1
            // 
            this.customPanel1.Controls.Add(this.btn_Submit);
            this.customPanel1.Controls.Add(this.btn_Cancel);
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.customPanel1.Location = new System.Drawing.Point(5, 218);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(405, 33);
            this.customPanel1.TabIndex = 0;
            // 
            // SuggestAFeatureForm
            // 
            this.AcceptButton = this.btn_Submit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(415, 256);
            this.Controls.Add(this.customPanel2);
            this.Controls.Add(this.customPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SuggestAFeatureForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Suggest a Feature";
            this.Load += new System.EventHandler(this.SuggestAFeatureForm_Load);
            this.customPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.customPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private PropertyManager.UserControls.CustomPanel customPanel1;
        private PropertyManager.UserControls.CustomPanel customPanel2;
        private System.Windows.Forms.Button btn_Submit;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_Idea;
    }
}

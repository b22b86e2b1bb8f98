namespace PropertyManager.UserControls
{
    partial class DocumentAttachmentControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.img_Documents = new System.Windows.Forms.ImageList(this.components);
            this.customPanel6 = new PropertyManager.UserControls.CustomPanel();
            this.lst_Documents = new System.Windows.Forms.ListView();
            this.customPanel1 = new PropertyManager.UserControls.CustomPanel();
            this.btn_AddDocument = new System.Windows.Forms.Button();
            this.btn_DeleteDocument = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.customPanel6.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // img_Documents
            // 
            this.img_Documents.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.img_Documents.ImageSize = new System.Drawing.Size(32, 32);
            this.img_Documents.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // customPanel6
            // 
            this.customPanel6.Controls.Add(this.lst_Documents);
            this.customPanel6.Controls.Add(this.customPanel1);
            this.customPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPanel6.Location = new System.Drawing.Point(0, 0);
            this.customPanel6.Name = "customPanel6";
            this.customPanel6.Padding = new System.Windows.Forms.Padding(5);
            this.customPanel6.Size = new System.Drawing.Size(405, 449);
            this.customPanel6.TabIndex = 2;
            // 
            // lst_Documents
            // 
            this.lst_Documents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_Documents.LargeImageList = this.img_Documents;
            this.lst_Documents.Location = new System.Drawing.Point(5, 5);
            this.lst_Documents.Name = "lst_Documents";
            this.lst_Documents.Size = new System.Drawing.Size(356, 439);
            this.lst_Documents.TabIndex = 0;
            this.lst_Documents.UseCompatibleStateImageBehavior = false;
            this.lst_Documents.DoubleClick += new System.EventHandler(this.lst_Documents_DoubleClick);
            // 
            // customPanel1
            // 
            this.customPanel1.Controls.Add(this.btn_AddDocument);
            this.customPanel1.Controls.Add(this.btn_DeleteDocument);
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.customPanel1.Location = new System.Drawing.Point(361, 5);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(39, 439);
            this.customPanel1.TabIndex = 2;
            // 
            // btn_AddDocument
            // 
            this.btn_AddDocument.Image = global::PropertyManager.Properties.Resources.add1;
            this.btn_AddDocument.Location = new System.Drawing.Point(3, 3);
            this.btn_AddDocument.Name = "btn_AddDocument";
            this.btn_AddDocument.Size = new System.Drawing.Size(32, 24);
            this.btn_AddDocument.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btn_AddDocument, "Add a new attachment document");
            this.btn_AddDocument.UseVisualStyleBackColor = true;
            this.btn_AddDocument.Click += new System.EventHandler(this.btn_AddDocument_Click);
            // 
            // btn_DeleteDocument
            // 
            this.btn_DeleteDocument.Image = global::PropertyManager.Properties.Resources.delete1;
            this.btn_DeleteDocument.Location = new System.Drawing.Point(3, 33);
            this.btn_DeleteDocument.Name = "btn_DeleteDocument";
            this.btn_DeleteDocument.Size = new System.Drawing.Size(33, 24);
            this.btn_DeleteDocument.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btn_DeleteDocument, "Delete selected attachment document");
            this.btn_DeleteDocument.UseVisualStyleBackColor = true;
            this.btn_DeleteDocument.Click += new System.EventHandler(this.btn_DeleteDocument_Click);
            // 
            // DocumentAttachmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.customPanel6);
            this.Name = "DocumentAttachmentControl";
            this.Size = new System.Drawing.Size(405, 449);
            this.customPanel6.ResumeLayout(false);
            this.customPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomPanel customPanel6;
        private System.Windows.Forms.ListView lst_Documents;
        private System.Windows.Forms.Button btn_DeleteDocument;
        private System.Windows.Forms.Button btn_AddDocument;
        private System.Windows.Forms.ImageList img_Documents;
        private CustomPanel customPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

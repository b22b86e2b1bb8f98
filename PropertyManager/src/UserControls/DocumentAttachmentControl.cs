/*
 * Shows the files kept in one folder per property, under the configured document directory, and
 * lets the user attach, open and delete them. FillAttachedFiles sets the current property and
 * rebuilds the list from the folder's contents. The add and delete handlers change the folder on
 * disk and then call FillAttachedFiles again, so the list always reflects the disk rather than
 * being edited in place. Until FillAttachedFiles is first called, the handlers work against a
 * newly constructed Property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using PropertyManager.Objects;

namespace PropertyManager.UserControls
{
    public partial class DocumentAttachmentControl : UserControl
    {

        /// <summary>
        /// Set by FillAttachedFiles; its GUID names the subfolder used by every handler.
        /// </summary>
        Property obj_CurrentProperty = new Property();

        public DocumentAttachmentControl()
        {
            InitializeComponent();

            // Double-buffered, fully user-painted drawing with transparent background support, the
            // same flags CustomPanel sets.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Stores the property, then adds one item per file in its folder, with the file name as
        /// text and an icon chosen by extension.
        /// </summary>
        public void FillAttachedFiles(PropertyManager.Objects.Property obj_Property)
        {
            this.obj_CurrentProperty = obj_Property;
            string strDocuments = Properties.Settings.Default.DocumentDirectory + "\\" + obj_CurrentProperty.GUID;

            // Cleared before the existence check, so a property without a folder shows an empty
            // list instead of the previous property's files.
            lst_Documents.Items.Clear();
            if (Directory.Exists(strDocuments))
            {
                DirectoryInfo folder = new DirectoryInfo(strDocuments);

                lst_Documents.BeginUpdate();
                ListViewItem lviAttachment;
                FileInfo AttachedFile;
                Icon icoItems = SystemIcons.WinLogo;
                foreach (FileInfo file in folder.GetFiles())
                {
                    AttachedFile = file;

                    lviAttachment = new ListViewItem(AttachedFile.Name, 1);
                    icoItems = Icon.ExtractAssociatedIcon(AttachedFile.FullName);

                    // Icons are cached per extension: for two .pdf files, the first adds the
                    // ".pdf" image and the second reuses it.
                    if (img_Documents.Images.ContainsKey(AttachedFile.Extension) == false)
                    {
                        icoItems = Icon.ExtractAssociatedIcon(AttachedFile.FullName);
                        img_Documents.Images.Add(AttachedFile.Extension, icoItems);
                    }
                    // The full path stored here is what the double-click and delete handlers read
                    // back.
                    lviAttachment.Tag = AttachedFile.FullName;
                    lviAttachment.ImageKey = AttachedFile.Extension;


                    lst_Documents.Items.Add(lviAttachment);
                }
                lst_Documents.EndUpdate();
            }
        }

        private void btn_AddDocument_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();

                ofd.Title = "Select file to attach";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Must build the same path as FillAttachedFiles, or the copied file would not
                    // appear after the refresh.
                    string strDocuments = Properties.Settings.Default.DocumentDirectory + "\\" + obj_CurrentProperty.GUID;
                    if (!Directory.Exists(strDocuments))
                        Directory.CreateDirectory(strDocuments);

                    FileInfo objFile = new FileInfo(ofd.FileName);

                    // Throws if a file of the same name is already attached, because File.Copy without
                    // the overwrite flag never replaces an existing file; the error is reported below.
                    File.Copy(objFile.FullName, strDocuments + "\\" + objFile.Name);
                    // Rebuilds the list so the new file shows with its icon.
                    FillAttachedFiles(obj_CurrentProperty);
                }
                ofd.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure, including a name clash on copy, goes to the shared error reporter
                // with this method's name.
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void lst_Documents_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected item is opened; with nothing selected the double-click
                // does nothing.
                if (lst_Documents.SelectedItems.Count > 0)
                {
                    string strFileName = lst_Documents.SelectedItems[0].Tag.ToString();
                    // Opens the file with the program the shell associates with it.
                    System.Diagnostics.Process.Start(strFileName);
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_DeleteDocument_Click(object sender, EventArgs e)
        {
            try
            {
                if (lst_Documents.SelectedItems.Count > 0)
                {
                    if (MessageBox.Show("Are you sure you wish to delete the selected attached document?", "Delete Document?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string strFileName = lst_Documents.SelectedItems[0].Tag.ToString();
                        // Removes the file from disk; the list is then rebuilt rather than the
                        // item removed.
                        File.Delete(strFileName);
                        FillAttachedFiles(obj_CurrentProperty);
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
    }

    /// <summary>
    /// Panel that turns on the same double-buffering and transparency styles as the control, used
    /// for both panels inside it.
    /// </summary>
    class CustomPanel : Panel //Used for Catching the DoubleBuffered Property
    {
        public CustomPanel()
            : base()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}

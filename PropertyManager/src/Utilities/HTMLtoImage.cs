using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Drawing;

namespace PropertyManager.Utilities
{
    public class HTMLtoImage
    {
        private byte[] DownloadData(string URL)
        {            
            try
            {
                WebRequest webRequest = WebRequest.Create(URL);
                using (WebResponse webResponse = webRequest.GetResponse())
                using (Stream oStream = webResponse.GetResponseStream())
                using (MemoryStream content = new MemoryStream())
                {
                    // The whole stream is copied, since a network stream has no Length and one
                    // Read may return only part of it.
                    oStream.CopyTo(content);
                    return content.ToArray();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Reached only after an error message has been shown, so callers must handle null.
            return null;
        }

        public void Generate_Old(string Source, int Width, string DestinationPath)
        {
            try
            {
                System.IO.File.WriteAllText(str_URL, Source);
                byte[] pix = DownloadData(str_URL);
                if (pix != null)
                    File.WriteAllBytes(DestinationPath, pix);

                    
            }catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private bool bln_Navigating = false;
        /// <summary>
        /// A fixed file shared by every instance, so overlapping Generate calls overwrite each
        /// other's HTML.
        /// </summary>
        private string str_URL = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\temp.html";
        private WebBrowser obj_Browser;
        private string str_SaveFile;
        private int int_Width;

        /// <summary>
        /// Rendering is asynchronous. The image is saved later in the Navigated handler, not by the
        /// time this method returns.
        /// </summary>
        public void Generate(string Source, int Width, string DestinationPath)
        {
            str_SaveFile = DestinationPath;
            int_Width = Width;

            obj_Browser = new WebBrowser();
            obj_Browser.ScrollBarsEnabled = false;
            obj_Browser.Navigated += new WebBrowserNavigatedEventHandler(obj_Browser_Navigated);

            System.IO.File.WriteAllText(str_URL, Source);
            obj_Browser.Navigate(str_URL);
        }

        void obj_Browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {

            int height = 1280;
            int width = int_Width;
            try
            {
                if (obj_Browser.Document == null)
                    return;

                // Show does not block, so the capture follows straight away.
                Form frm = new Form();
                frm.Controls.Add(obj_Browser);
                obj_Browser.Dock = DockStyle.Fill;
                frm.Show();
                
                // The image is int_Width wide by 1280 high.
                obj_Browser.Size = new Size(width, height);

                Bitmap bmp = new Bitmap(width, height);
                obj_Browser.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bmp.Save(str_SaveFile);
                bmp.Dispose();

                // The handler is unhooked before the reference is dropped, so a second Navigated
                // event (e.g. for a frame) does not reach the null field. Disposing the form also
                // disposes the browser it hosts.
                obj_Browser.Navigated -= new WebBrowserNavigatedEventHandler(obj_Browser_Navigated);
                frm.Dispose();
                obj_Browser = null;
                if (File.Exists(str_URL))
                    File.Delete(str_URL);

            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, "HTMLtoImage");
            }
        }
    }
}

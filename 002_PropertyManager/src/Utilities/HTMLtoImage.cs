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
                WebResponse webResponse = webRequest.GetResponse();

                Stream oStream = webResponse.GetResponseStream();

                // Stream.Length throws on non-seekable network streams. The buffer is one byte
                // shorter than the stream, and a single Read call may return fewer bytes than
                // requested.
                byte[] content = new byte[oStream.Length - 1];
                oStream.Read(content, 0, Convert.ToInt32(oStream.Length - 1));

                return content;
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
                // Writes to whatever str_URL holds at that moment, which is before it is
                // reassigned on the next line.
                System.IO.File.WriteAllText(str_URL, Source);
                str_URL = "C:\\Users\\sampleuser\\Desktop\\GStreetView_demo\\Test.html";
                byte[] pix = DownloadData(str_URL);
                File.WriteAllBytes(DestinationPath, pix);
                File.WriteAllBytes("c:\\temp\\test.html", pix); 

                    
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
            int width = 1024;
            try
            {
                if (obj_Browser.Document == null)
                    return;

                // ShowDialog blocks until the user closes the form. The capture happens only after
                // that.
                Form frm = new Form();
                frm.Controls.Add(obj_Browser);
                obj_Browser.Dock = DockStyle.Fill;
                frm.ShowDialog();
                
                // Size takes (width, height), so the variables are passed in swapped order. The
                // result is a bitmap 1280 wide by 1024 high, and int_Width is not used.
                obj_Browser.Size = new Size(height, width);

                Bitmap bmp = new Bitmap(height, width);
                obj_Browser.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bmp.Save(str_SaveFile);

                // Dropping the reference means a second Navigated event finds it null, and
                // Globals.ThrowError reports that error.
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

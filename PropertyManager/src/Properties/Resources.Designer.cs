namespace PropertyManager.Properties
{
    /// <summary>
    /// The program's images (blank placeholders), read from Resources.resx
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("PropertyManager.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap about
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("about", resourceCulture); }
        }

        internal static System.Drawing.Bitmap add1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap add2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap address_book2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("address_book2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap alarmclock
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("alarmclock", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bomb
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bomb", resourceCulture); }
        }

        internal static System.Drawing.Bitmap camera2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("camera2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap certificate_preferences
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("certificate_preferences", resourceCulture); }
        }

        internal static System.Drawing.Bitmap data_disk
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("data_disk", resourceCulture); }
        }

        internal static System.Drawing.Bitmap data_out
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("data_out", resourceCulture); }
        }

        internal static System.Drawing.Bitmap delete1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap delete2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap delete22
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete22", resourceCulture); }
        }

        internal static System.Drawing.Bitmap delete3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap disk_blue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("disk_blue", resourceCulture); }
        }

        internal static System.Drawing.Bitmap document_view
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("document_view", resourceCulture); }
        }

        internal static System.Drawing.Bitmap edit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("edit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap environment_information
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("environment_information", resourceCulture); }
        }

        internal static System.Drawing.Bitmap environment_ok
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("environment_ok", resourceCulture); }
        }

        internal static System.Drawing.Bitmap exit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap export11
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("export11", resourceCulture); }
        }

        internal static System.Drawing.Bitmap folder_out
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder_out", resourceCulture); }
        }

        internal static System.Drawing.Bitmap form_blue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("form_blue", resourceCulture); }
        }

        internal static System.Drawing.Bitmap form_green
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("form_green", resourceCulture); }
        }

        internal static System.Drawing.Bitmap funnel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("funnel", resourceCulture); }
        }

        internal static System.Drawing.Bitmap gears
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gears", resourceCulture); }
        }

        internal static System.Drawing.Bitmap help
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help", resourceCulture); }
        }

        internal static System.Drawing.Bitmap house
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("house", resourceCulture); }
        }

        internal static System.Drawing.Bitmap import1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("import1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap import2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("import2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap key1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("key1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap lightbulb_on
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lightbulb_on", resourceCulture); }
        }

        internal static System.Drawing.Bitmap media_beginning
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("media_beginning", resourceCulture); }
        }

        internal static System.Drawing.Bitmap media_end
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("media_end", resourceCulture); }
        }

        internal static System.Drawing.Bitmap media_step_back
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("media_step_back", resourceCulture); }
        }

        internal static System.Drawing.Bitmap media_step_forward
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("media_step_forward", resourceCulture); }
        }

        internal static System.Drawing.Bitmap navigate_beginning
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("navigate_beginning", resourceCulture); }
        }

        internal static System.Drawing.Bitmap navigate_end
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("navigate_end", resourceCulture); }
        }

        internal static System.Drawing.Bitmap navigate_left1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("navigate_left1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap navigate_right
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("navigate_right", resourceCulture); }
        }

        internal static System.Drawing.Bitmap note
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("note", resourceCulture); }
        }

        internal static System.Drawing.Bitmap printer
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("printer", resourceCulture); }
        }

        internal static System.Drawing.Bitmap printer1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("printer1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap redo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("redo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap refresh
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh", resourceCulture); }
        }

        internal static System.Drawing.Bitmap table_selection_column
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("table_selection_column", resourceCulture); }
        }

        internal static System.Drawing.Bitmap table_selection_row
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("table_selection_row", resourceCulture); }
        }

        internal static System.Drawing.Bitmap table_sql
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("table_sql", resourceCulture); }
        }

        internal static System.Drawing.Bitmap table_sql1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("table_sql1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap undo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("undo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap zoom_in
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zoom_in", resourceCulture); }
        }

        internal static System.Drawing.Bitmap zoom_out
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zoom_out", resourceCulture); }
        }
    }
}

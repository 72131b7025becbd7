namespace PPView.Properties
{
    /// <summary>
    /// Strongly typed access to the images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("PPView.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap remote { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("remote"); } }

        internal static System.Drawing.Bitmap sysinfo1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sysinfo1"); } }

        internal static System.Drawing.Bitmap refresh1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh1"); } }

        internal static System.Drawing.Bitmap counter { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("counter"); } }

        internal static System.Drawing.Bitmap lbpolicy { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lbpolicy"); } }

        internal static System.Drawing.Bitmap help1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help1"); } }

        internal static System.Drawing.Bitmap setup { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("setup"); } }
    }
}

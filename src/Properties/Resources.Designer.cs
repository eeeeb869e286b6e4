namespace NetSpeed.Properties
{
    using System.Drawing;
    using System.Resources;

    // Strongly typed access to Resources.resx.
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (null == resourceMan)
                {
                    resourceMan = new ResourceManager("NetSpeed.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap button_green
        {
            get { return (Bitmap)ResourceManager.GetObject("button_green"); }
        }

        internal static Bitmap button_red
        {
            get { return (Bitmap)ResourceManager.GetObject("button_red"); }
        }

        internal static Bitmap Close
        {
            get { return (Bitmap)ResourceManager.GetObject("Close"); }
        }

        internal static Bitmap Refresh
        {
            get { return (Bitmap)ResourceManager.GetObject("Refresh"); }
        }
    }
}

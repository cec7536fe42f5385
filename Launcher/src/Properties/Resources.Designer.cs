namespace Launcher.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Launcher.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap IMS_Updated_Logo_Jan2017_wName => (System.Drawing.Bitmap)ResourceManager.GetObject("IMS_Updated_Logo_Jan2017_wName");
    }
}

namespace AldaVio.JFNumbers.Properties
{
    /// <summary>
    /// The plug-in's resources, read from Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("AldaVio.JFNumbers.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Run_Rules_Now
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Run_Rules_Now"); }
        }
    }
}

namespace TeldenexMain.Properties
{
    /// <summary>
    /// Typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("TeldenexMain.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Teldenex_UI_logo_10_6_20_14
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Teldenex_UI_logo_10_6_20_14"); }
        }
    }
}

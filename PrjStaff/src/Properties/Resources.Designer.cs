namespace PrjStaff.Properties
{
    /// <summary>
    /// ボタンの画像など、プログラムのリソース（Resources.resx）。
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
                    resourceMan = new global::System.Resources.ResourceManager("PrjStaff.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Log_Out24x24
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Log_Out24x24");
            }
        }
    }
}

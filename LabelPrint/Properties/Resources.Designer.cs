namespace Aldevia.LabelPrint.Properties
{
    /// <summary>
    /// The program's own resources (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager _resourceManager;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                    _resourceManager = new System.Resources.ResourceManager("Aldevia.LabelPrint.Properties.Resources", typeof(Resources).Assembly);
                return _resourceManager;
            }
        }

        internal static System.Drawing.Bitmap Wait
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Wait"); }
        }
    }
}

using System.Drawing;
using System.Resources;

namespace zensatia.Properties
{
    /// <summary>
    /// Typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on the first read and reused after that.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("zensatia.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap zenrilor_true_png
        {
            get
            {
                // GetObject returns null for a name it does not hold, and the cast then yields
                // null as well.
                return (Bitmap)ResourceManager.GetObject("zenrilor_true_png");
            }
        }
    }
}

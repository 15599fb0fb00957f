using System.Drawing;
using System.Resources;

namespace W3Editor
{
    /// <summary>
    /// The pictures kept in Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Resources));

        internal static Bitmap items
        {
            get { return (Bitmap)resourceManager.GetObject("items"); }
        }
    }
}

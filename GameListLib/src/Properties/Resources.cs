using System.Drawing;

namespace GameListLib.Properties
{
    /// <summary>
    /// The library's pictures, embedded beside its code.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap stars
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("GameListLib.Resources.stars.png")); }
        }
    }
}

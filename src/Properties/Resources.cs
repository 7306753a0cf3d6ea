/*
 * Exposes the program's bitmaps by name through one shared ResourceManager over the embedded
 * resource set. Each property fetches through GetObject on every access, and a name with no
 * resource yields null.
 */
using System.Drawing;
using System.Resources;

namespace EnviorEib3._5.Properties
{
    /// <summary>
    /// 程序图片资源 (Properties\Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan = new ResourceManager("EnviorEib3._5.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap Setup { get { return (Bitmap)resourceMan.GetObject("Setup"); } }
        internal static Bitmap Add { get { return (Bitmap)resourceMan.GetObject("Add"); } }
        internal static Bitmap Delete { get { return (Bitmap)resourceMan.GetObject("Delete"); } }
        internal static Bitmap Edit { get { return (Bitmap)resourceMan.GetObject("Edit"); } }
        internal static Bitmap Up { get { return (Bitmap)resourceMan.GetObject("Up"); } }
        internal static Bitmap Down { get { return (Bitmap)resourceMan.GetObject("Down"); } }
    }
}

/*
 * Builds one ResourceManager over the embedded SE2DNestingInstaller.SE2DNestGlobalResource_en
 * resources on first use, and reads the installer graphic through it.
 */
namespace SE2DNestingInstaller
{
    /// <summary>
    /// Resource class over SE2DNestGlobalResource_en.resx: the installer graphic and the string table.
    /// </summary>
    internal class SE2DNestGlobalResource_en
    {
        static System.Resources.ResourceManager resourceMan = null;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created on the first access only; every later read reuses the same manager.
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("SE2DNestingInstaller.SE2DNestGlobalResource_en", typeof(SE2DNestGlobalResource_en).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Solid_Edge_2D_Nesting_Installation_Graphic
        {
            get
            {
                // GetObject returns null for a name it doesn't hold, so this cast then yields a
                // null Bitmap instead of throwing.
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Solid_Edge_2D_Nesting_Installation_Graphic");
            }
        }
    }
}

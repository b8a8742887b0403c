/*
 * Declares SE2DNestingUtilities, an empty class that has only a parameterless constructor.
 */
using Microsoft.Win32;
using SE2DNestingInstaller;
using InstallerWrapperTools;

namespace SE2DNestingInstaller
{
    class SE2DNestingUtilities
    {
        public SE2DNestingUtilities()
        {
        }
    }
}

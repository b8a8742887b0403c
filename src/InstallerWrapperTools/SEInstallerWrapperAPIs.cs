using System.IO;
using System.Security.Principal;

namespace InstallerWrapperTools
{
    public static class SEInstallerWrapperAPIs
    {
        public static bool IsAdministrator()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// A folder is OK when it is not blank, holds no invalid path character and is a full path.
        /// </summary>
        public static bool IsInstallFolderOK(string strInstallFolder)
        {
            if (string.IsNullOrWhiteSpace(strInstallFolder))
            {
                return false;
            }

            if (strInstallFolder.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return false;
            }

            return Path.IsPathRooted(strInstallFolder);
        }

        /// <summary>
        /// The verbose setup log of the n-th product setup, e.g. "%TEMP%\SolidEdge2DNesting_1.log".
        /// </summary>
        public static string GetAppInstallationLogfile(int nSetup)
        {
            string strLogName = Path.GetFileNameWithoutExtension(SEInstallerWrapperConstants.SE_PRODUCT_INSTALL_EXE) + "_" + nSetup + ".log";
            return Path.Combine(Path.GetTempPath(), strLogName);
        }
    }
}

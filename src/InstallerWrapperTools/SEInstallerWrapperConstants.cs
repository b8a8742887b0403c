namespace InstallerWrapperTools
{
    /// <summary>
    /// The product's settings, set by SE2DNesting_Load and read by the installation steps.
    /// </summary>
    public static class SEInstallerWrapperConstants
    {
        public static string SE_LICENSE_ENV_VARIABLE     = "";
        public static string SE_DEFAULT_INSTALL_FOLDER   = "";
        public static string SE_PRODUCT_INSTALL_EXE      = "";
        public static string SE_DEFAULT_INSTALL_LOCATION = "";
        public static string SE_LICENSE_FILE             = "";

        /// <summary>
        /// The folder that holds the running installer: the installation media root.
        /// </summary>
        public static string SE_INST_WRAP_EXEC_FOLDER    = System.IO.Path.GetDirectoryName(typeof(SEInstallerWrapperConstants).Assembly.Location);
    }
}

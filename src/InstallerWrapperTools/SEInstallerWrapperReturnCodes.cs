/*
 * Names the installer wrapper's numeric return codes: zero for a successful installation and a
 * separate nonzero code for each failure case.
 */
namespace InstallerWrapperTools
{
    internal enum SEInstallerWrapperReturnCodes
    {
        SE_INSTALLATION_OK                             = 0,
        SE_USER_TERMINATION                            = 2322,
        SE_NOT_AN_ADMIN                                = 1925,
        SE_ANOTHER_VERSION_EXISTS                      = 1003,
        SE_SOLID_EDGE_NOT_PRESENT_OR_INCORRECT_VERSION = 1004,
    }
}

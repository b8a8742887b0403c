/*
 * Runs the installer's setup form, which collects an install folder, an optional license file and
 * acceptance of the EULA, then hands off to an InstallationProgress form. On Load, it writes the
 * product's names and the default location into the shared SEInstallerWrapperConstants, localizes
 * the labels and loads the EULA. It exits the application if the user is not an administrator or
 * if a 2019 to 2022 release is registered. Changes to either text box or to the check box go
 * through EnableInstallButton. Install repeats those checks, stores the chosen folder and license
 * file in SEInstallerWrapperConstants, hides this form and shows the progress form, whose closing
 * ends the application.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using InstallerWrapperTools;

namespace SE2DNestingInstaller
{
    public partial class SE2DNesting : Form
    {
        /// <summary>
        /// While true, FormClosing cancels every close attempt, whatever its reason.
        /// </summary>
        static bool g_bInstallationInprogress = false;
        /// <summary>
        /// Created with the form but only shown after Install passes its checks; this form then
        /// stays hidden behind it.
        /// </summary>
        InstallationProgress thisInstallationProgress = new InstallationProgress();
        
        public SE2DNesting()
        {
            InitializeComponent();
        }

        private void SE2DNesting_Load(object sender, EventArgs e)
        {
            // Set the constants for Solid Edge 2D Nesting

            // Environment Variable to point to License Server
            SEInstallerWrapperConstants.SE_LICENSE_ENV_VARIABLE = "SE_2DNEST_LICENSE_SERVER";

            // Default Installation Folder name - For 2D Nesting it is <Solid Edge 2D Nesting 2023>
            SEInstallerWrapperConstants.SE_DEFAULT_INSTALL_FOLDER = "Solid Edge 2D Nesting 2023";

            // Product Executable - For 2D Nesting it is <SolidEdge2DNesting.exe>
            SEInstallerWrapperConstants.SE_PRODUCT_INSTALL_EXE = "SolidEdge2DNesting.exe";

            string strLocalEULAFile = "";
            string strMediaRoot = SEInstallerWrapperConstants.SE_INST_WRAP_EXEC_FOLDER;
            if(strMediaRoot.EndsWith("\\") == false)
            {
                strMediaRoot = strMediaRoot + "\\";
            }
            strLocalEULAFile = strMediaRoot + "universalEULA.rtf";

            string strCurrentUsersDefaultInstallationLocation = "";
            strCurrentUsersDefaultInstallationLocation = System.Environment.GetEnvironmentVariable("ProgramFiles");
            if ( strCurrentUsersDefaultInstallationLocation.EndsWith("\\") == false)
            {
                strCurrentUsersDefaultInstallationLocation = strCurrentUsersDefaultInstallationLocation + "\\";
            }
            // For example, "C:\Program Files" gives "C:\Program Files\Siemens\Solid Edge 2D
            // Nesting 2023", which becomes the text box's starting value.
            SEInstallerWrapperConstants.SE_DEFAULT_INSTALL_LOCATION = strCurrentUsersDefaultInstallationLocation +
                                                                     "Siemens\\" +
                                                                     SEInstallerWrapperConstants.SE_DEFAULT_INSTALL_FOLDER;

            lblInstallLocation.Text = L10NStrings.GetStringForResourceID("STR_INSTALL_LOCATION");
            // Currently let it pointing to default location.
            txtInstallLocation.Text = SEInstallerWrapperConstants.SE_DEFAULT_INSTALL_LOCATION;
            // Puts the caret at the end of the path so the product folder name is what the user
            // sees and edits first.
            txtInstallLocation.SelectionStart = txtInstallLocation.Text.Length;

            btnBrowse.Text = L10NStrings.GetStringForResourceID("STR_BROWSE");
            lblLicenseFile.Text = L10NStrings.GetStringForResourceID("STR_LICENSE_FILE");
            btnBrowseLicenseFile.Text = L10NStrings.GetStringForResourceID("STR_BROWSE2");
            btnInstall.Text = L10NStrings.GetStringForResourceID("STR_INSTALL");
            chkLicenseAgreement.Text = L10NStrings.GetStringForResourceID("IDS_LICENSE_AGREEMENT");

            // Rebuilt with the same trailing-backslash rule; from here it only feeds the log entry
            // below.
            strMediaRoot = SEInstallerWrapperConstants.SE_INST_WRAP_EXEC_FOLDER;
            if (strMediaRoot.EndsWith("\\") == false)
            {
                strMediaRoot = strMediaRoot + "\\";
            }

            // With no EULA file the box stays empty, but the check box and Install still work as
            // usual.
            if (File.Exists(strLocalEULAFile))
            {
                rtxtEULA.LoadFile(strLocalEULAFile);
            }

            SE2DNestingLogger.WriteLogEntry("Installation Media Root: " + strMediaRoot);
            SE2DNestingLogger.WriteLogEntry("2D Nesting Installation Folder: " + SEInstallerWrapperConstants.SE_DEFAULT_INSTALL_LOCATION);

            // Checked only after the UI is filled in; the return skips the earlier-version check,
            // so a non-admin user sees only one warning.
            if (!SEInstallerWrapperAPIs.IsAdministrator())
            {
                MessageBox.Show(L10NStrings.GetStringForResourceID("STR_NOT_AN_ADMIN"),
                                L10NStrings.GetStringForResourceID("STR_APP_TITLE"),
                                MessageBoxButtons.OK,MessageBoxIcon.Warning);

                SE2DNestingLogger.WriteLogEntry("User doesn't have admin privileges.");
                Application.Exit();
                return;
            }

            // Any release found by the registry search counts as a conflict, and the installer
            // quits instead of installing alongside it.
            if (Find2DNesting() == true)
            {
                MessageBox.Show(L10NStrings.GetStringForResourceID("STR_PREVIOUS_VERSION"),
                                L10NStrings.GetStringForResourceID("STR_APP_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                SE2DNestingLogger.WriteLogEntry("Another version of Solid Edge 2D Nesting already installed.");
                Application.Exit();
            }
        }

        /// <summary>
        /// Also wired to the license file text box, so editing either path re-evaluates the Install
        /// button.
        /// </summary>
        private void txtInstallLocation_TextChanged(object sender, EventArgs e)
        {
            EnableInstallButton();
        }

        /// <summary>
        /// Appends the product folder to whatever folder the user picks, for example "D:\Apps"
        /// becomes "D:\Apps\Solid Edge 2D Nesting 2023". Setting the text raises TextChanged, which
        /// updates the Install button.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            dlgFolderBrowse.ShowNewFolderButton = true;
            if (dlgFolderBrowse.ShowDialog() == DialogResult.OK)
            {
                string  strBrowsedInstallPath = "";

                if (dlgFolderBrowse.SelectedPath.Length > 0)
                {
                    strBrowsedInstallPath = dlgFolderBrowse.SelectedPath;
                    if (strBrowsedInstallPath.EndsWith("\\") == false)
                    {
                        strBrowsedInstallPath = strBrowsedInstallPath + "\\";
                    }

                    strBrowsedInstallPath = strBrowsedInstallPath + SEInstallerWrapperConstants.SE_DEFAULT_INSTALL_FOLDER;

                    txtInstallLocation.Text = strBrowsedInstallPath;
                }
            }
        }

        /// <summary>
        /// A user close (title bar, Alt+F4) is turned into Application.Exit and the current close
        /// is cancelled. Exit then closes the forms again with a non-user reason, so this handler
        /// runs a second time and reaches CloseLog. The log is therefore closed once, on the final
        /// pass.
        /// </summary>
        private void SE2DNesting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (g_bInstallationInprogress == true)
            {
                e.Cancel = true;    // Not allowing to close the form
                                    // while installation is in progress.
            }
            else
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    Application.Exit();
                    e.Cancel = true;
                }

                SE2DNestingLogger.CloseLog();
            }
        }

        /// <summary>
        /// CheckFileExists makes the dialog refuse names that don't exist, and File.Exists checks
        /// again before the path is copied into the text box.
        /// </summary>
        private void btnLicenseFile_Click(object sender, EventArgs e)
        {
            dlgLicenseFile.Filter = "License files (*.lic;*.dat;*.txt)|*.lic;*.dat;*.txt|All files (*.*)|*.*";
            dlgLicenseFile.CheckFileExists = true;
            if (dlgLicenseFile.ShowDialog() == DialogResult.OK)
            {
                string  strLicenseFile = dlgLicenseFile.FileName;
                if (strLicenseFile.Length > 0)
                {
                    if(File.Exists(strLicenseFile) == true)
                    { 
                        txtLicenseFile.Text = strLicenseFile;
                    }
                }
            }
        }

        /// <summary>
        /// Repeats EnableInstallButton's conditions at click time; if the box is unchecked or the
        /// folder fails IsInstallFolderOK, the click does nothing.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            // Copy the text to temp string and then check if "" or <whitespaces>
            string  strLicFile = txtLicenseFile.Text;
                    // Trimming makes a path of only spaces count as no license file.
                    strLicFile = strLicFile.Trim();

            if (chkLicenseAgreement.Checked == true && SEInstallerWrapperAPIs.IsInstallFolderOK(txtInstallLocation.Text) == true)
            {
                SEInstallerWrapperConstants.SE_DEFAULT_INSTALL_LOCATION = txtInstallLocation.Text;

                if (strLicFile.Length > 0)
                {
                    // A non-empty path that doesn't exist is not stored, so SE_LICENSE_FILE keeps
                    // whatever value it had; the trimmed path is what gets stored.
                    if (File.Exists(strLicFile) == true)
                    {
                        SEInstallerWrapperConstants.SE_LICENSE_FILE = strLicFile;
                    }
                }

                // Closing the progress form ends the whole application through the handler below,
                // because this form is only hidden, not closed.
                thisInstallationProgress.FormClosed += new FormClosedEventHandler(thisInstallationProgress_FormClosed);
                this.Hide();

                thisInstallationProgress.Show();
            }
        }

        void thisInstallationProgress_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void chkLicenseAgreement_CheckedChanged(object sender, EventArgs e)
        {
            EnableInstallButton();
        }

        /// <summary>
        /// Enables Install only when the agreement is checked, IsInstallFolderOK accepts the
        /// folder, and the license path is blank or names an existing file. For example, checked, a
        /// valid folder and "   " enables it; checked, a valid folder and a missing "x.lic"
        /// disables it.
        /// </summary>
        private void EnableInstallButton()
        {
            bool bEnableInstallButton = false;
            string  strLicFile = "";

            // Copy the text to temp string and then check if "" or <whitespaces>
            strLicFile = txtLicenseFile.Text;
            strLicFile = strLicFile.Trim();

            if (chkLicenseAgreement.Checked == true && SEInstallerWrapperAPIs.IsInstallFolderOK(txtInstallLocation.Text) == true)
            {
                bEnableInstallButton = true;
                if (strLicFile.Length > 0)
                {
                    if (File.Exists(strLicFile) == false)
                    {
                        bEnableInstallButton = false;
                    }
                }
            }
            else
            {
                bEnableInstallButton = false;
            }


            btnInstall.Enabled = bEnableInstallButton;
        }

        /// <summary>
        /// On leaving the license box, an existing path is written back to the box; otherwise the
        /// whole text is selected so the user can retype it. The text is not trimmed here, unlike
        /// in EnableInstallButton.
        /// </summary>
        private void txtLicenseFile_Leave(object sender, EventArgs e)
        {
            string  strLicFile = "";
            strLicFile = ((System.Windows.Forms.TextBox)sender).Text;

            if (File.Exists(strLicFile) == true)
            {
                txtLicenseFile.Text = strLicFile;
            }
            else
            {
                txtLicenseFile.SelectAll();
            }
        }

        /// <summary>
        /// Probes the releases in order from 2019 to 2022 and stops at the first one found; 2023,
        /// the version being installed, is not probed.
        /// </summary>
        private bool Find2DNesting()
        {
            bool bInstalled = false;

            bInstalled = Find2DNesting("2019");
            if (bInstalled == false)
            {
                bInstalled = Find2DNesting("2020");
            }

            if (bInstalled == false)
            {
                bInstalled = Find2DNesting("2021");
            }

            if (bInstalled == false)
            {
                bInstalled = Find2DNesting("2022");
            }

            return bInstalled;
        }

        // Search in registry 
        // for 2D Nesting component install location and
        // for item se2dnest.exe there.
        private bool Find2DNesting(string strVersion)
        {
            bool bInstalled  = false;
            string strValue  = "";

            string strRegistryPath   = "";

            try
            {
                // For example, "2021" gives "SOFTWARE\Siemens\Solid Edge 2D Nesting 2021", which
                // is opened read-only under HKEY_LOCAL_MACHINE.
                strRegistryPath = "SOFTWARE\\Siemens\\Solid Edge 2D Nesting ###";
                strRegistryPath = strRegistryPath.Replace("###", strVersion);

                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(strRegistryPath);
                if (regKey != null)
                {
                    // A missing or empty "Location" value means not installed.
                    object installLoc = regKey.GetValue("Location");
                    strValue = ((installLoc != null) ? installLoc.ToString() : "");
                    if (strValue.Length > 0)
                    {
                        string strProductExeFile = strValue;
                        if (strProductExeFile.EndsWith("\\") == false)
                        {
                            strProductExeFile = strProductExeFile + "\\";
                        }

                        // The registry entry alone is not enough; se2dnest.exe must also exist in
                        // that folder for the release to count as installed.
                        strProductExeFile = strProductExeFile + "se2dnest.exe";
                        if (File.Exists(strProductExeFile))
                        {
                            bInstalled = true;
                        }
                    }
                    regKey.Close();
                }
            }
            catch (Exception exp)
            {
                // Any registry or file error is logged and treated as not installed, so the search
                // goes on to the next release.
                SE2DNestingLogger.WriteLogEntry("Find2DNesting exception:" + exp.ToString());
            }

            return bInstalled;
        }
    }
}

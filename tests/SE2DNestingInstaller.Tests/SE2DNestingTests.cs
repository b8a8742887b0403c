/*
 * Checks the main form's start-up state, the rules that enable the Install button, the
 * install-folder check, and how an earlier 2022 installation is found through the machine
 * registry. Forms come from Installer, so ProgramFiles and the registry point at this run's
 * temporary folders, and private members are reached by reflection.
 */
using System.IO;
using System.Windows.Forms;
using InstallerWrapperTools;
using Microsoft.Win32;
using Xunit;

namespace SE2DNestingInstaller.Tests
{
    public class SE2DNestingTests
    {
        [Fact]
        public void Start_ShowsTextsEulaDefaultFolderAndLogsThem()
        {
            using (SE2DNesting form = Installer.ShowMainForm())
            {
                // ProgramFiles was pointed at a temporary folder by Installer, so the default
                // folder lies under it.
                string defaultFolder = Installer.ProgramFiles + "\\Siemens\\Solid Edge 2D Nesting 2023";
                TextBox txtInstallLocation = Installer.Find<TextBox>(form, "txtInstallLocation");

                Assert.Equal("Installation folder:", Installer.Find<Label>(form, "lblInstallLocation").Text);
                Assert.Equal("Bro&wse...", Installer.Find<Button>(form, "btnBrowseLicenseFile").Text);
                Assert.Equal("I &accept the terms of the license agreement", Installer.Find<CheckBox>(form, "chkLicenseAgreement").Text);
                Assert.Equal(defaultFolder, txtInstallLocation.Text);
                // The caret sits at the end of the folder text.
                Assert.Equal(txtInstallLocation.Text.Length, txtInstallLocation.SelectionStart);
                Assert.Contains("2D Nesting License Agreement", Installer.Find<RichTextBox>(form, "rtxtEULA").Text);
                Assert.NotNull(Installer.Find<PictureBox>(form, "pictureBox1").Image);

                // The log is shared across tests, so only presence is checked, not position.
                string log = Installer.ReadLog();
                Assert.Contains("Installation Media Root: " + SEInstallerWrapperConstants.SE_INST_WRAP_EXEC_FOLDER, log);
                Assert.Contains("2D Nesting Installation Folder: " + defaultFolder, log);
            }
        }

        [Fact]
        public void InstallButton_NeedsAgreementGoodFolderAndBlankOrExistingLicense()
        {
            using (SE2DNesting form = Installer.ShowMainForm())
            {
                Button btnInstall = Installer.Find<Button>(form, "btnInstall");
                TextBox txtInstallLocation = Installer.Find<TextBox>(form, "txtInstallLocation");
                TextBox txtLicenseFile = Installer.Find<TextBox>(form, "txtLicenseFile");
                string defaultFolder = txtInstallLocation.Text;

                // Install is disabled until the license agreement is accepted.
                Assert.False(btnInstall.Enabled);
                Installer.Find<CheckBox>(form, "chkLicenseAgreement").Checked = true;
                Assert.True(btnInstall.Enabled);

                // A relative folder fails IsInstallFolderOK because it isn't rooted.
                txtInstallLocation.Text = "relative\\folder";
                Assert.False(btnInstall.Enabled);
                txtInstallLocation.Text = defaultFolder;

                // A license file that doesn't exist disables Install even with a good folder.
                txtLicenseFile.Text = Path.Combine(Installer.NewFolder(), "missing.lic");
                Assert.False(btnInstall.Enabled);
                // After the license box loses focus while naming a missing file, its whole text is
                // selected, even though the selection was cleared just before.
                txtLicenseFile.Focus();
                txtLicenseFile.Select(0, 0);
                txtInstallLocation.Focus();
                Assert.Equal(txtLicenseFile.Text.Length, txtLicenseFile.SelectionLength);
                string licenseFile = Path.Combine(Installer.NewFolder(), "license.lic");
                File.WriteAllText(licenseFile, "license");
                txtLicenseFile.Text = licenseFile;
                Assert.True(btnInstall.Enabled);
                // A whitespace-only license counts as blank and is accepted.
                txtLicenseFile.Text = "  ";
                Assert.True(btnInstall.Enabled);
            }
        }

        [Fact]
        public void IsInstallFolderOK_TakesOnlyFullPathsWithValidCharacters()
        {
            // Empty and whitespace-only strings fail the blank check.
            Assert.False(SEInstallerWrapperAPIs.IsInstallFolderOK(""));
            Assert.False(SEInstallerWrapperAPIs.IsInstallFolderOK("   "));
            // Not rooted, so rejected.
            Assert.False(SEInstallerWrapperAPIs.IsInstallFolderOK("Apps\\2D Nesting"));
            // The null character is in Path.GetInvalidPathChars, so this fails the character
            // check.
            Assert.False(SEInstallerWrapperAPIs.IsInstallFolderOK(Path.GetTempPath() + "2D\0Nesting"));
            Assert.True(SEInstallerWrapperAPIs.IsInstallFolderOK(Path.Combine(Path.GetTempPath(), "2D Nesting")));
        }

        [Fact]
        public void EarlierVersion_IsFoundOnlyWhereItsLocationHoldsSe2dnest()
        {
            SE2DNesting form = new SE2DNesting();
            string location = Installer.NewFolder();
            RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Siemens\\Solid Edge 2D Nesting 2022");
            try
            {
                key.SetValue("Location", location);
                // Find2DNesting has no field of that name, so Member invokes the private
                // parameterless method.
                Assert.False((bool)Installer.Member(form, "Find2DNesting"));

                File.WriteAllText(Path.Combine(location, "se2dnest.exe"), "");
                Assert.True((bool)Installer.Member(form, "Find2DNesting"));
            }
            finally
            {
                // The key is closed before its tree is deleted, so later tests see no earlier
                // version.
                key.Close();
                Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Siemens\\Solid Edge 2D Nesting 2022");
                // This form was never shown and has no using block, so it is disposed here.
                form.Dispose();
            }
        }
    }
}

/*
 * Drives the main form through a whole install as a user would and checks three outcomes: the
 * setup program installs into the chosen folder, the setup program fails, or it can't be found
 * under the media root. Each test waits for the progress window's Finish button, then reads the
 * setup log or the shared installer log and hides the progress window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using InstallerWrapperTools;
using Xunit;

namespace SE2DNestingInstaller.Tests
{
    public class InstallationProgressTests
    {
        /// <summary>
        /// Checks the agreement, sets the folder and clicks Install as a user would, then pumps
        /// messages until the progress window enables Finish.
        /// </summary>
        static InstallationProgress Install(SE2DNesting form, string folder)
        {
            // Ticking the agreement first matters, since Install stays disabled until it is
            // checked.
            Installer.Find<CheckBox>(form, "chkLicenseAgreement").Checked = true;
            Installer.Find<TextBox>(form, "txtInstallLocation").Text = folder;
            Installer.Find<Button>(form, "btnInstall").PerformClick();

            // A private field of the main form, read by reflection once Install has been clicked.
            InstallationProgress progress = (InstallationProgress)Installer.Member(form, "thisInstallationProgress");
            Button btnFinish = Installer.Find<Button>(progress, "btnFinish");
            // The install finishes while messages are pumped, so DoEvents keeps it moving; after
            // 60 seconds the loop stops and the next assert fails instead of hanging.
            DateTime timeout = DateTime.Now.AddSeconds(60);
            while (!btnFinish.Enabled && DateTime.Now < timeout)
            {
                Application.DoEvents();
            }
            Assert.True(btnFinish.Enabled);
            // The ampersand marks the F mnemonic, not visible text.
            Assert.Equal("&Finish", btnFinish.Text);
            return progress;
        }

        [Fact]
        public void Install_RunsTheSetupProgramIntoTheChosenFolder()
        {
            using (SE2DNesting form = Installer.ShowMainForm())
            {
                string folder = Path.Combine(Installer.NewFolder(), "2D Nesting");
                string setupLog = SEInstallerWrapperAPIs.GetAppInstallationLogfile(1);
                // Removing the first setup's log means the later check sees only this run's
                // output; File.Delete doesn't throw when the file is absent.
                File.Delete(setupLog);

                InstallationProgress progress = Install(form, folder);

                Assert.False(form.Visible);
                Assert.Equal(100, Installer.Find<ProgressBar>(progress, "progressBar1").Value);
                Assert.True(Directory.Exists(folder));
                // The setup program names the folder it created on its "Installed to:" line.
                Assert.Contains("Installed to: " + folder, File.ReadAllText(setupLog));
                progress.Hide();
            }
        }

        [Fact]
        public void Install_WhenTheSetupProgramFails_LogsTheFailureAndKeepsTheErrorBar()
        {
            using (SE2DNesting form = Installer.ShowMainForm())
            {
                // A file where the setup program must create the folder makes it fail.
                string file = Path.Combine(Installer.NewFolder(), "file");
                File.WriteAllText(file, "");
                // Everything before this length belongs to earlier tests, so only the part written
                // by this install is searched.
                int logLength = Installer.ReadLog().Length;

                InstallationProgress progress = Install(form, Path.Combine(file, "2D Nesting"));

                string log = Installer.ReadLog().Substring(logLength);
                Assert.Contains("2D Nesting Installation failed:", log);
                Assert.DoesNotContain("2D Nesting Installation Complete", log);
                Assert.Equal(ProgressBarStyle.Blocks, Installer.Find<ProgressBar>(progress, "progressBar1").Style);
                progress.Hide();
            }
        }

        [Fact]
        public void Install_WithoutSetupProgram_LogsTheMissingPathAndEnablesFinish()
        {
            string mediaRoot = SEInstallerWrapperConstants.SE_INST_WRAP_EXEC_FOLDER;
            // An empty media root leaves SE2dNestingMedia\SolidEdge2DNesting.exe missing.
            SEInstallerWrapperConstants.SE_INST_WRAP_EXEC_FOLDER = Installer.NewFolder();
            try
            {
                using (SE2DNesting form = Installer.ShowMainForm())
                {
                    Install(form, Path.Combine(Installer.NewFolder(), "2D Nesting")).Hide();

                    Assert.Contains("2D Nesting Installation Media doesn't exist :" + SEInstallerWrapperConstants.SE_INST_WRAP_EXEC_FOLDER +
                                    "\\SE2dNestingMedia\\SolidEdge2DNesting.exe", Installer.ReadLog());
                }
            }
            finally
            {
                // The setting is static, so it must be restored for tests that run afterwards.
                SEInstallerWrapperConstants.SE_INST_WRAP_EXEC_FOLDER = mediaRoot;
            }
        }
    }
}

/*
 * Runs a setup program silently with elevation and shows a progress window until it ends. Once the
 * window is shown, the Shown handler builds the media path and command line. It passes them as one
 * "|"-joined string to a BackgroundWorker and pumps messages until the worker stops. DoWork starts
 * the process, waits for it and turns a bad exit code into an exception, which the completion
 * handler stores in installError for the Shown handler to pick the failure or success path. On
 * success a machine-wide license variable is set if the license file exists, and every path ends
 * by enabling Finish, which exits the application.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SE2DNestingInstaller
{
    public class InstallationProgress : Form
    {
        /// <summary>
        /// Window class style that disables the title bar close button, so Finish is the only way
        /// out of this window.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;

        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private ProgressBar progressBar1;
        private Button btnFinish;
        private Label lblProgressbar;
        /// <summary>
        /// The error that ended the install step, or null when the setup program succeeded.
        /// </summary>
        private Exception installError;

        public InstallationProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs before the window appears; the button shows the in-progress text and stays disabled
        /// until the Shown handler finishes.
        /// </summary>
        private void InstallationProgress_Load(object sender, EventArgs e)
        {
            btnFinish.Text = L10NStrings.GetStringForResourceID("STR_INSTALLATION_IN_PROGRESS"); 
            lblProgressbar.Text = L10NStrings.GetStringForResourceID("STR_PROGRESSBAR_LABEL"); 

            btnFinish.Enabled = false;
        }

        /// <summary>
        /// Runs once the window is visible, so the marquee bar animates while the install runs.
        /// </summary>
        private void InstallationProgress_Shown(object sender, EventArgs e)
        {
            btnFinish.Enabled = false; // disable button

            SE2DNestingLogger.WriteLogEntry("SE 2D Nesting Installation start");
            string installLogFile = InstallerWrapperTools.SEInstallerWrapperAPIs.GetAppInstallationLogfile(1);

            SE2DNestingLogger.WriteLogEntry("2D Nesting Installation log:" + installLogFile);

            // media path
            string media_path = InstallerWrapperTools.SEInstallerWrapperConstants.SE_INST_WRAP_EXEC_FOLDER;
            // Adds the backslash only when it is missing, so "C:\Media" and "C:\Media\" both give
            // "C:\Media\SE2dNestingMedia\".
            if (!media_path.EndsWith("\\"))
                media_path += "\\";
            media_path += "SE2dNestingMedia\\";
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;


            string productmedia = media_path + InstallerWrapperTools.SEInstallerWrapperConstants.SE_PRODUCT_INSTALL_EXE;
            // Missing media ends the install without running anything; only the log records why,
            // and Finish is enabled.
            if (File.Exists(productmedia) == false)
            {
                SE2DNestingLogger.WriteLogEntry("2D Nesting Installation Media doesn't exist :" + productmedia);
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                btnFinish.Text = L10NStrings.GetStringForResourceID("STR_FINISH");
                btnFinish.Enabled = true;
                return;
            }
            string args = "/exenoui APPDIR=\"" + InstallerWrapperTools.SEInstallerWrapperConstants.SE_DEFAULT_INSTALL_LOCATION + "\"";
            // /qn runs Windows Installer with no UI, and /l*v writes a verbose log to
            // installLogFile.
            args += " /qn /l*v \"" + installLogFile + "\"";
            SE2DNestingLogger.WriteLogEntry("SE 2D Nesting EXE:" + productmedia);

            SE2DNestingLogger.WriteLogEntry("SE 2D Nesting args:" + args);

            System.ComponentModel.BackgroundWorker bkworker = new System.ComponentModel.BackgroundWorker();
            bkworker.DoWork += new System.ComponentModel.DoWorkEventHandler(bk2DNestingInstall_DoWork);
            bkworker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bk2DNestingInstall_ProgressChanged);
            bkworker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bk2DNestingInstall_RunWorkerCompleted);
            bkworker.WorkerReportsProgress = true;

            // Path and arguments travel as one string, and DoWork splits it at the first "|", so
            // "a.exe|/qn x" gives "a.exe" and "/qn x".
            bkworker.RunWorkerAsync(productmedia + "|" + args);

            // Pumping messages keeps the window responsive and lets the worker's completion run on
            // this thread, so installError is set before it is read below.
            while (bkworker.IsBusy)
                Application.DoEvents();

            // A failed install keeps the error bar, is logged as failed and sets no variable.
            if (installError != null)
            {
                SE2DNestingLogger.WriteLogEntry("2D Nesting Installation failed:" + installError.Message);
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                btnFinish.Text = L10NStrings.GetStringForResourceID("STR_FINISH");
                btnFinish.Enabled = true;
                return;
            }

            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.Value = 100;

            // 2D Nesting Installation Finished
            SE2DNestingLogger.WriteLogEntry("2D Nesting Installation Complete");
            // Set Environment Variable for 2D Nesting License

            string licFile = InstallerWrapperTools.SEInstallerWrapperConstants.SE_LICENSE_FILE;

            // The variable is set at machine level only when the license file exists; without it,
            // success is still reported.
            if( File.Exists(licFile))
                Environment.SetEnvironmentVariable(InstallerWrapperTools.SEInstallerWrapperConstants.SE_LICENSE_ENV_VARIABLE, licFile, EnvironmentVariableTarget.Machine);

            System.Windows.Forms.Cursor.Current = Cursors.Default;
            btnFinish.Text = L10NStrings.GetStringForResourceID("STR_FINISH");
            btnFinish.Enabled = true;
        }

        private void bk2DNestingInstall_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread, so it touches no controls.
            string taskArgument = e.Argument.ToString();
            string pfile = taskArgument.Substring(0, taskArgument.IndexOf("|"));
            string pargs = taskArgument.Substring(taskArgument.IndexOf("|") + 1);

            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            psi.FileName = pfile;
            psi.Arguments = pargs;
            psi.CreateNoWindow = true;
            // Shell execution is needed for the "runas" verb, which asks for administrator rights.
            // A failed or declined start, or a failing exit code, ends DoWork with an exception,
            // reported in e.Error.
            psi.UseShellExecute = true;
            psi.Verb = "runas";   // enable elevation when calling child process

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = psi;
            proc.Start();

            // Polls every 100 ms for the process to end.
            while (proc.HasExited == false)
            {
                System.Threading.Thread.Sleep(100);
            }

            System.Threading.Thread.Sleep(1000);
            // The exit code must be read before Close releases the process resources.
            int exitCode = proc.ExitCode;
            proc.Close();
            System.Threading.Thread.Sleep(500);

            // 3010 is success with a restart still to come.
            if (exitCode != 0 && exitCode != 3010)
                throw new Exception("Setup program exit code " + exitCode);
        }

        /// <summary>
        /// Runs on the UI thread; on error it swaps the marquee for a full block bar and records
        /// the error for the Shown handler.
        /// </summary>
        private void bk2DNestingInstall_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                progressBar1.Style = ProgressBarStyle.Blocks;
                progressBar1.Value = 100;
                installError = e.Error;
            }
        }

        private void bk2DNestingInstall_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Builds on the base parameters, so the close button style is the only thing
                // added.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CP_NOCLOSE_BUTTON;
                return cp;
            }
        }

        /// <summary>
        /// Ends the whole application, not just this form.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls; the progress bar starts in Marquee style, and the Load and Shown
        /// handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallationProgress));
            this.pictureBox1 = new PictureBox();
            this.progressBar1 = new ProgressBar();
            this.btnFinish = new Button();
            this.lblProgressbar = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SE2DNestGlobalResource_en.Solid_Edge_2D_Nesting_Installation_Graphic;
            this.pictureBox1.Location = new System.Drawing.Point(26, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(527, 101);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(26, 169);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(527, 26);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(179, 302);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(224, 28);
            this.btnFinish.TabIndex = 1;
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
            // 
            // lblProgressbar
            // 
            this.lblProgressbar.AutoSize = true;
            this.lblProgressbar.Location = new System.Drawing.Point(26, 147);
            this.lblProgressbar.Margin = new Padding(2, 0, 2, 0);
            this.lblProgressbar.Name = "lblProgressbar";
            this.lblProgressbar.Size = new System.Drawing.Size(38, 13);
            this.lblProgressbar.TabIndex = 3;
            this.lblProgressbar.Text = "label1:";
            // 
            // InstallationProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 367);
            this.Controls.Add(this.lblProgressbar);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "InstallationProgress";
            this.Text = "Solid Edge 2D Nesting";
            this.Load += new EventHandler(this.InstallationProgress_Load);
            this.Shown += new EventHandler(this.InstallationProgress_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

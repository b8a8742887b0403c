namespace SE2DNestingInstaller
{
    partial class SE2DNesting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.Label lblInstallLocation;
        private System.Windows.Forms.TextBox txtInstallLocation;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.FolderBrowserDialog dlgFolderBrowse;
        private System.Windows.Forms.Label lblLicenseFile;
        private System.Windows.Forms.TextBox txtLicenseFile;
        private System.Windows.Forms.Button btnBrowseLicenseFile;
        private System.Windows.Forms.OpenFileDialog dlgLicenseFile;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RichTextBox rtxtEULA;
        private System.Windows.Forms.CheckBox chkLicenseAgreement;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SE2DNesting));
            this.btnInstall = new System.Windows.Forms.Button();
            this.lblInstallLocation = new System.Windows.Forms.Label();
            this.txtInstallLocation = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.dlgFolderBrowse = new System.Windows.Forms.FolderBrowserDialog();
            this.lblLicenseFile = new System.Windows.Forms.Label();
            this.txtLicenseFile = new System.Windows.Forms.TextBox();
            this.btnBrowseLicenseFile = new System.Windows.Forms.Button();
            this.dlgLicenseFile = new System.Windows.Forms.OpenFileDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rtxtEULA = new System.Windows.Forms.RichTextBox();
            this.chkLicenseAgreement = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnInstall
            // 
            this.btnInstall.Enabled = false;
            this.btnInstall.Location = new System.Drawing.Point(246, 596);
            this.btnInstall.Margin = new System.Windows.Forms.Padding(2);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(100, 30);
            this.btnInstall.TabIndex = 8;
            this.btnInstall.Text = "&Install";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // lblInstallLocation
            // 
            this.lblInstallLocation.AutoSize = true;
            this.lblInstallLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblInstallLocation.Location = new System.Drawing.Point(26, 392);
            this.lblInstallLocation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblInstallLocation.Name = "lblInstallLocation";
            this.lblInstallLocation.Size = new System.Drawing.Size(38, 13);
            this.lblInstallLocation.TabIndex = 2;
            this.lblInstallLocation.Text = "label4:";
            // 
            // txtInstallLocation
            // 
            this.txtInstallLocation.Location = new System.Drawing.Point(26, 414);
            this.txtInstallLocation.Margin = new System.Windows.Forms.Padding(2);
            this.txtInstallLocation.Name = "txtInstallLocation";
            this.txtInstallLocation.Size = new System.Drawing.Size(527, 20);
            this.txtInstallLocation.TabIndex = 3;
            this.txtInstallLocation.TextChanged += new System.EventHandler(this.txtInstallLocation_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(453, 444);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(100, 30);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblLicenseFile
            // 
            this.lblLicenseFile.AutoSize = true;
            this.lblLicenseFile.BackColor = System.Drawing.Color.Transparent;
            this.lblLicenseFile.Location = new System.Drawing.Point(26, 477);
            this.lblLicenseFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLicenseFile.Name = "lblLicenseFile";
            this.lblLicenseFile.Size = new System.Drawing.Size(38, 13);
            this.lblLicenseFile.TabIndex = 5;
            this.lblLicenseFile.Text = "label4:";
            // 
            // txtLicenseFile
            // 
            this.txtLicenseFile.Location = new System.Drawing.Point(26, 498);
            this.txtLicenseFile.Margin = new System.Windows.Forms.Padding(2);
            this.txtLicenseFile.Name = "txtLicenseFile";
            this.txtLicenseFile.Size = new System.Drawing.Size(527, 20);
            this.txtLicenseFile.TabIndex = 6;
            this.txtLicenseFile.TextChanged += new System.EventHandler(this.txtInstallLocation_TextChanged);
            this.txtLicenseFile.Leave += new System.EventHandler(this.txtLicenseFile_Leave);
            // 
            // btnBrowseLicenseFile
            // 
            this.btnBrowseLicenseFile.Location = new System.Drawing.Point(453, 528);
            this.btnBrowseLicenseFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnBrowseLicenseFile.Name = "btnBrowseLicenseFile";
            this.btnBrowseLicenseFile.Size = new System.Drawing.Size(100, 30);
            this.btnBrowseLicenseFile.TabIndex = 7;
            this.btnBrowseLicenseFile.Text = "Bro&wse...";
            this.btnBrowseLicenseFile.UseVisualStyleBackColor = true;
            this.btnBrowseLicenseFile.Click += new System.EventHandler(this.btnLicenseFile_Click);
            // 
            // dlgLicenseFile
            // 
            this.dlgLicenseFile.Title = "Select License File";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SE2DNestGlobalResource_en.Solid_Edge_2D_Nesting_Installation_Graphic;
            this.pictureBox1.Location = new System.Drawing.Point(26, 26);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(527, 101);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // rtxtEULA
            // 
            this.rtxtEULA.Location = new System.Drawing.Point(27, 148);
            this.rtxtEULA.Margin = new System.Windows.Forms.Padding(2);
            this.rtxtEULA.Name = "rtxtEULA";
            this.rtxtEULA.Size = new System.Drawing.Size(527, 185);
            this.rtxtEULA.TabIndex = 9;
            this.rtxtEULA.Text = "";
            // 
            // chkLicenseAgreement
            // 
            this.chkLicenseAgreement.AutoSize = true;
            this.chkLicenseAgreement.Location = new System.Drawing.Point(27, 352);
            this.chkLicenseAgreement.Margin = new System.Windows.Forms.Padding(2);
            this.chkLicenseAgreement.Name = "chkLicenseAgreement";
            this.chkLicenseAgreement.Size = new System.Drawing.Size(80, 17);
            this.chkLicenseAgreement.TabIndex = 1;
            this.chkLicenseAgreement.Text = "checkBox1";
            this.chkLicenseAgreement.UseVisualStyleBackColor = true;
            this.chkLicenseAgreement.CheckedChanged += new System.EventHandler(this.chkLicenseAgreement_CheckedChanged);
            // 
            // SE2DNesting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(581, 649);
            this.Controls.Add(this.chkLicenseAgreement);
            this.Controls.Add(this.rtxtEULA);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnBrowseLicenseFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtLicenseFile);
            this.Controls.Add(this.lblLicenseFile);
            this.Controls.Add(this.txtInstallLocation);
            this.Controls.Add(this.lblInstallLocation);
            this.Controls.Add(this.btnInstall);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "SE2DNesting";
            this.Text = "Solid Edge 2D Nesting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SE2DNesting_FormClosing);
            this.Load += new System.EventHandler(this.SE2DNesting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

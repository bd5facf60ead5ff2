namespace SelriNix
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hsaAddrLabel = new System.Windows.Forms.Label();
            this.hsaAddrTextBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.installButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.uninstallButton = new System.Windows.Forms.Button();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageToolStripMenuItem});
            this.toolStrip.Name = "toolStrip";
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chineseToolStripMenuItem,
            this.englishToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // chineseToolStripMenuItem
            // 
            this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
            resources.ApplyResources(this.chineseToolStripMenuItem, "chineseToolStripMenuItem");
            this.chineseToolStripMenuItem.Click += new System.EventHandler(this.chineseToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // hsaAddrLabel
            // 
            this.hsaAddrLabel.AutoSize = true;
            this.hsaAddrLabel.Location = new System.Drawing.Point(12, 42);
            this.hsaAddrLabel.Name = "hsaAddrLabel";
            resources.ApplyResources(this.hsaAddrLabel, "hsaAddrLabel");
            // 
            // hsaAddrTextBox
            // 
            this.hsaAddrTextBox.Location = new System.Drawing.Point(110, 39);
            this.hsaAddrTextBox.Name = "hsaAddrTextBox";
            this.hsaAddrTextBox.Size = new System.Drawing.Size(150, 20);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(270, 37);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(80, 23);
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 78);
            this.statusLabel.Name = "statusLabel";
            // 
            // installButton
            // 
            this.installButton.Location = new System.Drawing.Point(12, 110);
            this.installButton.Name = "installButton";
            this.installButton.Size = new System.Drawing.Size(80, 23);
            resources.ApplyResources(this.installButton, "installButton");
            this.installButton.Click += new System.EventHandler(this.installButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(98, 110);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(80, 23);
            resources.ApplyResources(this.startButton, "startButton");
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(184, 110);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(80, 23);
            resources.ApplyResources(this.stopButton, "stopButton");
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // uninstallButton
            // 
            this.uninstallButton.Location = new System.Drawing.Point(270, 110);
            this.uninstallButton.Name = "uninstallButton";
            this.uninstallButton.Size = new System.Drawing.Size(80, 23);
            resources.ApplyResources(this.uninstallButton, "uninstallButton");
            this.uninstallButton.Click += new System.EventHandler(this.uninstallButton_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(362, 150);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.hsaAddrLabel);
            this.Controls.Add(this.hsaAddrTextBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.installButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.uninstallButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            resources.ApplyResources(this, "$this");
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.Label hsaAddrLabel;
        private System.Windows.Forms.TextBox hsaAddrTextBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button installButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button uninstallButton;
    }
}

namespace BreakTimer
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.infoLabel = new System.Windows.Forms.Label();
			this.postponeButton = new System.Windows.Forms.Button();
			this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.iconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.takeABreakNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.iconMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// infoLabel
			// 
			this.infoLabel.AutoSize = true;
			this.infoLabel.BackColor = System.Drawing.Color.Transparent;
			this.infoLabel.Font = new System.Drawing.Font("Arial", 30F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
			this.infoLabel.ForeColor = System.Drawing.Color.Navy;
			this.infoLabel.Location = new System.Drawing.Point(156, 118);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(187, 45);
			this.infoLabel.TabIndex = 0;
			this.infoLabel.Text = "Перерыв";
			// 
			// postponeButton
			// 
			this.postponeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.postponeButton.Location = new System.Drawing.Point(826, 466);
			this.postponeButton.Name = "postponeButton";
			this.postponeButton.Size = new System.Drawing.Size(120, 23);
			this.postponeButton.TabIndex = 1;
			this.postponeButton.Text = "Отложить перерыв";
			this.postponeButton.UseVisualStyleBackColor = true;
			this.postponeButton.Click += new System.EventHandler(this.postponeButton_Click);
			// 
			// trayIcon
			// 
			this.trayIcon.ContextMenuStrip = this.iconMenu;
			this.trayIcon.Text = "notifyIcon1";
			this.trayIcon.Visible = true;
			// 
			// iconMenu
			// 
			this.iconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.takeABreakNowToolStripMenuItem,
				this.settingsToolStripMenuItem,
				this.aboutToolStripMenuItem});
			this.iconMenu.Name = "iconMenu";
			this.iconMenu.Size = new System.Drawing.Size(214, 92);
			// 
			// takeABreakNowToolStripMenuItem
			// 
			this.takeABreakNowToolStripMenuItem.Name = "takeABreakNowToolStripMenuItem";
			this.takeABreakNowToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.takeABreakNowToolStripMenuItem.Text = "Сделать перерыв сейчас";
			this.takeABreakNowToolStripMenuItem.Click += new System.EventHandler(this.takeABreakNowToolStripMenuItem_Click);
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.settingsToolStripMenuItem.Text = "Настройки...";
			this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.aboutToolStripMenuItem.Text = "О программе...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(958, 501);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.postponeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "BreakTimer";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.iconMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.Button postponeButton;
		private System.Windows.Forms.NotifyIcon trayIcon;
		private System.Windows.Forms.ContextMenuStrip iconMenu;
		private System.Windows.Forms.ToolStripMenuItem takeABreakNowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
	}
}

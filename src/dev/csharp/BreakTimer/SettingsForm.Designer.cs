namespace BreakTimer
{
	partial class SettingsForm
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
			this.workTimeLabel = new System.Windows.Forms.Label();
			this.workTimeTextBox = new System.Windows.Forms.TextBox();
			this.breakTimeLabel = new System.Windows.Forms.Label();
			this.breakTimeTextBox = new System.Windows.Forms.TextBox();
			this.allowPostponeCheckBox = new System.Windows.Forms.CheckBox();
			this.postponeOnceCheckBox = new System.Windows.Forms.CheckBox();
			this.postponeTimeLabel = new System.Windows.Forms.Label();
			this.postponeTimeTextBox = new System.Windows.Forms.TextBox();
			this.restartButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// workTimeLabel
			// 
			this.workTimeLabel.AutoSize = true;
			this.workTimeLabel.Location = new System.Drawing.Point(12, 15);
			this.workTimeLabel.Name = "workTimeLabel";
			this.workTimeLabel.TabIndex = 0;
			this.workTimeLabel.Text = "Время работы, мин:";
			// 
			// workTimeTextBox
			// 
			this.workTimeTextBox.Location = new System.Drawing.Point(200, 12);
			this.workTimeTextBox.Name = "workTimeTextBox";
			this.workTimeTextBox.Size = new System.Drawing.Size(60, 20);
			this.workTimeTextBox.TabIndex = 1;
			// 
			// breakTimeLabel
			// 
			this.breakTimeLabel.AutoSize = true;
			this.breakTimeLabel.Location = new System.Drawing.Point(12, 42);
			this.breakTimeLabel.Name = "breakTimeLabel";
			this.breakTimeLabel.TabIndex = 2;
			this.breakTimeLabel.Text = "Время перерыва, мин:";
			// 
			// breakTimeTextBox
			// 
			this.breakTimeTextBox.Location = new System.Drawing.Point(200, 39);
			this.breakTimeTextBox.Name = "breakTimeTextBox";
			this.breakTimeTextBox.Size = new System.Drawing.Size(60, 20);
			this.breakTimeTextBox.TabIndex = 3;
			// 
			// allowPostponeCheckBox
			// 
			this.allowPostponeCheckBox.AutoSize = true;
			this.allowPostponeCheckBox.Location = new System.Drawing.Point(15, 68);
			this.allowPostponeCheckBox.Name = "allowPostponeCheckBox";
			this.allowPostponeCheckBox.TabIndex = 4;
			this.allowPostponeCheckBox.Text = "Разрешить откладывать перерыв";
			// 
			// postponeOnceCheckBox
			// 
			this.postponeOnceCheckBox.AutoSize = true;
			this.postponeOnceCheckBox.Location = new System.Drawing.Point(15, 94);
			this.postponeOnceCheckBox.Name = "postponeOnceCheckBox";
			this.postponeOnceCheckBox.TabIndex = 5;
			this.postponeOnceCheckBox.Text = "Откладывать только один раз";
			// 
			// postponeTimeLabel
			// 
			this.postponeTimeLabel.AutoSize = true;
			this.postponeTimeLabel.Location = new System.Drawing.Point(12, 123);
			this.postponeTimeLabel.Name = "postponeTimeLabel";
			this.postponeTimeLabel.TabIndex = 6;
			this.postponeTimeLabel.Text = "Отложить на, мин:";
			// 
			// postponeTimeTextBox
			// 
			this.postponeTimeTextBox.Location = new System.Drawing.Point(200, 120);
			this.postponeTimeTextBox.Name = "postponeTimeTextBox";
			this.postponeTimeTextBox.Size = new System.Drawing.Size(60, 20);
			this.postponeTimeTextBox.TabIndex = 7;
			// 
			// restartButton
			// 
			this.restartButton.Location = new System.Drawing.Point(12, 155);
			this.restartButton.Name = "restartButton";
			this.restartButton.Size = new System.Drawing.Size(248, 23);
			this.restartButton.TabIndex = 8;
			this.restartButton.Text = "Перезапустить отсчет работы";
			this.restartButton.UseVisualStyleBackColor = true;
			this.restartButton.Click += new System.EventHandler(this.restartButton_Click);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(104, 190);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 9;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(185, 190);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// SettingsForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(272, 225);
			this.Controls.Add(this.workTimeLabel);
			this.Controls.Add(this.workTimeTextBox);
			this.Controls.Add(this.breakTimeLabel);
			this.Controls.Add(this.breakTimeTextBox);
			this.Controls.Add(this.allowPostponeCheckBox);
			this.Controls.Add(this.postponeOnceCheckBox);
			this.Controls.Add(this.postponeTimeLabel);
			this.Controls.Add(this.postponeTimeTextBox);
			this.Controls.Add(this.restartButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Настройки";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label workTimeLabel;
		private System.Windows.Forms.TextBox workTimeTextBox;
		private System.Windows.Forms.Label breakTimeLabel;
		private System.Windows.Forms.TextBox breakTimeTextBox;
		private System.Windows.Forms.CheckBox allowPostponeCheckBox;
		private System.Windows.Forms.CheckBox postponeOnceCheckBox;
		private System.Windows.Forms.Label postponeTimeLabel;
		private System.Windows.Forms.TextBox postponeTimeTextBox;
		private System.Windows.Forms.Button restartButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
	}
}

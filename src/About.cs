/*
 * Shows the program's title and version in a fixed-size box without minimize or maximize. Its OK
 * button is also the AcceptButton, so both Enter and a click end it with DialogResult OK.
 */
using System;
using System.Windows.Forms;

namespace ServoConfig
{
	/// <summary>
	/// About dialog: the program's title and version, as the main window's title shows them.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label_title;
		private System.Windows.Forms.Label label_version;
		private System.Windows.Forms.Button btn_ok;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public About()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned in this class, so it stays null and only base.Dispose
			// does any work.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label_title = new System.Windows.Forms.Label();
			this.label_version = new System.Windows.Forms.Label();
			this.btn_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_title
			// 
			this.label_title.AutoSize = true;
			this.label_title.Location = new System.Drawing.Point(30, 25);
			this.label_title.Name = "label_title";
			this.label_title.Size = new System.Drawing.Size(197, 12);
			this.label_title.TabIndex = 0;
			this.label_title.Text = "Talvinia Servo debug software";
			// 
			// label_version
			// 
			this.label_version.AutoSize = true;
			this.label_version.Location = new System.Drawing.Point(30, 50);
			this.label_version.Name = "label_version";
			this.label_version.Size = new System.Drawing.Size(71, 12);
			this.label_version.TabIndex = 1;
			this.label_version.Text = "Version 1.5";
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(197, 85);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 2;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// About
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(294, 126);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.label_version);
			this.Controls.Add(this.label_title);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

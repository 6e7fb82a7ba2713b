/*
 * Collects serial settings and a slave address for the drive connection in a modal dialog. Load
 * fills the port, baud, parity, data-bit and stop-bit lists with fixed choices and picks defaults.
 * The address box warns on each edit that is not a whole number from 1 to 255. The OK and Cancel
 * buttons close the dialog with their DialogResult, and the input controls are public so code
 * outside the form can read the chosen values.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServoConfig
{
	/// <summary>
	/// Serial port settings dialog.
	/// </summary>
	public class ComSet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Label lport;
		private System.Windows.Forms.Label ldata;
		private System.Windows.Forms.Label lparity;
		private System.Windows.Forms.Label lbaud;
		private System.Windows.Forms.Label lstop;
		public System.Windows.Forms.ComboBox cbPort;
		public System.Windows.Forms.ComboBox cbBaud;
		public System.Windows.Forms.ComboBox cbData;
		public System.Windows.Forms.ComboBox cbParity;
		public System.Windows.Forms.ComboBox cbStop;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Label label_addr;
		public System.Windows.Forms.TextBox textBox_addr;

		/// <summary>
		/// Read once when the form instance is created, so a port attached later appears only in a
		/// new ComSet.
		/// </summary>
		string[] available_ports = System.IO.Ports.SerialPort.GetPortNames();
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ComSet()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}


		private void ComSet_Load(object sender, System.EventArgs e)
		{
			//Port combobox Add "COM1";"COM2",.....
			cbPort.DropDownStyle=ComboBoxStyle.DropDownList;
			// Lists are filled only while empty, so running Load again on the same instance adds
			// no duplicates, but the selections below are reset to their defaults each time.
			if(cbPort.Items.Count==0)
				cbPort.Items.AddRange(available_ports);
			// With no ports found nothing is selected and SelectedItem stays null; setting index 0
			// on an empty list would throw.
			if(cbPort.Items.Count!=0)
				cbPort.SelectedIndex=0;


			//Baud rate assignment
			cbBaud.DropDownStyle=ComboBoxStyle.DropDownList;
			if(cbBaud.Items.Count==0)
			{
				cbBaud.Items.Add("9600");
				cbBaud.Items.Add("14400");
				cbBaud.Items.Add("19200");
				cbBaud.Items.Add("38400");
				cbBaud.Items.Add("56000");
                cbBaud.Items.Add("57600");
                cbBaud.Items.Add("115200");
                cbBaud.Items.Add("128000");
			}
			// The defaults come out as 9600 baud, no parity (index 2), 8 data bits (index 3) and 2
			// stop bits (index 2).
			cbBaud.SelectedIndex=0;

			//Parity
			cbParity.DropDownStyle=ComboBoxStyle.DropDownList;
			if(cbParity.Items.Count==0)
			{
				cbParity.Items.Add("Even");
				cbParity.Items.Add("Odd");
				cbParity.Items.Add("None");
			}
			cbParity.SelectedIndex=2;

			//Data bit assignment
			cbData.DropDownStyle=ComboBoxStyle.DropDownList;
			if(cbData.Items.Count==0)
			{
				cbData.Items.Add("5");
				cbData.Items.Add("6");
				cbData.Items.Add("7");
				cbData.Items.Add("8");
			}
			cbData.SelectedIndex=3;


			//Stop bit assignment
			cbStop.DropDownStyle=ComboBoxStyle.DropDownList;
			if(cbStop.Items.Count==0)
			{
				cbStop.Items.Add("1");
				cbStop.Items.Add("1.5");
				cbStop.Items.Add("2");
			}
			cbStop.SelectedIndex=2;

			
		}

		private void textBox_addr_TextChanged(object sender, EventArgs e)
		{
			short addr;
			// This runs on every edit, so clearing the box, typing 40000 (beyond short) or typing
			// 300 (past 255) shows the message; it only warns and leaves the text as typed.
			if(!Int16.TryParse(textBox_addr.Text,out addr))
			{
		        MessageBox.Show("Please enter the legal number");
			}
			else
			{
				if ((addr >=256) || (addr <=0))
				{
					MessageBox.Show("Please enter the legal number");
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btn_ok = new System.Windows.Forms.Button();
			this.lport = new System.Windows.Forms.Label();
			this.ldata = new System.Windows.Forms.Label();
			this.lparity = new System.Windows.Forms.Label();
			this.lbaud = new System.Windows.Forms.Label();
			this.lstop = new System.Windows.Forms.Label();
			this.cbPort = new System.Windows.Forms.ComboBox();
			this.cbBaud = new System.Windows.Forms.ComboBox();
			this.cbData = new System.Windows.Forms.ComboBox();
			this.cbParity = new System.Windows.Forms.ComboBox();
			this.cbStop = new System.Windows.Forms.ComboBox();
			this.cancel = new System.Windows.Forms.Button();
			this.label_addr = new System.Windows.Forms.Label();
			this.textBox_addr = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(44, 264);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 0;
			this.btn_ok.Text = "Connection drive";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// lport
			// 
			this.lport.AutoSize = true;
			this.lport.Location = new System.Drawing.Point(69, 31);
			this.lport.Name = "lport";
			this.lport.Size = new System.Drawing.Size(29, 12);
			this.lport.TabIndex = 1;
			this.lport.Text = "Port";
			// 
			// ldata
			// 
			this.ldata.AutoSize = true;
			this.ldata.Location = new System.Drawing.Point(57, 111);
			this.ldata.Name = "ldata";
			this.ldata.Size = new System.Drawing.Size(41, 12);
			this.ldata.TabIndex = 2;
			this.ldata.Text = "Data bit";
			// 
			// lparity
			// 
			this.lparity.AutoSize = true;
			this.lparity.Location = new System.Drawing.Point(57, 151);
			this.lparity.Name = "lparity";
			this.lparity.Size = new System.Drawing.Size(41, 12);
			this.lparity.TabIndex = 3;
			this.lparity.Text = "parity bit";
			// 
			// lbaud
			// 
			this.lbaud.AutoSize = true;
			this.lbaud.Location = new System.Drawing.Point(57, 71);
			this.lbaud.Name = "lbaud";
			this.lbaud.Size = new System.Drawing.Size(41, 12);
			this.lbaud.TabIndex = 4;
			this.lbaud.Text = "Baud rate";
			// 
			// lstop
			// 
			this.lstop.AutoSize = true;
			this.lstop.Location = new System.Drawing.Point(57, 191);
			this.lstop.Name = "lstop";
			this.lstop.Size = new System.Drawing.Size(41, 12);
			this.lstop.TabIndex = 5;
			this.lstop.Text = "Stop bit";
			// 
			// cbPort
			// 
			this.cbPort.FormattingEnabled = true;
			this.cbPort.Location = new System.Drawing.Point(125, 28);
			this.cbPort.Name = "cbPort";
			this.cbPort.Size = new System.Drawing.Size(106, 20);
			this.cbPort.TabIndex = 6;
			// 
			// cbBaud
			// 
			this.cbBaud.FormattingEnabled = true;
			this.cbBaud.Location = new System.Drawing.Point(125, 68);
			this.cbBaud.Name = "cbBaud";
			this.cbBaud.Size = new System.Drawing.Size(106, 20);
			this.cbBaud.TabIndex = 7;
			// 
			// cbData
			// 
			this.cbData.FormattingEnabled = true;
			this.cbData.Location = new System.Drawing.Point(125, 108);
			this.cbData.Name = "cbData";
			this.cbData.Size = new System.Drawing.Size(106, 20);
			this.cbData.TabIndex = 8;
			// 
			// cbParity
			// 
			this.cbParity.FormattingEnabled = true;
			this.cbParity.Location = new System.Drawing.Point(125, 148);
			this.cbParity.Name = "cbParity";
			this.cbParity.Size = new System.Drawing.Size(106, 20);
			this.cbParity.TabIndex = 9;
			// 
			// cbStop
			// 
			this.cbStop.FormattingEnabled = true;
			this.cbStop.Location = new System.Drawing.Point(125, 188);
			this.cbStop.Name = "cbStop";
			this.cbStop.Size = new System.Drawing.Size(106, 20);
			this.cbStop.TabIndex = 10;
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Location = new System.Drawing.Point(165, 263);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 11;
			this.cancel.Text = "Cancel";
			this.cancel.UseVisualStyleBackColor = true;
			// 
			// label_addr
			// 
			this.label_addr.AutoSize = true;
			this.label_addr.Location = new System.Drawing.Point(45, 234);
			this.label_addr.Name = "label_addr";
			this.label_addr.Size = new System.Drawing.Size(53, 12);
			this.label_addr.TabIndex = 12;
			this.label_addr.Text = "Slave address";
			// 
			// textBox_addr
			// 
			this.textBox_addr.Location = new System.Drawing.Point(125, 225);
			this.textBox_addr.Name = "textBox_addr";
			this.textBox_addr.Size = new System.Drawing.Size(100, 21);
			this.textBox_addr.TabIndex = 13;
			this.textBox_addr.Text = "1";
			this.textBox_addr.TextChanged += new System.EventHandler(this.textBox_addr_TextChanged);
			// 
			// ComSet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(280, 321);
			this.Controls.Add(this.textBox_addr);
			this.Controls.Add(this.label_addr);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.cbStop);
			this.Controls.Add(this.cbParity);
			this.Controls.Add(this.cbData);
			this.Controls.Add(this.cbBaud);
			this.Controls.Add(this.cbPort);
			this.Controls.Add(this.lstop);
			this.Controls.Add(this.lbaud);
			this.Controls.Add(this.lparity);
			this.Controls.Add(this.ldata);
			this.Controls.Add(this.lport);
			this.Controls.Add(this.btn_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ComSet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Com set";
			this.Load += new System.EventHandler(this.ComSet_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}

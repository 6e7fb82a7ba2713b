/*
 * Sends single register writes to the drive for a jog test run from an MDI child of MainWindow:
 * servo enable and disable, jog mode, jog speed, and forward, reverse or stop. Every button
 * handler follows one path: it checks the parent's connect_flag and isDoing, writes a 16-bit
 * address and value into the parent's shared writeJog_send frame, hands that frame to
 * parent.sendData with KeyValue.WriteJog, and updates label_jogstatus. The frame belongs to
 * MainWindow and is reused, so each write overwrites the previous address and value. The labels
 * number the steps 1 to 4, but no handler checks that earlier steps were done.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.ComponentModel;

namespace ServoConfig
{
	/// <summary>
	/// Jog trial run window.
	/// </summary>
	public class JogMode : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled in Load rather than in the constructor, so it is null until the form loads; every
		/// click handler depends on it.
		/// </summary>
		private MainWindow parent;
		
		private System.Windows.Forms.Label label_servoON;
		private System.Windows.Forms.Button button_servoON;
		private System.Windows.Forms.Label label_JogMode;
		private System.Windows.Forms.Button button_jogmod;
		private System.Windows.Forms.Label label_setSpeed;
		private System.Windows.Forms.Button button_setSpeed;
		private System.Windows.Forms.TextBox textBox_setSpeed;
		private System.Windows.Forms.Label label_start;
		private System.Windows.Forms.Button button_start_P;
		public System.Windows.Forms.Label label_jogstatus;
		private System.Windows.Forms.Button button_stop;
		private System.Windows.Forms.Button button_servoOFF;
		private System.Windows.Forms.Button button_start_N;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public JogMode(MainWindow parent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// WinForms requires the window passed here to be an MDI container; otherwise this
			// assignment throws.
			MdiParent = parent;
		}


		private void JogMode_Load(object sender, System.EventArgs e)
		{
			// Read back through MdiParent, so the field ends up holding the window the constructor
			// received.
			parent = (MainWindow)MdiParent;
			
			// This property is static, so it turns off the cross-thread access check for every
			// control in the application, not only for this window.
			Control.CheckForIllegalCrossThreadCalls=false;
			

		}



		private void button_servoON_Click(object sender, EventArgs e)
		{
			short address,value;
			address = 0xB5;//181
			value = 0x1;//1

			if (parent.connect_flag == true)
			{
			    // The bytes are written only after isDoing is seen false, so these handlers don't
			    // change the frame while a transfer is marked in progress.
			    if (parent.isDoing == true)
			    {
				    MessageBox.Show("Correspondence in progress..");
			    }
			    else
			    {
				    // The shared frame holds two 16-bit values, high byte first: the register
				    // address in bytes 2-3 and its value in bytes 7-8. The other bytes of
				    // writeJog_send are left as they were.
                    parent.writeJog_send[2] = (byte)(address >> 8);
                    // Worked example: address 0xB5 gives bytes 0x00 and 0xB5, and value 1 gives
                    // 0x00 and 0x01.
                    parent.writeJog_send[3] = (byte)address;

                    parent.writeJog_send[7] = (byte)(value >> 8);
                    parent.writeJog_send[8] = (byte)value;
				
				    // Every handler here passes the same KeyValue.WriteJog key along with the
				    // frame.
				    parent.sendData(parent.writeJog_send, KeyValue.WriteJog);

                    label_jogstatus.Text = "Status: Send servo enable command......";
			    }
			}
			else
			{
				MessageBox.Show("Please connect the drive first");
			}

		}

		private void button_servoOFF_Click(object sender, EventArgs e)
		{
			short address,value;
			// This uses the same address as servo enable; only the value differs, 0 here against 1.
			address = 0xB5;//181
			value = 0;

			if (parent.connect_flag == true)
			{
			    if (parent.isDoing == true)
			    {
				    MessageBox.Show("Correspondence in progress..");
			    }
			    else
			    {
				    parent.writeJog_send[2] = (byte)(address >> 8);
				    parent.writeJog_send[3] = (byte)address;

				    parent.writeJog_send[7] = (byte)(value >> 8);
				    parent.writeJog_send[8] = (byte)value;
				
				    parent.sendData(parent.writeJog_send,KeyValue.WriteJog);

                    label_jogstatus.Text = "Status: Send servo Loosen Enable command......";
			    }
			}
			else
			{
				MessageBox.Show("Please connect the drive first");
			}

		}

		private void button_jogmod_Click(object sender, System.EventArgs e)
		{
			short address,value;
			// Address 400 is 0x0190, so bytes 2 and 3 become 0x01 and 0x90; value 0x80 lands in
			// byte 8 with byte 7 zero.
			address = 400;//400
			value = 0x80;//128

			if (parent.connect_flag == true)
			{
			    if (parent.isDoing == true)
			    {
				    MessageBox.Show("Correspondence in progress..");
			    }
			    else
			    {
				    parent.writeJog_send[2] = (byte)(address >> 8);
				    parent.writeJog_send[3] = (byte)address;

				    parent.writeJog_send[7] = (byte)(value >> 8);
				    parent.writeJog_send[8] = (byte)value;
				
				    parent.sendData(parent.writeJog_send,KeyValue.WriteJog);

                    label_jogstatus.Text = "Status: Send Settings Trial run Mode command......";
			    }
			}
			else
			{
				MessageBox.Show("Please connect the drive first");
			}

		}

		private void button_setSpeed_Click(object sender, EventArgs e)
		{
			short address;
			short speed;
			address = 149;
			if (parent.connect_flag == true)
			{
			    if (parent.isDoing == true)
			    {
				    MessageBox.Show("Correspondence in progress..");
			    }
			    else
			    {
                    // The address goes in before the speed is checked, so a rejected entry leaves
                    // address 149 with the previous value in the frame, unsent; every other
                    // handler rewrites both fields before sending.
                    parent.writeJog_send[2] = (byte)(address >> 8);
                    parent.writeJog_send[3] = (byte)address;

                    // TryParse fails on empty text, on non-digits, and on numbers beyond the short
                    // range such as 40000.
                    if (!Int16.TryParse(textBox_setSpeed.Text, out speed))
				    {
					    MessageBox.Show("Please enter the legal number");
				    }
				    else
				    {
					    // Accepted speeds run from 0 to 3000 inclusive.
					    if ((speed <0) || (speed >3000))
					    {
						    MessageBox.Show("Please enter the legal number");
					    }
					    else
					    {
                            // For 3000 (0x0BB8), byte 7 becomes 0x0B and byte 8 becomes 0xB8.
                            parent.writeJog_send[7] = (byte)(speed >> 8);
                            parent.writeJog_send[8] = (byte)speed;
				
						    parent.sendData(parent.writeJog_send,KeyValue.WriteJog);

                            label_jogstatus.Text = "Status: Send Settings Trial run Mode command......";
					    }
				    }
			    }
			}
			else
			{
				MessageBox.Show("Please connect the drive first");
			}


		}

		private void button_start_Click(object sender, EventArgs e)
		{
			short address,value;
			// Forward, reverse and stop share this address and differ only in the value: 0x20, 0x40
			// and 0.
			address = 0x191;//401
			// button_start_P's Click is wired to this handler.
			value = 0x20;//32

			if (parent.connect_flag == true)
			{
			    if (parent.isDoing == true)
			    {
				    MessageBox.Show("Correspondence in progress..");
			    }
			    else
			    {
                    parent.writeJog_send[2] = (byte)(address >> 8);
                    parent.writeJog_send[3] = (byte)address;

                    parent.writeJog_send[7] = (byte)(value >> 8);
                    parent.writeJog_send[8] = (byte)value;
				
				    parent.sendData(parent.writeJog_send,KeyValue.WriteJog);

                    label_jogstatus.Text = "Status: Send start positive trial run command......";
			    }
			}
			else
			{
				MessageBox.Show("Please connect the drive first");
			}

		}

		private void button_start_N_Click(object sender, System.EventArgs e)
		{
			short address,value;
			address = 0x191;//401
			value = 0x40;//64

			if (parent.connect_flag == true)
			{
			    if (parent.isDoing == true)
			    {
				    MessageBox.Show("Correspondence in progress..");
			    }
			    else
			    {
                    parent.writeJog_send[2] = (byte)(address >> 8);
                    parent.writeJog_send[3] = (byte)address;

                    parent.writeJog_send[7] = (byte)(value >> 8);
                    parent.writeJog_send[8] = (byte)value;
				
				    parent.sendData(parent.writeJog_send,KeyValue.WriteJog);

                    label_jogstatus.Text = "Status: Send start reverse trial run command......";
			    }
			}
			else
			{
				MessageBox.Show("Please connect the drive first");
			}

		}

		private void button_stop_Click(object sender, System.EventArgs e)
		{
			short address,value;
			address = 0x191;//401
			value = 0x0;//0

			if (parent.connect_flag == true)
			{
			    if (parent.isDoing == true)
			    {
				    MessageBox.Show("Correspondence in progress..");
			    }
			    else
			    {
                    parent.writeJog_send[2] = (byte)(address >> 8);
                    parent.writeJog_send[3] = (byte)address;

                    parent.writeJog_send[7] = (byte)(value >> 8);
                    parent.writeJog_send[8] = (byte)value;
				
				    parent.sendData(parent.writeJog_send,KeyValue.WriteJog);

                    label_jogstatus.Text = "Status: Send stop trial run command......";
			    }
			}
			else
			{
				MessageBox.Show("Please connect the drive first");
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

		/// <summary>
		/// Builds the controls and wires each button's Click to its handler; the speed box starts
		/// at 100.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_servoON = new System.Windows.Forms.Label();
			this.button_servoON = new System.Windows.Forms.Button();
			this.label_JogMode = new System.Windows.Forms.Label();
			this.button_jogmod = new System.Windows.Forms.Button();
			this.label_setSpeed = new System.Windows.Forms.Label();
			this.button_setSpeed = new System.Windows.Forms.Button();
			this.textBox_setSpeed = new System.Windows.Forms.TextBox();
			this.label_start = new System.Windows.Forms.Label();
			this.button_start_P = new System.Windows.Forms.Button();
			this.label_jogstatus = new System.Windows.Forms.Label();
			this.button_stop = new System.Windows.Forms.Button();
			this.button_servoOFF = new System.Windows.Forms.Button();
			this.button_start_N = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_servoON
			// 
			this.label_servoON.AutoSize = true;
			this.label_servoON.Location = new System.Drawing.Point(21, 62);
			this.label_servoON.Name = "label_servoON";
			this.label_servoON.Size = new System.Drawing.Size(101, 12);
			this.label_servoON.TabIndex = 1;
			this.label_servoON.Text = "Step 1: Set Enable";
			// 
			// button_servoON
			// 
			this.button_servoON.Location = new System.Drawing.Point(281, 43);
			this.button_servoON.Name = "button_servoON";
			this.button_servoON.Size = new System.Drawing.Size(100, 50);
			this.button_servoON.TabIndex = 2;
			this.button_servoON.Text = "Servo Enable";
			this.button_servoON.UseVisualStyleBackColor = true;
			this.button_servoON.Click += new System.EventHandler(this.button_servoON_Click);
			// 
			// label_JogMode
			// 
			this.label_JogMode.AutoSize = true;
			this.label_JogMode.Location = new System.Drawing.Point(21, 138);
			this.label_JogMode.Name = "label_JogMode";
			this.label_JogMode.Size = new System.Drawing.Size(137, 12);
			this.label_JogMode.TabIndex = 3;
			this.label_JogMode.Text = "Step 2: Set Jog mode";
			// 
			// button_jogmod
			// 
			this.button_jogmod.Location = new System.Drawing.Point(281, 119);
			this.button_jogmod.Name = "button_jogmod";
			this.button_jogmod.Size = new System.Drawing.Size(100, 50);
			this.button_jogmod.TabIndex = 4;
			this.button_jogmod.Text = "Set jog mode";
			this.button_jogmod.UseVisualStyleBackColor = true;
			this.button_jogmod.Click += new System.EventHandler(this.button_jogmod_Click);
			// 
			// label_setSpeed
			// 
			this.label_setSpeed.AutoSize = true;
			this.label_setSpeed.Location = new System.Drawing.Point(21, 210);
			this.label_setSpeed.Name = "label_setSpeed";
			this.label_setSpeed.Size = new System.Drawing.Size(191, 12);
			this.label_setSpeed.TabIndex = 5;
			this.label_setSpeed.Text = "Step 3: Set Jog speed（r/min）";
			// 
			// button_setSpeed
			// 
			this.button_setSpeed.Location = new System.Drawing.Point(281, 191);
			this.button_setSpeed.Name = "button_setSpeed";
			this.button_setSpeed.Size = new System.Drawing.Size(100, 50);
			this.button_setSpeed.TabIndex = 6;
			this.button_setSpeed.Text = "Set jog speed";
			this.button_setSpeed.UseVisualStyleBackColor = true;
			this.button_setSpeed.Click += new System.EventHandler(this.button_setSpeed_Click);
			// 
			// textBox_setSpeed
			// 
			this.textBox_setSpeed.Location = new System.Drawing.Point(426, 207);
			this.textBox_setSpeed.Name = "textBox_setSpeed";
			this.textBox_setSpeed.Size = new System.Drawing.Size(100, 21);
			this.textBox_setSpeed.TabIndex = 7;
			this.textBox_setSpeed.Text = "100";
			// 
			// label_start
			// 
			this.label_start.AutoSize = true;
			this.label_start.Location = new System.Drawing.Point(21, 287);
			this.label_start.Name = "label_start";
			this.label_start.Size = new System.Drawing.Size(113, 12);
			this.label_start.TabIndex = 8;
			this.label_start.Text = "Step 4：Stars Jog";
			// 
			// button_start_P
			// 
			this.button_start_P.Location = new System.Drawing.Point(281, 268);
			this.button_start_P.Name = "button_start_P";
			this.button_start_P.Size = new System.Drawing.Size(100, 50);
			this.button_start_P.TabIndex = 9;
			this.button_start_P.Text = " Positive run";
			this.button_start_P.UseVisualStyleBackColor = true;
			this.button_start_P.Click += new System.EventHandler(this.button_start_Click);
			// 
			// label_jogstatus
			// 
			this.label_jogstatus.AutoSize = true;
			this.label_jogstatus.Location = new System.Drawing.Point(21, 369);
			this.label_jogstatus.Name = "label_jogstatus";
			this.label_jogstatus.Size = new System.Drawing.Size(113, 12);
			this.label_jogstatus.TabIndex = 11;
			this.label_jogstatus.Text = "Status: Not operating......";
			// 
			// button_stop
			// 
			this.button_stop.Location = new System.Drawing.Point(281, 350);
			this.button_stop.Name = "button_stop";
			this.button_stop.Size = new System.Drawing.Size(100, 50);
			this.button_stop.TabIndex = 12;
			this.button_stop.Text = "Stop trial run";
			this.button_stop.UseVisualStyleBackColor = true;
			this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
			// 
			// button_servoOFF
			// 
			this.button_servoOFF.Location = new System.Drawing.Point(426, 43);
			this.button_servoOFF.Name = "button_servoOFF";
			this.button_servoOFF.Size = new System.Drawing.Size(100, 50);
			this.button_servoOFF.TabIndex = 13;
			this.button_servoOFF.Text = "Servo Unenable";
			this.button_servoOFF.UseVisualStyleBackColor = true;
			this.button_servoOFF.Click += new System.EventHandler(this.button_servoOFF_Click);
			// 
			// button_start_N
			// 
			this.button_start_N.Location = new System.Drawing.Point(426, 268);
			this.button_start_N.Name = "button_start_N";
			this.button_start_N.Size = new System.Drawing.Size(100, 50);
			this.button_start_N.TabIndex = 14;
			this.button_start_N.Text = "Reversed run";
			this.button_start_N.UseVisualStyleBackColor = true;
			this.button_start_N.Click += new System.EventHandler(this.button_start_N_Click);
			// 
			// JogMode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(586, 431);
			this.Controls.Add(this.button_start_N);
			this.Controls.Add(this.button_servoOFF);
			this.Controls.Add(this.button_stop);
			this.Controls.Add(this.label_jogstatus);
			this.Controls.Add(this.button_start_P);
			this.Controls.Add(this.label_start);
			this.Controls.Add(this.textBox_setSpeed);
			this.Controls.Add(this.button_setSpeed);
			this.Controls.Add(this.label_setSpeed);
			this.Controls.Add(this.button_jogmod);
			this.Controls.Add(this.label_JogMode);
			this.Controls.Add(this.button_servoON);
			this.Controls.Add(this.label_servoON);
			this.Name = "JogMode";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Jog trial run";
			this.Load += new System.EventHandler(this.JogMode_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}



	}
}

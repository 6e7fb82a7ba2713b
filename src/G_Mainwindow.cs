/*
 * Talks to a servo drive over a serial port using Modbus RTU framing. The user picks port
 * settings, then a chain of timers sends a one-register read as a connect probe, and parameter
 * windows send their requests through sendData. sendData records in keyValue which reply is
 * expected and resets rcvIndex. onReceive then appends incoming bytes to the buffer keyValue
 * selects and, once the full length is in, updates status text and calls the child window. The
 * reply buffers are shared with the child windows and with the parameter file loader, and only one
 * reply at a time is tracked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace ServoConfig
{
    /// <summary>
    /// Names the reply onReceive is waiting for. Each value except Ignore selects a receive buffer
    /// and a completion action there. With Ignore, onReceive reads nothing, so stray bytes stay in
    /// the port until the next sendData discards them.
    /// </summary>
    public enum KeyValue
    {
        Connect,
        Readpa,
        Writepa,
        Readp3,
        Writep3,
        Readp4,
        Writep4,
        WriteJog,
        WriteSingle,
        Ignore
    };
    public partial class MainWindow : Form
    {
        #region////////////Global variable////////////
        /// <summary>
        /// Set to 1 after a PA, P3 or P4 block is read from the drive or loaded from a file;
        /// nothing in this file sets it back to 0.
        /// </summary>
        public short read_flag = 0;                                                     //Parameter reading flag
        /// <summary>
        /// Request laid out in the Modbus function 0x10 format: address, function code, 2-byte
        /// start register, 2-byte register count, byte count, then one 2-byte value. sendData
        /// replaces the first byte with slaveaddr and appends the CRC.
        /// </summary>
        public byte[] writeJog_send = { 0x01, 0x10, 0x00, 0x00, 0x00, 0x01, 0x02, 0x00, 0x00 };
        /// <summary>
        /// A jog reply counts as complete at 8 bytes, so only the front of this 100-byte buffer is
        /// filled.
        /// </summary>
        public byte[] writeJog_rcv  = new byte[100];                                    
        /// <summary>
        /// Parsed from the settings dialog as a 16-bit value but sent as its low byte only; for
        /// example 257 goes out as 1, and connect replies are matched against the same truncated
        /// value.
        /// </summary>
        public short slaveaddr = 0;                                                     //Slave address                       
        /// <summary>
        /// Cleared by the timeout handler; nothing in this file sets it to true.
        /// </summary>
        public bool isDoing = false;                                                    //Communication in progress
        /// <summary>
        /// Cleared whenever new port settings are confirmed, and set only when a connect reply with
        /// the right address and function code arrives.
        /// </summary>
        public bool connect_flag = false;                                               //Drive connection state
        public KeyValue keyValue = KeyValue.Ignore;                                     //Function used to distinguish serial communication
        /// <summary>
        /// Bytes of the current reply stored so far; also the offset at which the next Read writes
        /// into the selected buffer.
        /// </summary>
        public int rcvIndex = 0;                                                        //Receiving data index
        /// <summary>
        /// A reply counts as complete only when exactly this many bytes have arrived: address,
        /// function code and byte count, 103 values of 2 bytes and the 2 CRC bytes, 211 in all.
        /// </summary>
        public byte[] readpa_rcv = new byte[5 + 2 * 103];
        /// <summary>
        /// Expected P3 reply length: 5 + 2 * 46 = 97 bytes.
        /// </summary>
        public byte[] readp3_rcv = new byte[5 + 2 * 46];
        /// <summary>
        /// Expected P4 reply length: 5 + 2 * 38 = 81 bytes.
        /// </summary>
        public byte[] readp4_rcv = new byte[5 + 2 * 38];
        /// <summary>
        /// Every write reply counts as complete at 8 bytes; the PA, P3, P4 and single-parameter
        /// writes all share this buffer.
        /// </summary>
        public byte[] write_rcv  = new byte[8];
        /// <summary>
        /// Reply to connect_send: address, function 0x03, byte count, one 2-byte register and 2 CRC
        /// bytes, 7 in all.
        /// </summary>
        public byte[] connect_rcv = new byte[7];
        /// <summary>
        /// Modbus read-holding-registers request (function 0x03) for one register starting at 0;
        /// byte 0 is replaced by slaveaddr when sent.
        /// </summary>
        public byte[] connect_send = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 };

        /// <summary>
        /// Window timers tick on the window's thread. timer_comSet opens the settings dialog once,
        /// timer_connect sends the probe after the port opens, and timer_connect_check reports
        /// offline unless a reply stops it first. timer_param_rw is the parameter-transfer timeout.
        /// </summary>
        private System.Windows.Forms.Timer timer_comSet = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer timer_connect = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer timer_connect_check = new System.Windows.Forms.Timer();
        public System.Windows.Forms.Timer timer_param_rw = new System.Windows.Forms.Timer();
        /// <summary>
        /// One port carries every request; its DataReceived handler is attached once in
        /// MainWindow_Load.
        /// </summary>
        private SerialPort mscom = new SerialPort();
        //Child windows
        public ParamChild pChild;                                                       
        private ComSet comSetDialog;
        public ParamSingle pSome;
        public JogMode jogMode;
        #endregion

        #region////////////Main window initialization////////////
        public MainWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region////////////Menu bar////////////
        private void about_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }
        #endregion

        #region//////////////Timer initialization/////////////
        
        /// <summary>
        /// Only timer_comSet starts enabled, so the settings dialog opens 100 ms after load;
        /// comFunc starts timer_connect, connectDrive starts the check timer, and timer_param_rw is
        /// public and not started here.
        /// </summary>
        private void initTimer()
        {
            //Open the serial port setting window to determine serial port settings and slave addresses
            timer_comSet.Interval = 100;
            timer_comSet.Tick += new EventHandler(openComSet);
            timer_comSet.Enabled = true;
            //Send the connection request to the drive
            timer_connect.Tick += new EventHandler(connectDrive);
            timer_connect.Interval = 500;
            timer_connect.Enabled = false ;
            timer_connect_check.Tick += new EventHandler(connectCheck);
            timer_connect_check.Interval = 1000;
            timer_connect_check.Enabled = false;
            //Parameter read/write timeout
            timer_param_rw.Tick += new EventHandler(timer_rw_handle);
            timer_param_rw.Interval = 2000;
            timer_param_rw.Enabled = false;

        }
        /// <summary>
        /// Connection timeout handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void connectCheck(object sender, EventArgs e)
        {
            // Runs 1000 ms after the probe is sent unless onReceive stopped this timer first.
            // keyValue stays at Connect, so a late valid reply can still set connect_flag.
            this.mainStatuslab2.Text = "Drive connection timeout, currently in offline mode...";
            this.timer_connect_check.Stop();
        }
        /// <summary>
        /// Fires 500 ms after comFunc opens the port. It stops itself so the probe goes out once,
        /// then starts the 1000 ms check that a reply must beat.
        /// </summary>
        private void connectDrive(object sender, EventArgs e)
        {

            sendData(connect_send, KeyValue.Connect);
            this.mainStatuslab2.Text = "Drive being connected";
            this.timer_connect.Stop();
            timer_connect_check.Start();
        }
        /// <summary>
        /// Runs 2000 ms after timer_param_rw starts unless it is stopped first. It stops itself and
        /// clears the pending-transfer state in whichever child windows exist, so they can send
        /// again; keyValue is left as it was.
        /// </summary>
        public void timer_rw_handle(object sender, EventArgs e)
        {
            timer_param_rw.Stop();
            if(pChild!=null)
            {
                pChild.paramStaDis.Text = "Communication timeout";
                pChild.whichParam = WhichParam.Nothing;
            }
            if(pSome!=null)
            {
                pSome.ParamEditLog.AppendText("Communication timeout \r\n");
                pSome.send_index = 0;
            }
          
            isDoing = false;
        }

        #endregion

        #region////////////Serial port communication////////////
        /// <summary>
        /// Shows the settings dialog modally. On OK it closes any open port, applies the new
        /// settings, reopens it and starts the connect chain. On Cancel the dialog is disposed, so
        /// the next call builds a fresh one.
        /// </summary>
        public void comFunc()
        {
            if (comSetDialog == null || comSetDialog.IsDisposed)
            {
                comSetDialog = new ComSet();
            }
            if (this.comSetDialog.ShowDialog() == DialogResult.OK)//When confirming changes
            {
                if (mscom.IsOpen)
                {
                    mscom.Close();
                }
                // From here on any earlier connection counts as lost, even if a later step returns
                // early.
                connect_flag = false;
                if (comSetDialog.cbPort.SelectedItem == null)
                {
                    MessageBox.Show("Valid serial port not recognized！");
                    return;
                }
                else
                {
                    mscom.PortName = (string)this.comSetDialog.cbPort.SelectedItem;
                    mscom.BaudRate = Convert.ToInt32(this.comSetDialog.cbBaud.SelectedItem);
                    mscom.DataBits = Convert.ToInt32(this.comSetDialog.cbData.SelectedItem);
                    // List order is Even, Odd, None; any other index leaves the port's previous
                    // parity in place.
                    switch (comSetDialog.cbParity.SelectedIndex)
                    {
                        case 0:
                            mscom.Parity = Parity.Even;
                            break;
                        case 1:
                            mscom.Parity = Parity.Odd;
                            break;
                        case 2:
                            mscom.Parity = Parity.None;
                            break;
                    }
                    // Index 1 selects 1.5 stop bits; any index outside 0 to 2 keeps the previous
                    // setting.
                    switch (comSetDialog.cbStop.SelectedIndex)
                    {
                        case 0:
                            mscom.StopBits = StopBits.One;
                            break;
                        case 1:
                            mscom.StopBits = StopBits.OnePointFive;
                            break;
                        case 2:
                            mscom.StopBits = StopBits.Two;
                            break;
                    }
                    // On failure TryParse stores 0 in slaveaddr, and the port stays closed because
                    // the return comes before Open.
                    if(!Int16.TryParse(this.comSetDialog.textBox_addr.Text,out this.slaveaddr))
                    {
                        MessageBox.Show("Please enter a legal number");
                        return;
                    }
                    // The port was closed above, so this branch always runs; if Open fails the
                    // port stays closed and no probe is sent.
                    if (!mscom.IsOpen)
                    {
                        try
                        {
                            mscom.Open();
                        }
                        catch
                        {
                            MessageBox.Show("Serial port open failure");
                            return;
                        }
                    }
                    // The probe is not sent here but 500 ms later, by connectDrive.
                    timer_connect.Start();
                }
            }
            else
            {
                comSetDialog.Dispose();
            }
        }
        /// <summary>
        /// Open serial port settings window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openComSet(object sender, EventArgs e)
        {
            // Disabled before the modal dialog opens, because the dialog's message loop keeps
            // delivering ticks and would otherwise call comFunc again while the dialog is showing.
            this.timer_comSet.Enabled = false;
            comFunc();
        }

        //Close the serial port
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mscom.IsOpen)
                mscom.Close();
        }
        //Initialize timers and serial port
        private void MainWindow_Load(object sender, EventArgs e)
        {
            initTimer();
            // A threshold of 1 raises DataReceived as soon as any byte arrives, so onReceive
            // builds each reply from fragments.
            mscom.ReceivedBytesThreshold = 1;
            mscom.ReadBufferSize = 1024;
            mscom.WriteBufferSize = 1024;
            mscom.DataReceived += new SerialDataReceivedEventHandler(onReceive);
            this.timer_comSet.Enabled = true;
        }
        /// <summary>
        /// Compute CRC check value
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        private UInt16 crc_Result(byte[] array)
        {
            // CRC-16 as used by Modbus RTU: start at 0xFFFF, XOR in each byte, then shift right
            // eight times, XORing 0xA001 whenever the bit shifted out was 1. The whole array is
            // covered, so callers pass the frame without CRC bytes.
            UInt16 crc_value = 0xffff;
            for (int i = 0; i < array.Length; i++)
            {
                crc_value = (UInt16)(crc_value ^ array[i]);
                for (int j = 0; j < 8; j++)
                {
                    if ((crc_value & 0x01) != 0)
                    {
                        crc_value = (UInt16)(crc_value >> 1);
                        crc_value = (UInt16)(crc_value ^ 0xA001);
                    }
                    else
                        crc_value = (UInt16)(crc_value >> 1);
                }
            }
            return crc_value;
        }
        /// <summary>
        /// Transmit data
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="key"></param>
        public void sendData(byte[] arr, KeyValue key)
        {
            // Stale input is dropped, and keyValue and rcvIndex are set before writing, so the
            // reply is matched to this request and stored from offset 0.
            mscom.DiscardInBuffer();
            this.keyValue = key;
            this.rcvIndex = 0;
            // Writes into the caller's array, so the template keeps the current slave address
            // afterwards.
            arr[0] = (byte)this.slaveaddr;
            UInt16 crc = crc_Result(arr);
            int length = arr.Length + 2;
            byte[] sendarr = new byte[length];
            for (int i = 0; i < arr.Length; i++)
            {
                sendarr[i] = arr[i];
            }
            // The CRC is sent low byte first; for example a CRC of 0x1234 goes out as 0x34 then
            // 0x12.
            for (int i = 0; i < 2; i++)
            {
                sendarr[length - 2 + i] = (byte)crc;
                crc = (UInt16)(crc >> 8);
            }
            mscom.Write(sendarr, 0, length);
        }
        /// <summary>
        /// DataReceived comes on the serial port's thread; the reply is handled on the window's own
        /// thread, which owns the controls and the timers. Each case appends the available bytes at
        /// rcvIndex and acts once the expected length is reached exactly.
        /// </summary>
        private void onReceive(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(onReceive), sender, e);
                return;
            }
            // Check the amount of data received in the buffer
            int receiveLength = mscom.BytesToRead;
            switch (this.keyValue)
            {
                case KeyValue.Connect:
                    mscom.Read(connect_rcv, rcvIndex, receiveLength);
                    this.rcvIndex += receiveLength;
                    if (rcvIndex == connect_rcv.Length)
                    {
                        // The reply must start with the slave address and function code 0x03,
                        // otherwise it is not accepted as a connection.
                        if (connect_rcv[0] == (byte)this.slaveaddr && connect_rcv[1] == 0x03)
                        {
                            // rcvIndex is not reset here; the next sendData resets it.
                            this.connect_flag = true;
                            this.timer_connect_check.Stop();
                            this.mainStatuslab2.Text = "Drive is connected, currently in online mode...";
                            this.keyValue = KeyValue.Ignore;
                        }
                        else
                        {
                            // Bytes that follow start a new reply.
                            this.rcvIndex = 0;
                            return;
                        }
                    }
                    break;
                case KeyValue.Readpa:
                    mscom.Read(readpa_rcv, rcvIndex, receiveLength);
                    this.rcvIndex += receiveLength;       //Receive index
                    // A PA reply is complete at 211 bytes. keyValue becomes Ignore before the
                    // child is called, so any further bytes stay in the port.
                    if (rcvIndex== readpa_rcv.Length)
                    {
                        this.rcvIndex = 0;
                        this.keyValue = KeyValue.Ignore;
                        this.pChild.paramStaDis.Text = "PA parameters read successfully";
                        this.pChild.reReadParam();
                        this.read_flag = 1;
                    }
                    break;
                // Write replies fill write_rcv and finish at 8 bytes; the PA, P3 and P4 write
                // cases differ only in the status text.
                case KeyValue.Writepa:
                    mscom.Read(write_rcv, rcvIndex, receiveLength);
                    this.rcvIndex += receiveLength;       //Receive index
                    if (rcvIndex == write_rcv.Length)
                    {
                        this.rcvIndex = 0;
                        this.keyValue = KeyValue.Ignore;
                        this.pChild.paramStaDis.Text = "PA parameters written successfully";
                        this.pChild.reWriteParam();
                    }
                break;
                case KeyValue.Readp3:
                    mscom.Read(readp3_rcv, rcvIndex, receiveLength);
                    this.rcvIndex += receiveLength;       //Receive index
                    if (rcvIndex == readp3_rcv.Length)
                    {
                        this.rcvIndex = 0;
                        this.keyValue = KeyValue.Ignore;
                        this.pChild.paramStaDis.Text = "P3 parameters read successfully";
                        this.pChild.reReadParam();
                        this.read_flag = 1;
                    }
                    break;
                case KeyValue.Writep3:
                    mscom.Read(write_rcv, rcvIndex, receiveLength);
                    this.rcvIndex += receiveLength;       //Receive index
                    if (rcvIndex == write_rcv.Length)
                    {
                        this.rcvIndex = 0;
                        this.keyValue = KeyValue.Ignore;
                        this.pChild.paramStaDis.Text = "P3 parameters written successfully";
                        this.pChild.reWriteParam();
                    }
                    break;
                case KeyValue.Readp4:
                    mscom.Read(readp4_rcv, rcvIndex, receiveLength);
                    this.rcvIndex += receiveLength;       //Receive index
                    if (rcvIndex == readp4_rcv.Length)
                    {
                        this.rcvIndex = 0;
                        this.keyValue = KeyValue.Ignore;
                        this.pChild.paramStaDis.Text = "P4 parameters read successfully";
                        this.pChild.reReadParam();
                        this.read_flag = 1;
                    }
                    break;
                case KeyValue.Writep4:
                    mscom.Read(write_rcv, rcvIndex, receiveLength);
                    this.rcvIndex += receiveLength;       //Receive index
                    if (rcvIndex == write_rcv.Length)
                    {
                        this.rcvIndex = 0;
                        this.keyValue = KeyValue.Ignore;
                        this.pChild.paramStaDis.Text = "P4 parameters written successfully";
                        this.pChild.reWriteParam();
                    }
                    break;
                // Complete at 8 bytes; here rcvIndex is not reset, and the connect-check timer is
                // stopped.
                case KeyValue.WriteJog:
                    mscom.Read(writeJog_rcv, rcvIndex, receiveLength);
                    this.rcvIndex += receiveLength;
                    if (rcvIndex == 8)
                    {
                        this.timer_connect_check.Stop();
                        this.jogMode.label_jogstatus.Text = "Status: Received feedback from servo Jog command......";
                        this.keyValue = KeyValue.Ignore;
                    }
                break;
                // Completion goes to the single-parameter window rather than pChild, and no status
                // text is set here.
                case KeyValue.WriteSingle:
                    mscom.Read(write_rcv, rcvIndex, receiveLength);
                    this.rcvIndex += receiveLength;       //Receive index
                    if (rcvIndex == write_rcv.Length)
                    {
                        this.rcvIndex = 0;
                        this.keyValue = KeyValue.Ignore;
                        this.pSome.Rewrite_Single_Param();
                    }
                    break;
                // Ignore lands here: nothing is read, and the bytes stay buffered until the next
                // sendData discards them.
                default:
                break;
            }
        }
        /// <summary>
        /// Recomputes the CRC over every byte but the last two and compares it with those two taken
        /// low byte first; trailing bytes 0x34, 0x12 give 0x12*256+0x34 = 0x1234.
        /// </summary>
        private Boolean crc_Check(byte[] array)
        {
            UInt16 crc_value = 0xffff;
            for (int i = 0; i <array.Length-2; i++)
            {

                crc_value = (UInt16)(crc_value ^ array[i]);
                for (int j = 0; j < 8; j++)
                {

                    if ((crc_value & 0x01) != 0)
                    {
                        crc_value = (UInt16)(crc_value >> 1);
                        crc_value = (UInt16)(crc_value ^ 0xA001);
                    }
                    else
                        crc_value = (UInt16)(crc_value >> 1);
                }
            }
          if((crc_value==array[array.Length - 1]*256+ array[array.Length - 2])) 
                return true;
          else
                return false;
         }
        #endregion 

        #region ////////////Associated menu item////////////
        /// <summary>
        /// Edit parameters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editParam_Click(object sender, EventArgs e)
        {
            // IsDisposed is checked as well as null because a closed form keeps its reference
            // here; a live window is only brought to the front.
            if (this.pChild == null || this.pChild.IsDisposed)
            {
                this.pChild = new ParamChild(this);
                this.pChild.Show();
            }
            else
            {
                this.pChild.Activate();
            }
        }
        /// <summary>
        /// Drive status monitoring
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stateMonitor_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Open parameters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openParamFile_Click(object sender, EventArgs e)
        {
            openParamDialog.Filter = "Open parameters(*.par)|*.par";
            if (this.openParamDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = this.openParamDialog.FileName;
                // The file holds the three reply blocks back to back, PA (211 bytes), P3 (97) and
                // P4 (81), 389 bytes in all, read in that order.
                FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                // ReadBytes returns fewer bytes on a short file; they are copied into the front of
                // the buffer, which keeps its length for the drive's replies.
                br.ReadBytes(this.readpa_rcv.Length).CopyTo(this.readpa_rcv, 0);
                br.ReadBytes(this.readp3_rcv.Length).CopyTo(this.readp3_rcv, 0);
                br.ReadBytes(this.readp4_rcv.Length).CopyTo(this.readp4_rcv, 0);
                br.Close();
                fs.Close();
                // A new child is shown first, then reloadData is called on it.
                if (this.pChild == null || this.pChild.IsDisposed)
                {
                    this.pChild = new ParamChild(this);
                    this.pChild.Show();
                    this.pChild.reloadData();
                }
                else
                {
                    this.pChild.reloadData();
                }
                // Marks parameters as present, the same as after a read from the drive.
                this.read_flag = 1;
            }
        }
        /// <summary>
        /// LayoutMdi arranges the MDI child windows of this container.
        /// </summary>
        private void horizontalView_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void verticalView_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void overlapView_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Uses the same path as startup, so confirming the dialog closes and reopens the port and
        /// probes the drive again.
        /// </summary>
        private void comSet_Click(object sender, EventArgs e)
        {
            comFunc();
        }
        private void toolJogMode_Click(object sender, EventArgs e)
        {
            if (this.jogMode == null || this.jogMode.IsDisposed)
            {
                this.jogMode = new JogMode(this);
                this.jogMode.Show();
            }
            else
            {
                this.jogMode.Activate();
            }
        }
        private void editSome_Click(object sender, EventArgs e)
        {
            if (this.pSome == null || this.pSome.IsDisposed)
            {
                this.pSome = new ParamSingle(this);
                this.pSome.Show();             
            }
            else
            {
                this.pSome.Activate();
            }
        }
        #endregion
    }
}

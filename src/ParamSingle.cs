/*
 * Collects up to 50 parameter writes for a servo drive in one byte buffer and sends them to the
 * drive one at a time. Each add handler checks an address against its group's bound, offsets it by
 * group (PA +0, P3 +256, P4 +512) and stores address and value as four big-endian bytes after a
 * count byte. DisplayCache decodes the buffer back into text after every change, and save and open
 * move the same buffer to and from a .spar file. Sending starts in the write-drive handler, and
 * each later call to Rewrite_Single_Param sends the next entry until send_index reaches
 * param_index, when the parent's timer and busy flag are reset.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ServoConfig
{
    public partial class ParamSingle : Form
    {
    #region Defining global variables and initialization guidelines
        public int P4_num = 38;                         //Number of P4 parameters
        /// <summary>
        /// Exclusive upper bounds for entered addresses, so P3 accepts 0–45, PA accepts 0–102 and
        /// P4 (above) accepts 0–37.
        /// </summary>
        public int P3_num = 46;
        public int PA_num = 103;
        /// <summary>
        /// Set from MdiParent in the Load handler, not in the constructor, so it is null until the
        /// form has loaded.
        /// </summary>
        MainWindow parent;      //Parent form-
        /// <summary>
        /// Request template: bytes 2–3 receive the address and bytes 4–5 the value of the entry
        /// being sent, while the first two bytes stay fixed.
        /// </summary>
        public byte[] write_single_send = new byte[] { 0x01, 0x06, 0, 0, 0, 0 }; //Writes a single parameter
        /// <summary>
        /// Byte 0 holds the entry count; entry i occupies bytes 4i+1 to 4i+4 as address high,
        /// address low, value high, value low, so 50 entries fill exactly 201 bytes.
        /// </summary>
        public byte[] write_param_store = new byte[201]; //Store parameters in the data buffer
        /// <summary>
        /// Kept equal to write_param_store[0]; the add handlers refuse a new entry once it reaches
        /// 50.
        /// </summary>
        public byte param_index = 0; //Write data buffer parameter index
        /// <summary>
        /// Reset to 0 only when Rewrite_Single_Param finds every entry sent.
        /// </summary>
        public byte send_index=0; //The write parameter command is an index of the parameters sent out
        /// <summary>
        /// Replaced by the array ReadBytes returns, so after a load it holds at most 1000 bytes of
        /// the file.
        /// </summary>
        public byte[] file_local = new byte[1000];
    #endregion

    #region Initialize
        public ParamSingle(MainWindow parent)
        {
            InitializeComponent();
            this.MdiParent = parent;
        }


        private void ParamSingle_Load(object sender, EventArgs e)
        {
            parent = (MainWindow)this.MdiParent;
            Control.CheckForIllegalCrossThreadCalls = false; //The cross-thread operation is not captured as an error
        }
        #endregion

        #region Put PA argument-like values in the buffer
        /// <summary>
        /// Validates the PA address and value, then appends them as entry param_index. PA addresses
        /// get no offset, so they decode below 256. Example: address 12 with value -2 is stored as
        /// 0x00 0x0C 0xFF 0xFE.
        /// </summary>
        private void WRITE_PA1_Click(object sender, EventArgs e)
        {
            ushort address;
            short value;

            if (!ushort.TryParse(PA1_NUM.Text, out address))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid number");
                return;
            }
            if (address >= PA_num)
            {
                System.Windows.Forms.MessageBox.Show("PA parameter address must be less than" + PA_num);
                return;
            }

            if (!short.TryParse(PA1_VALUE.Text, out value))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid number");
                return;
            }

            // Checked only after both inputs parse, so a rejected entry never uses a slot.
            if (param_index == 50)
            {
                System.Windows.Forms.MessageBox.Show("parameter buffer overflow！");
                return;
            }

            ParamEditLog.AppendText("Add the" + (param_index + 1) + "parameter;  ");
            ParamEditLog.AppendText("Address PA-" + address + ";  ");
            // The byte cast keeps the low 8 bits, so shift-then-cast yields the high byte and the
            // plain cast the low byte; the value's sign ends up in its high byte.
            write_param_store[4 * param_index + 1] = (byte)(address >> 8);
            write_param_store[4 * param_index + 2] = (byte)address;
            ParamEditLog.AppendText("parameter value：" + value + "\r\n");
            write_param_store[4 * param_index + 3] = (byte)(value >> 8);
            write_param_store[4 * param_index + 4] = (byte)value;

            param_index++;
            // The count byte mirrors param_index so DisplayCache and a saved file know how many
            // entries are valid.
            write_param_store[0] = param_index;
            DisplayCache();
        }

        private void WRITE_PA2_Click(object sender, EventArgs e)
        {

        }

        private void WRITE_PA3_Click(object sender, EventArgs e)
        {
            ushort address;
            short value;

            if (!ushort.TryParse(PA3_NUM.Text, out address))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid number");
                return;
            }
            if (address >= P3_num)
            {
                System.Windows.Forms.MessageBox.Show("P3 parameter address must be less than" + P3_num);
                return;
            }

            if (!short.TryParse(PA3_VALUE.Text, out value))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid number");
                return;
            }

            if (param_index == 50)
            {
                System.Windows.Forms.MessageBox.Show("parameter buffer overflow！");
                return;
            }
            ParamEditLog.AppendText("Add the" + (param_index + 1) + "parameter;  ");
            ParamEditLog.AppendText("Address P3-" + address + ";  ");
            // The 256 offset marks a P3 address: P3-5 becomes 261, stored as 0x01 0x05, which
            // DisplayCache maps back from its 256–511 range.
            address = (ushort)(address + 256);
            write_param_store[4 * param_index + 1] = (byte)(address >> 8);
            write_param_store[4 * param_index + 2] = (byte)address;
            ParamEditLog.AppendText("parameter value：" + value + "\r\n");
            write_param_store[4 * param_index + 3] = (byte)(value >> 8);
            write_param_store[4 * param_index + 4] = (byte)value;

            param_index++;
            write_param_store[0] = param_index;
            DisplayCache();
        }

        private void WRITE_PA4_Click(object sender, EventArgs e)
        {
            ushort address;
            short value;

            if (!ushort.TryParse(PA4_NUM.Text, out address))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid number");
                return;
            }
            if (address >= P4_num)
            {
                System.Windows.Forms.MessageBox.Show("P4 parameter address must be less than" + P4_num);
                return;
            }

            if (!short.TryParse(PA4_VALUE.Text, out value))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid number");
                return;
            }

            if (param_index == 50)
            {
                System.Windows.Forms.MessageBox.Show("parameter buffer overflow！");
                return;
            }

            ParamEditLog.AppendText("Add the " + (param_index + 1) + "parameter;  ");
            ParamEditLog.AppendText("Address P4-" + address + ";  ");
            // The 512 offset marks a P4 address: P4-37, the highest allowed, becomes 549, stored
            // as 0x02 0x25.
            address = (ushort)(address + 512);
            write_param_store[4 * param_index + 1] = (byte)(address >> 8);
            write_param_store[4 * param_index + 2] = (byte)address;
            ParamEditLog.AppendText("parameter value：" + value + "\r\n");
            write_param_store[4 * param_index + 3] = (byte)(value >> 8);
            write_param_store[4 * param_index + 4] = (byte)value;

            param_index++;
            write_param_store[0] = param_index;
            DisplayCache();
        }

        private void button_Delete_Last_Click(object sender, EventArgs e)
        {
            if (param_index > 0)
            {
                // The logged number is the 1-based position of the entry being removed, taken
                // before the decrement.
                ParamEditLog.AppendText("Delete" + param_index + "parameter;  \r\n");
                param_index--;
                // Zeroes the removed entry so slots past the count stay zero in a later save.
                write_param_store[4 * param_index + 1] = 0;
                write_param_store[4 * param_index + 2] = 0;


                write_param_store[4 * param_index + 3] = 0;
                write_param_store[4 * param_index + 4] = 0;
                write_param_store[0] = param_index;
            }
            else
                ParamEditLog.AppendText("No parameters in cache\r\n");

            DisplayCache();
        }



        /// <summary>
        /// Needs a connection and a non-empty buffer, then marks the parent busy, starts its
        /// timer_param_rw with an 8000 ms interval and sends only the entry at send_index;
        /// Rewrite_Single_Param sends the rest. send_index is used as it stands, so a run starts at
        /// entry 0 only if the previous run finished and reset it.
        /// </summary>
        private void button_WriteToDrv_Click(object sender, EventArgs e)
        {
            if (parent.connect_flag)
            {
                if (param_index != 0)
                {
                    parent.isDoing = true;
                    parent.timer_param_rw.Interval = 8000;
                    parent.timer_param_rw.Start();
                    write_single_send[2] = write_param_store[4 * send_index + 1];
                    write_single_send[3] = write_param_store[4 * send_index + 2];
                    write_single_send[4] = write_param_store[4 * send_index + 3];
                    write_single_send[5] = write_param_store[4 * send_index + 4];
                    parent.sendData(write_single_send, KeyValue.WriteSingle);
                    send_index++;
                    ParamEditLog.AppendText("Writing the" + send_index + "parameter. \r\n");
                }
                else
                    System.Windows.Forms.MessageBox.Show("The buffer has no parameters, please enter the parameters first！");
            }
            else
                System.Windows.Forms.MessageBox.Show("Please connect the drive first");
        }

        /// <summary>
        /// Each call sends the next unsent entry with the same byte copy as the write-drive
        /// handler. When send_index reaches param_index it logs the total, resets send_index to 0,
        /// stops the timer and clears isDoing, ending the run. With 3 entries, the button sends
        /// entry 0, and three calls send entries 1 and 2 and then finish.
        /// </summary>
        public void Rewrite_Single_Param()
        {
            if (send_index < param_index)
            {
                write_single_send[2] = write_param_store[4 * send_index + 1];
                write_single_send[3] = write_param_store[4 * send_index + 2];
                write_single_send[4] = write_param_store[4 * send_index + 3];
                write_single_send[5] = write_param_store[4 * send_index + 4];
                parent.sendData(write_single_send, KeyValue.WriteSingle);
                send_index++;
                ParamEditLog.AppendText("Writing the" + send_index + "parameter. \r\n");
            }
            else
            {
                ParamEditLog.AppendText("Write" + send_index + "parameter complete. \r\n");
                send_index = 0;
                parent.timer_param_rw.Stop();
                parent.isDoing = false;

            }

        }


        /// <summary>
        /// Rebuilds the text from write_param_store alone, so it also shows buffers loaded from a
        /// file.
        /// </summary>
        public void DisplayCache()
        {
            Display_Cache.Text = "The data in the cache is as follows：\r\n";
            Display_Cache.AppendText("Number of parameters：" + write_param_store[0] + "个;(Supports writing up to 50 parameters)\r\n");
            for (int i = 0; i < write_param_store[0]; i++)
            {
                ushort address = write_param_store[4 * i + 1];
                address <<= 8; address += write_param_store[4 * i + 2];
                // The stored address picks the group: below 256 is PA, 256–511 is P3 with 256
                // removed, 512 and up is P4 with 512 removed.
                if (address < 256)
                {
                    Display_Cache.AppendText("Address PA-" + address + ";\t parameter value：");
                }
                else if (address >= 256 && address < 512)
                {
                    address = (ushort)(address - 256);
                    Display_Cache.AppendText("Address P3-" + address + ";\t parameter value：");
                }
                else if (address >= 512)
                {
                    address = (ushort)(address - 512);
                    Display_Cache.AppendText("Address P4-" + address + ";\t parameter value：");
                }

                // Shifting the high byte within a short and adding the low byte restores the sign:
                // 0xFF 0xFE gives -256 + 254 = -2.
                short value = write_param_store[4 * i + 3];
                value <<= 8; value += write_param_store[4 * i + 4];
                Display_Cache.AppendText(value + "\r\n");
            }
        }
        #endregion

        #region Empty buffer parameters
        /// <summary>
        /// Zeroes only the counted entries, resets the count and param_index, and also empties the
        /// edit log; send_index is left as it is.
        /// </summary>
        private void button_Clear_Cache_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < write_param_store[0]; i++)
            {
                write_param_store[4 * i + 1] = 0;
                write_param_store[4 * i + 2] = 0;
                write_param_store[4 * i + 3] = 0;
                write_param_store[4 * i + 4] = 0;
            }
            write_param_store[0] = 0;
            param_index = 0;
            ParamEditLog.Text = "";
            DisplayCache();

        }
        
        //Save to local file
        private void button_save_cache_Click(object sender, EventArgs e)
        {
            saveSParamDialog.Filter = "Unnamed(*.spar)|*.spar";
            if (saveSParamDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream myFs = new FileStream(saveSParamDialog.FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
                BinaryWriter mybw = new BinaryWriter(myFs);

                // Writes the whole 201-byte buffer with the count byte first, so open can read the
                // count back from byte 0.
                mybw.Write(write_param_store);

                mybw.Close();
                myFs.Close();
            }
        }

        //读取本地文件
        private void button_Open_Cache_Click(object sender, EventArgs e)
        {
            // Any exception from the dialog, the read or the copy lands in the catch below, which
            // only shows a message.
            try
            {
                openSParamDialog.Filter = "Open parameters(*.spar)|*.spar";
                if (openSParamDialog.ShowDialog() == DialogResult.OK)
                {
                    FileStream myFs = new FileStream(openSParamDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    BinaryReader mybr = new BinaryReader(myFs);

                    file_local = mybr.ReadBytes(1000);

                    mybr.Close();
                    myFs.Close();

                    // Copies as many entries as the file's count byte says, then takes count and
                    // param_index from it so later adds append after the loaded entries.
                    for (int i = 0; i < file_local[0]; i++)
                    {
                        write_param_store[4 * i + 1] = file_local[4 * i + 1];
                        write_param_store[4 * i + 2] = file_local[4 * i + 2];
                        write_param_store[4 * i + 3] = file_local[4 * i + 3];
                        write_param_store[4 * i + 4] = file_local[4 * i + 4];
                    }
                    write_param_store[0] = file_local[0];
                    param_index = file_local[0];

                    DisplayCache();

                }
            }
            catch
            {

                System.Windows.Forms.MessageBox.Show("Fail to open the file");
            }

        }
        #endregion
    }
}

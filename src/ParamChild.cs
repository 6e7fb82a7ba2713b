using System;
using System.Windows.Forms;

namespace ServoConfig
{
    /// <summary>
    /// Which group's read or write is pending; Nothing while none is.
    /// </summary>
    public enum WhichParam
    {
        Nothing,
        PA,
        P3,
        P4
    };

    public partial class ParamChild : Form
    {
    #region Defining global variables and initialization guidelines
        MainWindow parent;      //Parent form
        public WhichParam whichParam = WhichParam.Nothing;
        /// <summary>
        /// Per group, in the order of the tabs PA, P3, P4: the number of parameters (the counts of
        /// MainWindow's reply buffers), the first register (ParamSingle's offsets), the row names
        /// and the reply keys of onReceive.
        /// </summary>
        private int[] param_num = { 103, 46, 38 };
        private int[] param_start = { 0, 256, 512 };
        private string[] param_name = { "PA-", "P3-", "P4-" };
        private KeyValue[] read_key = { KeyValue.Readpa, KeyValue.Readp3, KeyValue.Readp4 };
        private KeyValue[] write_key = { KeyValue.Writepa, KeyValue.Writep3, KeyValue.Writep4 };
        private DataGridView[] grids;

        public ParamChild(MainWindow parent)
        {
            InitializeComponent();
            this.MdiParent = parent;
        }

        private void ParamChild_Load(object sender, EventArgs e)
        {
            parent = (MainWindow)this.MdiParent;
            grids = new DataGridView[] { gridPA, gridP3, gridP4 };
            for (int g = 0; g < grids.Length; g++)
            {
                for (int i = 0; i < param_num[g]; i++)
                {
                    grids[g].Rows.Add(param_name[g] + i, "");
                }
            }
        }
    #endregion

    #region Read and write the group shown
        private void button_Read_Click(object sender, EventArgs e)
        {
            if (canSend())
            {
                int g = tabParam.SelectedIndex;
                // 0x03 read: first register and number of registers, high byte first.
                byte[] read_send = { 0x01, 0x03, (byte)(param_start[g] >> 8), (byte)param_start[g], 0, (byte)param_num[g] };
                sendRequest(g, read_send, read_key[g]);
            }
        }

        private void button_Write_Click(object sender, EventArgs e)
        {
            if (canSend())
            {
                int g = tabParam.SelectedIndex;
                grids[g].EndEdit();     //A value still being typed counts too
                // 0x10 write: first register, number of registers, byte count, then each value
                // high byte first.
                byte[] write_send = new byte[7 + 2 * param_num[g]];
                write_send[1] = 0x10;
                write_send[2] = (byte)(param_start[g] >> 8);
                write_send[3] = (byte)param_start[g];
                write_send[5] = (byte)param_num[g];
                write_send[6] = (byte)(2 * param_num[g]);
                for (int i = 0; i < param_num[g]; i++)
                {
                    short value;
                    if (!short.TryParse(Convert.ToString(grids[g].Rows[i].Cells[1].Value), out value))
                    {
                        MessageBox.Show("Please enter a valid number");
                        return;
                    }
                    write_send[7 + 2 * i] = (byte)(value >> 8);
                    write_send[8 + 2 * i] = (byte)value;
                }
                sendRequest(g, write_send, write_key[g]);
            }
        }

        private bool canSend()
        {
            if (parent.connect_flag == false)
            {
                MessageBox.Show("Please connect the drive first");
                return false;
            }
            if (parent.isDoing == true)
            {
                MessageBox.Show("Correspondence in progress..");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Marks the group as pending and arms the timeout before the frame goes out.
        /// </summary>
        private void sendRequest(int g, byte[] frame, KeyValue key)
        {
            parent.isDoing = true;
            whichParam = (WhichParam)(g + 1);
            parent.timer_param_rw.Start();
            parent.sendData(frame, key);
        }
    #endregion

    #region Replies and parameter files
        /// <summary>
        /// Called by onReceive once the whole read reply is in its buffer.
        /// </summary>
        public void reReadParam()
        {
            parent.timer_param_rw.Stop();
            showParam((int)whichParam - 1);
            whichParam = WhichParam.Nothing;
            parent.isDoing = false;
        }

        public void reWriteParam()
        {
            parent.timer_param_rw.Stop();
            whichParam = WhichParam.Nothing;
            parent.isDoing = false;
        }

        /// <summary>
        /// Shows the three buffers that File > Open ParamFile has loaded.
        /// </summary>
        public void reloadData()
        {
            for (int g = 0; g < grids.Length; g++)
            {
                showParam(g);
            }
        }

        /// <summary>
        /// Value i of a read reply is the signed 16-bit number in bytes 3 + 2i (high) and 4 + 2i
        /// (low). The cells hold text, so that any typed text is kept and Write can refuse what is
        /// not a number.
        /// </summary>
        private void showParam(int g)
        {
            byte[] rcv = g == 0 ? parent.readpa_rcv : g == 1 ? parent.readp3_rcv : parent.readp4_rcv;
            for (int i = 0; i < param_num[g] && 4 + 2 * i < rcv.Length; i++)
            {
                grids[g].Rows[i].Cells[1].Value = ((short)(rcv[3 + 2 * i] << 8 | rcv[4 + 2 * i])).ToString();
            }
        }
    #endregion
    }
}

/*
 * Runs each job of the program end to end through its windows and button handlers, against the
 * SerialPort class compiled into the build, whose drive answers at slave address 1 and starts with
 * every register at zero. Start opens a MainWindow and settles its port dialog. The other helpers
 * select a tab, type into a grid cell or run one exchange, and an exchange waits until isDoing
 * clears because replies come back after a delay on another thread. Dialog and message callbacks
 * are registered before the click that raises them. CloseWindows runs after every test, so no test
 * inherits another's windows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace ServoConfig.Tests
{
    /// <summary>
    /// The program's jobs, each through its own windows and handlers, against the stand-in drive
    /// (slave address 1) behind the stand-in serial port.
    /// </summary>
    [TestFixture]
    public class JobTests
    {
        /// <summary>
        /// Status-bar texts after a connect attempt; Start and the connection test compare
        /// mainStatuslab2 against them.
        /// </summary>
        const string Online = "Drive is connected, currently in online mode...";
        const string Offline = "Drive connection timeout, currently in offline mode...";

        /// <summary>
        /// Shows a main window and answers the port dialog that opens by itself: OK with the
        /// address, or Cancel for null; then waits for the connect attempt to end, up to onReceive's
        /// last step.
        /// </summary>
        static MainWindow Start(string address)
        {
            MainWindow mw = new MainWindow();
            bool answered = false;
            // Registered before Show, since the dialog comes up while the window is shown;
            // answered lets the wait below end only after the callback has run.
            Ui.OnDialog(d =>
            {
                answered = true;
                if (address == null)
                    Ui.Click(d, "cancel");
                else
                {
                    ((ComSet)d).textBox_addr.Text = address;
                    Ui.Click(d, "btn_ok");
                }
            });
            mw.Show();
            // Cancel ends the wait at once. Otherwise it ends on the offline text, or on the
            // online text once keyValue is back at Ignore: Start("1") ends online, while an
            // address the drive lacks ends offline.
            Assert.IsTrue(Ui.WaitFor(() => answered && (address == null || Status(mw) == Offline || (Status(mw) == Online && mw.keyValue == KeyValue.Ignore))));
            return mw;
        }

        static string Status(MainWindow mw)
        {
            return Ui.Get<ToolStripStatusLabel>(mw, "mainStatuslab2").Text;
        }

        /// <summary>
        /// MainWindow's serial port, whichever SerialPort type the build has compiled in.
        /// </summary>
        static bool PortOpen(MainWindow mw)
        {
            // Held as object with IsOpen read by reflection, so this compiles whatever the field's
            // type is.
            object port = Ui.Get<object>(mw, "mscom");
            return (bool)port.GetType().GetProperty("IsOpen").GetValue(port, null);
        }

        static DataGridView Grid(MainWindow mw, int group)
        {
            // The tab is selected first because ParamChild's Read and Write act on
            // tabParam.SelectedIndex, so the next Exchange works on this group (0 PA, 1 P3, 2 P4).
            Ui.Get<TabControl>(mw.pChild, "tabParam").SelectedIndex = group;
            return Ui.Get<DataGridView>(mw.pChild, new[] { "gridPA", "gridP3", "gridP4" }[group]);
        }

        /// <summary>
        /// Types text into a value cell, as a user does, and leaves the edit open.
        /// </summary>
        static void TypeCell(DataGridView grid, int row, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[1];
            grid.BeginEdit(true);
            // The edit is left open on purpose; button_Write_Click calls EndEdit, so the typed
            // text counts as the cell's value.
            grid.EditingControl.Text = text;
        }

        /// <summary>
        /// Clicks a button of the Edit Parameters window and waits for the exchange to end.
        /// </summary>
        static string Exchange(MainWindow mw, string button)
        {
            Ui.Click(mw.pChild, button);
            // isDoing clears once the reply has been handled or the timeout has fired, and the
            // status label is read only after that.
            Assert.IsTrue(Ui.WaitFor(() => !mw.isDoing));
            return mw.pChild.paramStaDis.Text;
        }

        [TearDown]
        public void CloseWindows()
        {
            // Copied to a list first, because closing a form removes it from Application.OpenForms
            // while the loop is running.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            // Lets the pending close messages run before the next test starts.
            Application.DoEvents();
        }

        [Test]
        public void StartShowsMainWindowThenPortDialog()
        {
            string seen = null;
            Ui.OnDialog(d =>
            {
                // Main does not return its window to the test, so the window is taken as the last
                // open MainWindow.
                MainWindow mw = Application.OpenForms.OfType<MainWindow>().Last();
                // Captured while the dialog is still up, which shows the main window is already
                // complete: six menus, five toolbar buttons, both status texts and the dialog's
                // type.
                seen = string.Join("/", Ui.Get<MenuStrip>(mw, "mainMenu").Items.Cast<ToolStripItem>().Select(i => i.Text))
                    + " " + Ui.Get<ToolStrip>(mw, "mainTool").Items.OfType<ToolStripButton>().Count()
                    + " " + Ui.Get<ToolStripStatusLabel>(mw, "mainStatuslab1").Text + " " + Status(mw) + " " + d.GetType().Name;
                Ui.Click(d, "cancel");
                // The main window closes only once the dialog's modal loop has returned (comFunc
                // then disposes it): closed inside that loop, Mono's Application.Run may never end.
                System.Windows.Forms.Timer close = new System.Windows.Forms.Timer();
                close.Tick += delegate
                {
                    if (d.IsDisposed)
                    {
                        close.Dispose();
                        mw.Close();
                    }
                };
                close.Start();
            });
            // Main is private and static, so it is reached by reflection; Invoke returns only
            // after Main does, and seen is checked then.
            typeof(MainWindow).Assembly.GetType("ServoConfig.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.AreEqual("File/Setting/Tool/Parameter/Window/Description 5 Ready Drive not connected ComSet", seen);
        }

        [Test]
        public void ConnectsOnlineAtTheDrivesAddressAndTimesOutAtAnother()
        {
            MainWindow mw = Start("1");
            Assert.AreEqual(Online, Status(mw));
            Assert.IsTrue(mw.connect_flag);

            string defaults = null;
            // The dialog reopened from the menu shows the settings in use, expected as 9600 baud,
            // 8 data bits, parity None, stop bits 2 and address 1.
            Ui.OnDialog(d =>
            {
                ComSet c = (ComSet)d;
                defaults = c.cbBaud.Text + " " + c.cbData.Text + " " + c.cbParity.Text + " " + c.cbStop.Text + " " + c.textBox_addr.Text;
                // The drive sits at address 1, so a request for address 2 gets no answer and the
                // attempt ends offline.
                c.textBox_addr.Text = "2";
                Ui.Click(d, "btn_ok");
            });
            Ui.Click(mw, "comSet");
            Assert.AreEqual("9600 8 None 2 1", defaults);
            // connect_flag is already false when the dialog returns, before the timeout sets the
            // offline text.
            Assert.IsFalse(mw.connect_flag);
            Assert.IsTrue(Ui.WaitFor(() => Status(mw) == Offline));
            Assert.IsFalse(mw.connect_flag);

            // A drive set to address 2 answers with its own address, on the port's thread; the
            // window takes the reply on its own.
            object port = Ui.Get<object>(mw, "mscom");
            // driveAddress is private, so it is set by reflection; the dialog opened next still
            // holds address 2, so OK alone makes the two match.
            port.GetType().GetField("driveAddress", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(port, (byte)2);
            List<int> threads = new List<int>();
            // Records the thread of each status change. Two changes, both on the test's thread,
            // are expected even though receive raises DataReceived on the port's own thread.
            Ui.Get<ToolStripStatusLabel>(mw, "mainStatuslab2").TextChanged += delegate { threads.Add(Thread.CurrentThread.ManagedThreadId); };
            Ui.OnDialog(d => Ui.Click(d, "btn_ok"));
            Ui.Click(mw, "comSet");
            Assert.IsTrue(Ui.WaitFor(() => Status(mw) == Online));
            Assert.IsTrue(mw.connect_flag);
            Assert.AreEqual(new[] { Thread.CurrentThread.ManagedThreadId, Thread.CurrentThread.ManagedThreadId }, threads);
        }

        [Test]
        public void PortDialogRefusesNonNumericAddressAndMissingPort()
        {
            MainWindow mw = Start(null);
            List<string> seen = new List<string>();
            Ui.OnDialog(d =>
            {
                // Two messages are expected for x, one as the text is set and one on OK, so a
                // collector is set up before each.
                Ui.OnMessage(seen);
                ((ComSet)d).textBox_addr.Text = "x";
                Ui.OnMessage(seen);
                Ui.Click(d, "btn_ok");
            });
            Ui.Click(mw, "toolComset");
            // With no port listed, OK gives the not-recognized message.
            Ui.OnDialog(d =>
            {
                ((ComSet)d).cbPort.Items.Clear();
                Ui.OnMessage(seen);
                Ui.Click(d, "btn_ok");
            });
            Ui.Click(mw, "comSet");
            CollectionAssert.AreEqual(new[] { "Please enter the legal number", "Please enter a legal number", "Valid serial port not recognized！" }, seen);
            // Neither refused dialog opens the port, and Start(null) cancelled the first one.
            Assert.IsFalse(PortOpen(mw));
        }

        [Test]
        public void WrittenValueComesBackOnRead()
        {
            MainWindow mw = Start("1");
            Ui.Click(mw, "editParam");
            // Row counts follow param_num: PA 103, P4 38, P3 46.
            Assert.AreEqual(new[] { 103, 38, 46 }, new[] { Grid(mw, 0).RowCount, Grid(mw, 2).RowCount, Grid(mw, 1).RowCount });
            DataGridView p3 = Grid(mw, 1);
            // Every register starts at zero, so P3-45, register 256 + 45 = 301, reads 0.
            Assert.AreEqual("P3 parameters read successfully", Exchange(mw, "button_Read"));
            Assert.AreEqual("P3-45", p3.Rows[45].Cells[0].Value);
            Assert.AreEqual("0", p3.Rows[45].Cells[1].Value);

            TypeCell(p3, 0, "32767");
            // 32767 is the top of short. -1234 travels as 0xFB 0x2E, and showParam's cast to short
            // turns it back into -1234.
            TypeCell(p3, 45, "-1234");
            Assert.AreEqual("P3 parameters written successfully", Exchange(mw, "button_Write"));
            // Reset by hand, so the last check proves the value came back from the drive.
            p3.Rows[45].Cells[1].Value = "0";
            Assert.AreEqual("P3 parameters read successfully", Exchange(mw, "button_Read"));
            Assert.AreEqual(new[] { "32767", "-1234" }, new[] { p3.Rows[0].Cells[1].Value, p3.Rows[45].Cells[1].Value });
            Assert.AreEqual(WhichParam.Nothing, mw.pChild.whichParam);
        }

        [Test]
        public void EditParametersRefusesNonNumbersBusyAndOfflineAndTimesOut()
        {
            MainWindow mw = Start("1");
            Ui.Click(mw, "toolEditparam");
            Assert.AreEqual("PA parameters read successfully", Exchange(mw, "button_Read"));
            List<string> seen = new List<string>();
            // 70000 exceeds short's 32767, so Write shows a message and returns before
            // sendRequest, and isDoing stays false.
            TypeCell(Grid(mw, 0), 102, "70000");
            Ui.OnMessage(seen);
            Ui.Click(mw.pChild, "button_Write");
            Assert.IsFalse(mw.isDoing);

            // With slaveaddr 2 the drive at address 1 does not answer, so the first read runs into
            // the timeout.
            mw.slaveaddr = 2;
            Ui.Click(mw.pChild, "button_Read");
            Ui.OnMessage(seen);
            // This click comes while the first read is still pending, so canSend refuses it with
            // the busy message.
            Ui.Click(mw.pChild, "button_Read");
            // whichParam names the pending group until the timeout resets it to Nothing.
            Assert.AreEqual(WhichParam.PA, mw.pChild.whichParam);
            Assert.IsTrue(Ui.WaitFor(() => !mw.isDoing));
            Assert.AreEqual("Communication timeout", mw.pChild.paramStaDis.Text);
            Assert.AreEqual(WhichParam.Nothing, mw.pChild.whichParam);

            mw.connect_flag = false;
            Ui.OnMessage(seen);
            Ui.Click(mw.pChild, "button_Read");
            CollectionAssert.AreEqual(new[] { "Please enter a valid number", "Correspondence in progress..", "Please connect the drive first" }, seen);
        }

        [Test]
        public void ParameterFileIsShownInTheTables()
        {
            MainWindow mw = Start("1");
            // The file holds the three read replies end to end: PA is 3 + 2*103 + 2 = 211 bytes at
            // 0, P3 is 3 + 92 + 2 = 97 at 211, and P4 is 3 + 76 + 2 = 81 at 308.
            byte[] file = new byte[389];
            file[3] = 0x12; file[4] = 0x34;                 // PA-0
            file[211 + 3 + 2 * 45] = 0xFF; file[211 + 4 + 2 * 45] = 0xFE;    // P3-45
            file[308 + 3 + 2 * 37] = 0x01; file[308 + 4 + 2 * 37] = 0x00;    // P4-37
            string path = Path.Combine(Path.GetTempPath(), "servoconfig-test.par");
            File.WriteAllBytes(path, file);
            Ui.ChooseFile(Ui.Get<OpenFileDialog>(mw, "openParamDialog"), path);
            Ui.Click(mw, "openParamFile");
            // 0x1234 is 4660, 0xFFFE as a short is -2, and 0x0100 is 256.
            Assert.AreEqual(new[] { "4660", "-2", "256" },
                new[] { Grid(mw, 0).Rows[0].Cells[1].Value, Grid(mw, 1).Rows[45].Cells[1].Value, Grid(mw, 2).Rows[37].Cells[1].Value });
            Assert.AreEqual(1, mw.read_flag);

            // A short file leaves the reply buffers their length, so the drive's replies still fit.
            File.WriteAllBytes(path, file.Take(100).ToArray());
            Ui.ChooseFile(Ui.Get<OpenFileDialog>(mw, "openParamDialog"), path);
            Ui.Click(mw, "openParamFile");
            File.Delete(path);
            Assert.AreEqual(new[] { 211, 97, 81 }, new[] { mw.readpa_rcv.Length, mw.readp3_rcv.Length, mw.readp4_rcv.Length });
            DataGridView pa = Grid(mw, 0);
            Assert.AreEqual("PA parameters read successfully", Exchange(mw, "button_Read"));
            // The drive's zero replaces the file's 0x1234 in PA-0.
            Assert.AreEqual("0", pa.Rows[0].Cells[1].Value);
        }

        [Test]
        public void EachJogCommandGetsTheDrivesFeedback()
        {
            MainWindow mw = Start("1");
            Ui.Click(mw, "toolJogMode");
            Label status = mw.jogMode.label_jogstatus;
            // Seven commands in this order, each clicked only after the previous reply.
            foreach (string button in new[] { "button_servoON", "button_jogmod", "button_setSpeed", "button_start_P", "button_start_N", "button_stop", "button_servoOFF" })
            {
                Ui.Click(mw.jogMode, button);
                StringAssert.StartsWith("Status: Send", status.Text, button);
                // The wait for keyValue Ignore keeps the next command from going out before this
                // reply is fully handled; the button name labels any failure.
                Assert.IsTrue(Ui.WaitFor(() => status.Text == "Status: Received feedback from servo Jog command......" && mw.keyValue == KeyValue.Ignore), button);
            }
        }

        [Test]
        public void JogRefusesOfflineAndSpeedOutOfRange()
        {
            MainWindow mw = Start(null);
            Ui.Click(mw, "toolJogMode");
            List<string> seen = new List<string>();
            Ui.OnMessage(seen);
            // Start(null) left the window offline, so this click gives the connect message.
            Ui.Click(mw.jogMode, "button_start_P");

            Ui.OnDialog(d => Ui.Click(d, "btn_ok"));
            // OK with the dialog's defaults connects at address 1.
            Ui.Click(mw, "comSet");
            Assert.IsTrue(Ui.WaitFor(() => mw.connect_flag));
            // 3001 is out of range and "fast" is not a number; both get the same message.
            foreach (string speed in new[] { "3001", "fast" })
            {
                Ui.Type(mw.jogMode, "textBox_setSpeed", speed);
                Ui.OnMessage(seen);
                Ui.Click(mw.jogMode, "button_setSpeed");
            }
            CollectionAssert.AreEqual(new[] { "Please connect the drive first", "Please enter the legal number", "Please enter the legal number" }, seen);
            // The status never changes, so none of these commands went out.
            Assert.AreEqual("Status: Not operating......", mw.jogMode.label_jogstatus.Text);
        }

        /// <summary>
        /// The group prefix PA1, PA3 or PA4 names that group's address box, value box and add
        /// button.
        /// </summary>
        static void AddEntry(ParamSingle ps, string group, string address, string value)
        {
            Ui.Type(ps, group + "_NUM", address);
            Ui.Type(ps, group + "_VALUE", value);
            Ui.Click(ps, "WRITE_" + group);
        }

        [Test]
        public void CacheIsWrittenToTheDriveEntryByEntry()
        {
            MainWindow mw = Start("1");
            Ui.Click(mw, "editSome");
            ParamSingle ps = mw.pSome;
            AddEntry(ps, "PA1", "7", "-300");
            AddEntry(ps, "PA3", "45", "42");
            AddEntry(ps, "PA4", "37", "9");
            string cache = Ui.Get<TextBox>(ps, "Display_Cache").Text;
            // Each cached entry lists its group, address and value, and the P3 and P4 entries show
            // as P3- and P4-.
            StringAssert.Contains("Address PA-7;\t parameter value：-300\r\nAddress P3-45;\t parameter value：42\r\nAddress P4-37;\t parameter value：9", cache);

            Ui.Click(ps, "button_WriteToDrv");
            Assert.IsTrue(Ui.WaitFor(() => !mw.isDoing));
            // The log counts three writes, one for each cached entry.
            StringAssert.EndsWith("Writing the3parameter. \r\nWrite3parameter complete. \r\n", ps.ParamEditLog.Text);

            Ui.Click(mw, "editParam");
            string[] read = new string[3];
            // Rows 7, 45 and 37 are registers 7, 256 + 45 = 301 and 512 + 37 = 549, where the
            // cache wrote them.
            int[] rows = { 7, 45, 37 };
            for (int g = 0; g < 3; g++)
            {
                DataGridView grid = Grid(mw, g);
                Assert.AreEqual(new[] { "PA", "P3", "P4" }[g] + " parameters read successfully", Exchange(mw, "button_Read"));
                read[g] = (string)grid.Rows[rows[g]].Cells[1].Value;
            }
            Assert.AreEqual(new[] { "-300", "42", "9" }, read);
        }

        [Test]
        public void RangeChecksDeleteClearAndSparFile()
        {
            MainWindow mw = Start(null);
            Ui.Click(mw, "editSome");
            ParamSingle ps = mw.pSome;
            List<string> seen = new List<string>();
            // An address equal to a group's row count is refused (103, 46, 38), and 40000 exceeds
            // short.
            foreach (string[] entry in new[] { new[] { "PA1", "103", "1" }, new[] { "PA3", "46", "1" }, new[] { "PA4", "38", "1" }, new[] { "PA1", "0", "40000" } })
            {
                Ui.OnMessage(seen);
                AddEntry(ps, entry[0], entry[1], entry[2]);
            }
            CollectionAssert.AreEqual(new[] { "PA parameter address must be less than103", "P3 parameter address must be less than46",
                "P4 parameter address must be less than38", "Please enter a valid number" }, seen);
            Assert.AreEqual(0, ps.param_index);

            TextBox cache = Ui.Get<TextBox>(ps, "Display_Cache");
            AddEntry(ps, "PA3", "1", "-5");
            string one = cache.Text;
            AddEntry(ps, "PA4", "2", "6");
            Ui.Click(ps, "button_Delete_Last");
            // Delete Last removes only the newest entry and restores the text from after the first
            // one.
            Assert.AreEqual(one, cache.Text);
            // 102 is the last valid PA address.
            AddEntry(ps, "PA1", "102", "7");
            string two = cache.Text;
            StringAssert.Contains("Number of parameters：2", two);

            // A fresh name on each run keeps an old file from being read back.
            string path = Path.Combine(Path.GetTempPath(), "servoconfig-test-" + Guid.NewGuid().ToString("N") + ".spar");
            Ui.ChooseFile(Ui.Get<SaveFileDialog>(ps, "saveSParamDialog"), path);
            Ui.Click(ps, "button_save_cache");
            Ui.Click(ps, "button_Clear_Cache");
            StringAssert.Contains("Number of parameters：0", cache.Text);
            // Clear empties the cache and the log together.
            Assert.AreEqual("", ps.ParamEditLog.Text);
            Ui.ChooseFile(Ui.Get<OpenFileDialog>(ps, "openSParamDialog"), path);
            Ui.Click(ps, "button_Open_Cache");
            // Opening the saved file rebuilds the exact cache text.
            Assert.AreEqual(two, cache.Text);
            File.Delete(path);

            // Fills the cache from its two entries up to 50, the cache's limit.
            for (int i = ps.param_index; i < 50; i++)
                AddEntry(ps, "PA1", "1", "1");
            Ui.OnMessage(seen);
            AddEntry(ps, "PA1", "1", "1");
            Assert.AreEqual("parameter buffer overflow！", seen.Last());
            // The 51st entry is refused and the index stays at 50.
            Assert.AreEqual(50, ps.param_index);
        }

        [Test]
        public void WindowMenuArrangesTheChildWindows()
        {
            MainWindow mw = Start(null);
            Ui.Click(mw, "editParam");
            Ui.Click(mw, "toolJogMode");
            Form[] children = { mw.pChild, mw.jogMode };
            // Overlapping places the second child below and to the right of the first.
            Ui.Click(mw, "overlapView");
            Assert.Less(children[0].Left, children[1].Left);
            Assert.Less(children[0].Top, children[1].Top);
            // Horizontal tiling gives equal widths at different heights; the vertical tiling after
            // it gives equal heights at different lefts.
            Ui.Click(mw, "horizontalView");
            Assert.AreEqual(children[0].Width, children[1].Width);
            Assert.AreNotEqual(children[0].Top, children[1].Top);
            Ui.Click(mw, "verticalView");
            Assert.AreEqual(children[0].Height, children[1].Height);
            Assert.AreNotEqual(children[0].Left, children[1].Left);
        }

        [Test]
        public void AboutOpensAndOkClosesIt()
        {
            MainWindow mw = Start(null);
            Form about = null;
            Ui.OnDialog(d =>
            {
                about = d;
                Ui.Click(d, "btn_ok");
            });
            // About's OK button carries DialogResult OK, so the click closes the dialog and it is
            // no longer visible.
            Ui.Click(mw, "about");
            Assert.IsInstanceOf<About>(about);
            Assert.AreEqual("Talvinia Servo debug software", Ui.Get<Label>(about, "label_title").Text);
            Assert.IsFalse(about.Visible);
        }

        [Test]
        public void ClosingTheMainWindowClosesThePort()
        {
            MainWindow mw = Start("1");
            Assert.IsTrue(PortOpen(mw));
            mw.Close();
            Assert.IsFalse(PortOpen(mw));
        }
    }
}

// Stand-in for the serial port and the servo drive on it, compiled into the program when it is
// not built on Windows: Mono's own SerialPort cannot run this program, and no drive is attached
// here. It lists one port, COM1; on it a drive with slave address 1 (driveAddress, which a real
// drive has as a setting of its own) keeps a table of 16-bit holding registers and answers the
// Modbus RTU requests written to it (0x03, 0x06, 0x10).
// A reply arrives as from a real line: after its bytes' time at BaudRate, on another thread,
// followed by DataReceived. A frame with a wrong CRC or another address gets no answer.
using System.Collections.Generic;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort
    {
        private const string drivePort = "COM1";
        private byte driveAddress = 1;
        private ushort[] registers = new ushort[0x10000];
        private List<byte> input = new List<byte>();

        public SerialPort()
        {
            PortName = drivePort;
            BaudRate = 9600;
            DataBits = 8;
            Parity = Parity.None;
            StopBits = StopBits.One;
        }

        public static string[] GetPortNames()
        {
            return new string[] { drivePort };
        }

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        public int ReceivedBytesThreshold { get; set; }
        public int ReadBufferSize { get; set; }
        public int WriteBufferSize { get; set; }
        public bool IsOpen { get; private set; }
        public event SerialDataReceivedEventHandler DataReceived;

        public void Open()
        {
            if (PortName != drivePort)
                throw new IOException("The port '" + PortName + "' does not exist.");
            IsOpen = true;
        }

        public void Close()
        {
            IsOpen = false;
            DiscardInBuffer();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
                throw new InvalidOperationException("The port is closed.");
            byte[] request = new byte[count];
            Array.Copy(buffer, offset, request, 0, count);
            byte[] reply = answer(request);
            if (reply == null)
                return;
            // One character: start bit, data bits, parity bit, stop bits.
            double bits = 1 + DataBits + (Parity == Parity.None ? 0 : 1)
                + (StopBits == StopBits.One ? 1 : StopBits == StopBits.Two ? 2 : 1.5);
            int delay = (int)((request.Length + reply.Length) * bits * 1000 / BaudRate);
            Thread line = new Thread(delegate()
            {
                Thread.Sleep(delay);
                receive(reply);
            });
            line.IsBackground = true;
            line.Start();
        }

        public int BytesToRead
        {
            get { lock (input) return input.Count; }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (input)
            {
                count = Math.Min(count, input.Count);
                input.CopyTo(0, buffer, offset, count);
                input.RemoveRange(0, count);
                return count;
            }
        }

        public void DiscardInBuffer()
        {
            lock (input) input.Clear();
        }

        private void receive(byte[] reply)
        {
            if (!IsOpen)
                return;
            lock (input) input.AddRange(reply);
            SerialDataReceivedEventHandler handler = DataReceived;
            if (handler != null)
                handler(this, null);
        }

        /// <summary>
        /// The drive: the reply to one request frame, or null where it stays silent.
        /// </summary>
        private byte[] answer(byte[] frame)
        {
            int n = frame.Length;
            if (n < 8 || frame[0] != driveAddress || crc(frame, n - 2) != (frame[n - 2] | frame[n - 1] << 8))
                return null;
            int start = frame[2] << 8 | frame[3];
            int word = frame[4] << 8 | frame[5];    // the count of 0x03 and 0x10, the value of 0x06
            List<byte> reply = new List<byte>();
            switch (frame[1])
            {
                case 0x03:
                    reply.AddRange(new byte[] { frame[0], frame[1], (byte)(2 * word) });
                    for (int i = 0; i < word; i++)
                    {
                        reply.Add((byte)(registers[start + i] >> 8));
                        reply.Add((byte)registers[start + i]);
                    }
                    break;
                case 0x06:
                    registers[start] = (ushort)word;
                    reply.AddRange(new ArraySegment<byte>(frame, 0, 6));
                    break;
                case 0x10:
                    if (frame[6] != 2 * word || n != 9 + 2 * word)
                        return null;
                    for (int i = 0; i < word; i++)
                        registers[start + i] = (ushort)(frame[7 + 2 * i] << 8 | frame[8 + 2 * i]);
                    reply.AddRange(new ArraySegment<byte>(frame, 0, 6));
                    break;
                default:
                    return null;
            }
            int value = crc(reply.ToArray(), reply.Count);
            reply.Add((byte)value);
            reply.Add((byte)(value >> 8));
            return reply.ToArray();
        }

        /// <summary>
        /// Modbus CRC-16 of the first length bytes: start 0xFFFF, reflected polynomial 0xA001.
        /// </summary>
        private static int crc(byte[] data, int length)
        {
            int value = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                value ^= data[i];
                for (int j = 0; j < 8; j++)
                    value = (value & 1) != 0 ? (value >> 1) ^ 0xA001 : value >> 1;
            }
            return value;
        }
    }
}

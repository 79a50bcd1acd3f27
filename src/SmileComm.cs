using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace OblaRio
{
    /// <summary>
    /// The link to the decoder: its connection state, the port, type and firmware found by the last
    /// probe, the values of the last reply, and CV access over the serial port.
    /// </summary>
    public class SmileComm
    {
        public enum DecoderState { None, FoundSerial, FoundDrive }

        public DecoderState State { get; private set; }

        // Empty until a probe got a full reply (ClearFirmwareStatus sets them back to "").
        public string ComPort = "";
        public string DecoderType = "";
        public string FirmVersion = "";

        // "KEY,VALUE" lines of the last reply.
        private Dictionary<string, string> replyParams = new Dictionary<string, string>();

        public DecoderState GetState()
        {
            return State;
        }

        public void ChangeState(DecoderState inState)
        {
            State = inState;
        }

        /// <summary>
        /// Keeps each "KEY,VALUE" line of a reply; the value is everything after the first comma.
        /// A line starting with "FIN" ends the reply. The values of an earlier reply are dropped.
        /// </summary>
        public void AnalyzeReceiveReply(List<string> inLines)
        {
            replyParams.Clear();
            foreach (string line in inLines)
            {
                if (line.IndexOf("FIN") == 0) break;
                int k = line.IndexOf(',');
                if (k > 0)
                {
                    replyParams[line.Substring(0, k)] = line.Substring(k + 1);
                }
            }
        }

        /// <summary>
        /// The value of the key in the last reply, "" when absent.
        /// </summary>
        public string GetParam(string inKey)
        {
            string value;
            return replyParams.TryGetValue(inKey, out value) ? value : "";
        }

        /// <summary>
        /// Sends "getcv(N)" and reads the "CVN,VALUE" line. False when the port is missing, the
        /// reply times out or has no CV line.
        /// </summary>
        public bool ReadCV(int cvNo, out int value)
        {
            AnalyzeReceiveReply(SendCommand("getcv(" + cvNo + ")"));
            return int.TryParse(GetParam("CV" + cvNo), out value);
        }

        /// <summary>
        /// Sends "setcv(N,V)"; true when the decoder answers "CVN,V".
        /// </summary>
        public bool WriteCV(int cvNo, int value)
        {
            AnalyzeReceiveReply(SendCommand("setcv(" + cvNo + "," + value + ")"));
            return GetParam("CV" + cvNo) == value.ToString();
        }

        /// <summary>
        /// The exchange of CommunicateWithRP2040 on the port in ComPort: 115200 baud, DTR and RTS
        /// on, the command plus "\r\n", then reply lines up to one starting with "FIN". It waits up
        /// to 2 s for the first byte and reads for up to 2 s. An empty list when the port cannot
        /// be opened or the reply times out.
        /// </summary>
        private List<string> SendCommand(string inCommand)
        {
            List<string> msglist = new List<string>();
            using (SerialPort port = new SerialPort())
            {
                try
                {
                    port.PortName = ComPort;
                    port.BaudRate = 115200;
                    port.DtrEnable = true;
                    port.RtsEnable = true;
                    port.Parity = Parity.None;
                    port.Open();
                    Thread.Sleep(100);
                    port.Write(inCommand + "\r\n");
                }
                catch
                {
                    return msglist;
                }

                int tick = Environment.TickCount;
                while (port.BytesToRead == 0)
                {
                    if (Environment.TickCount - tick > 2000)
                    {
                        return msglist;
                    }
                    Thread.Sleep(0);
                }
                tick = Environment.TickCount;
                // As in CommunicateWithRP2040, a momentarily empty input buffer is waited on
                // until "FIN" arrives or the 2 s run out.
                while (true)
                {
                    if (port.BytesToRead > 0)
                    {
                        string aText = port.ReadLine();
                        msglist.Add(aText.Trim());
                        if (aText.IndexOf("FIN") == 0) break;
                    }
                    if (Environment.TickCount - tick > 2000)
                    {
                        msglist.Clear();
                        break;
                    }
                }
            }
            return msglist;
        }
    }
}

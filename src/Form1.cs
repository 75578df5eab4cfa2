/*
 * Runs a single form that tunes a radio over serialPort1, using frames that begin with two 0xfe
 * bytes and end with 0xfd. The current frequency lives in Freq and reaches the radio through
 * SetFreq. It changes when a frequency panel is held (timer1_Tick steps by fStep), when a keypad
 * entry in Dialed is confirmed with FreqButton, ScanLoButton or ScanHIButton, or when a reply
 * reports it. Replies arrive on a port thread, are handed to DoUpdate on the UI thread, are split
 * into fields by ParseResponce, and are shown on FreqButton and the mode buttons. ScanButton_Click
 * loops from sLoFreq to sHIFreq, pumping messages each pass, until ESCbutton or EXITbutton sets
 * sBreak. The port is named from configuration in the constructor, opened in Form1_Load and closed
 * when the form closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Globalization;

namespace R20
{
    public partial class form : Form
    {

        public form()
        {
            InitializeComponent();
            // Read from the application's configuration under the key PortName. It has to be set
            // here, because Form1_Load opens the port before anything else is sent.
            serialPort1.PortName = System.Configuration.ConfigurationManager.AppSettings["PortName"];

        }

        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Releases the port that Form1_Load opened. Every handler that writes to serialPort1
            // assumes the port is open between load and close.
            serialPort1.Close();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Opened before SetFreq, so the first frame has a port to go to.
            serialPort1.Open();
            // Start-up frequency in Hz. ShowFreq turns 7050500 into the text 7.050 500: MHz, then
            // kHz and Hz in groups of three.
            Freq = 7050500;
            SetFreq();
            // Lets pending messages run before the display is set, including any DoUpdate call
            // marshalled from serialPort1_DataReceived.
            Application.DoEvents();
            ShowFreq(Freq);
            Application.DoEvents();
            // fStep is zero until here, so timer1 moves nothing before load. The value 1000 is the
            // one stepButton5_Click sets, which is why that button is shown as selected.
            fStep = 1000;
            stepButton5.ForeColor = Color.White;
        }

        /// <summary>
        /// Each mode button sends one seven-byte frame: two 0xfe bytes, two address bytes, command
        /// 0x06 (which ParseResponce labels Set Operating Mode), one mode byte and the closing
        /// 0xfd. The mode bytes match the cases DoUpdate highlights: 0 LSB here, 1 USB, 2 AM, 3
        /// through the SW button, 5 FM and 6 WFM. The button colours change only when a mode reply
        /// reaches DoUpdate, not here.
        /// </summary>
        private void LSBbutton_Click(object sender, EventArgs e)
        {
            byte[] outBytes = { 0xfe, 0xfe, 0x6c, 0x00, 0x06, 0x00, 0xfd };
            serialPort1.Write(outBytes, 0, 7);

        }

        /// <summary>
        /// Wired to SWbutton. It sends mode byte 3, which DoUpdate shows by turning SWbutton White
        /// under its CW case.
        /// </summary>
        private void CWbutton_Click(object sender, EventArgs e)
        {
            byte[] outBytes = { 0xfe, 0xfe, 0x6c, 0x00, 0x06, 0x03, 0xfd };
            serialPort1.Write(outBytes, 0, 7);
        }

        private void USBbutton_Click(object sender, EventArgs e)
        {
            byte[] outBytes = { 0xfe, 0xfe, 0x6c, 0x00, 0x06, 0x01, 0xfd };
            serialPort1.Write(outBytes, 0, 7);
        }

        private void WFMbutton_Click(object sender, EventArgs e)
        {
            byte[] outBytes = { 0xfe, 0xfe, 0x6c, 0x00, 0x06, 0x06, 0xfd };
            serialPort1.Write(outBytes, 0, 7);
        }

        private void FMbutton_Click(object sender, EventArgs e)
        {
            byte[] outBytes = { 0xfe, 0xfe, 0x6c, 0x00, 0x06, 0x05, 0xfd };
            serialPort1.Write(outBytes, 0, 7);
        }

        private void AMbutton_Click(object sender, EventArgs e)
        {
            byte[] outBytes = { 0xfe, 0xfe, 0x6c, 0x00, 0x06, 0x02, 0xfd };
            serialPort1.Write(outBytes, 0, 7);
        }
        /// <summary>
        /// Sends Freq as an 11-byte frame with command 0x05. Freq is cut into five base-100 pairs,
        /// lowest first, and each pair (0 to 99, a valid index into the 100-entry fdata) is looked
        /// up in fdata to give one byte. Example: 7050500 gives the pairs 0, 5, 5, 7, 0. Only
        /// values below 10,000,000,000 fit, because the last % 100 drops anything higher. Callers
        /// set Freq first, and this method does not update the display.
        /// </summary>
        private void SetFreq()
        {
            // FE FE 6C 0E 05 00 00 04 44 49 FD

            long Quotient;
            byte[] oFreq = { 0, 0, 0, 0, 0 };

            Quotient = Freq;
            oFreq[0] = (byte)(Quotient % 100);
            Quotient /= 100;
            oFreq[1] = (byte)(Quotient % 100);
            Quotient /= 100;
            oFreq[2] = (byte)(Quotient % 100);
            Quotient /= 100;
            oFreq[3] = (byte)(Quotient % 100);
            Quotient /= 100;
            oFreq[4] = (byte)(Quotient % 100);

            byte[] outBytes = { 0xfe, 0xfe, 0x6c, 0x0e, 0x05, fdata[oFreq[0]], fdata[oFreq[1]], fdata[oFreq[2]], fdata[oFreq[3]], fdata[oFreq[4]], 0xfd };
            serialPort1.Write(outBytes, 0, 11);
        }

        /// <summary>
        /// timer1 is enabled in the designer and never stopped, so this runs at its default
        /// interval and holding a panel sends one step per tick. An upward step is taken while Freq
        /// is below 3303999999 before the add, so the last step can pass that value by up to fStep.
        /// A downward step is taken only if the result stays above 150000: with Freq at 151000 and
        /// fStep at 1000, nothing happens. If both flags are set, both steps run in the same tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (fUp == 1 && Freq < 3303999999)
            {
                Freq += fStep;
                SetFreq();
            }
            if (fDown == 1 && Freq - fStep > 150000)
            {
                Freq -= fStep;
                SetFreq();
            }

        }

        /// <summary>
        /// The up and down panels act as held keys. MouseDown sets the flag that timer1_Tick polls
        /// and darkens the panel; MouseUp clears the flag and restores Silver.
        /// </summary>
        private void FreqUpPanel_MouseDown(object sender, MouseEventArgs e)
        {
            fUp = 1;
            FreqUpPanel.BackColor = Color.Black;
        }

        private void FreqUpPanel_MouseUp(object sender, MouseEventArgs e)
        {
            fUp = 0;
            FreqUpPanel.BackColor = Color.Silver;
        }

        private void FreqDownPanel_MouseDown(object sender, MouseEventArgs e)
        {
            fDown = 1;
            FreqDownPanel.BackColor = Color.Black;
        }

        private void FreqDownPanel_MouseUp(object sender, MouseEventArgs e)
        {
            fDown = 0;
            FreqDownPanel.BackColor = Color.Silver;
        }

        /// <summary>
        /// Digits build up in Dialed. They are used only when FreqButton, ScanLoButton or
        /// ScanHIButton is clicked, and DIALtimer throws them away if none of those is clicked
        /// first. Each key restarts DIALtimer, so an entry is kept while it is being typed.
        /// </summary>
        private void Dial1Button_Click(object sender, EventArgs e)
        {
            // Turning the timer off and on again is what restarts the 5000 ms count. Setting
            // Enabled to true on a timer that is already running would not reset it.
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;
            Dialed += "1";

        }

        private void Dial2Button_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;
            Dialed += "2";
        }

        private void Dial3Button_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;
            Dialed += "3";
        }

        private void Dial4Button_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;
            Dialed += "4";
        }

        private void Dial5Button_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;
            Dialed += "5";
        }

        private void Dial6Button_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;

            Dialed += "6";
        }

        private void Dial7Button_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;
            Dialed += "7";
        }

        private void Dial8Button_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;
            Dialed += "8";
        }

        private void Dial9Button_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;
            Dialed += "9";
        }

        private void Dial0Button_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;
            Dialed += "0";
        }

        private void DialDOTButton_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;
            // The dot separates MHz from kHz. FreqButton_Click and the scan-limit handlers split
            // Dialed on it and use only the first two parts.
            Dialed += ".";
        }
        private void dialdot_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;
            DIALtimer.Enabled = true;
            Dialed += ".";
        }

        private void DialEnterButton_Click(object sender, EventArgs e)
        {

        }

        private void DIALtimer_Tick(object sender, EventArgs e)
        {


            // DIALtimer keeps running after this tick. It goes on emptying Dialed every 5000 ms
            // until a keypad key restarts it or a frequency button disables it.
            Dialed = "";
        }

        private void EXITbutton_Click(object sender, EventArgs e)
        {
            // ScanButton_Click checks sBreak at the end of each pass, so a running scan returns
            // there instead of sending more frames.
            sBreak = 1;

            Application.DoEvents();
            Application.Exit();
        }

        /// <summary>
        /// The twelve step buttons and CustomStepButton form one choice. Each sets fStep, shows
        /// itself in White and the rest in Black, and clears iCustomStep so later spinner changes
        /// stop overwriting fStep. Steps in Hz: button 1 is 10, 2 is 50, 3 is 100, 11 is 250, 4 is
        /// 500, 5 is 1000, 6 is 5000, 12 is 10000, 7 is 25000, 8 is 50000, 9 is 100000 and 10 is
        /// 500000. A new step takes effect at the next timer1 tick or scan pass.
        /// </summary>
        private void stepButton1_Click(object sender, EventArgs e)
        {
            fStep = 10;
            stepButton1.ForeColor = Color.White;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.Black;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;
        }

        private void stepButton2_Click(object sender, EventArgs e)
        {
            fStep = 50;
            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.White;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.Black;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;
        }

        private void stepButton3_Click(object sender, EventArgs e)
        {
            fStep = 100;
            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.White;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.Black;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;
        }

        private void stepButton4_Click(object sender, EventArgs e)
        {
            fStep = 500;
            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.White;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.Black;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;
        }

        private void stepButton5_Click(object sender, EventArgs e)
        {
            fStep = 1000;
            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.White;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.Black;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;
        }

        private void stepButton6_Click(object sender, EventArgs e)
        {
            fStep = 5000;
            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.White;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.Black;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;
        }

        private void stepButton7_Click(object sender, EventArgs e)
        {
            fStep = 25000;
            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.White;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.Black;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;

        }

        private void stepButton8_Click(object sender, EventArgs e)
        {
            fStep = 50000;
            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.White;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.Black;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;
        }

        private void stepButton9_Click(object sender, EventArgs e)
        {
            fStep = 100000;
            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.White;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.Black;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;
        }

        private void stepButton10_Click(object sender, EventArgs e)
        {
            fStep = 500000;
            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.White;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.Black;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;
        }

        private void stepButton11_Click(object sender, EventArgs e)
        {
            // 250 Hz, which falls between stepButton3 and stepButton4 in size despite this
            // button's number.
            fStep = 250;
            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.White;
            stepButton12.ForeColor = Color.Black;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;
        }

        private void stepButton12_Click(object sender, EventArgs e)
        {
            // 10000 Hz, which falls between stepButton6 and stepButton7 in size.
            fStep = 10000;
            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.White;
            iCustomStep = 0;
            CustomStepButton.ForeColor = Color.Black;
        }

        private void ESCbutton_Click(object sender, EventArgs e)
        {
            // Drops a half-typed entry and stops a running scan. Unlike the frequency buttons,
            // this leaves DIALtimer running.
            Dialed = "";
            sBreak = 1;
        }
        /// <summary>
        /// Runs on the UI thread through Invoke from serialPort1_DataReceived, so it can change
        /// controls directly. It reads the bytes waiting, after those kept from the last call, into
        /// a buffer with 100 zero bytes to spare, and parses it as one reply once the last reply
        /// in it has its closing 0xfd.
        /// </summary>
        private void DoUpdate(object s, EventArgs e)
        {
            // i starts after the kept bytes, so new bytes are appended to an unfinished reply from
            // the previous call.
            int i = inKept.Length;
            // BytesToRead is sampled once here. The 100 extra zero bytes give ParseResponce room
            // to read up to nine bytes past a frame start without leaving the array.
            byte[] inBytes = new byte[i + serialPort1.BytesToRead + 100];
            inKept.CopyTo(inBytes, 0);

            // Receive responce
            //
            while (serialPort1.BytesToRead > 0 && i < inBytes.Length - 100)
            {
                // The loop bound stops reading once the sampled count is used up. Bytes that
                // arrive meanwhile stay in the port for a later call.
                inBytes[i] = (byte)serialPort1.ReadByte();
                i++;
            }

            // A reply whose 0xfd has not arrived yet is kept and read again with the rest of it.
            //
            if (Array.LastIndexOf(inBytes, (byte)0xfe) > Array.LastIndexOf(inBytes, (byte)0xfd))
            {
                // Only the i bytes actually read are kept, not the zero padding. If neither marker
                // is present, both LastIndexOf calls return -1, the test fails and the buffer is
                // parsed.
                inKept = new byte[i];
                Array.Copy(inBytes, inKept, i);
                return;
            }
            // Reached when the last 0xfd comes after the last 0xfe, or neither is present. The
            // kept bytes are part of this parse, so they are dropped.
            inKept = new byte[0];

            // Parse response
            //
            string[] strBuf = ParseResponce(inBytes);

            // Process response
            //
            long f;
            // strBuf[0] is F or M when ParseResponce recognised the command. Otherwise it is empty
            // and the default case ignores the reply.
            switch (strBuf[0])
            {
                // Read Operating Frequency
                //
                case "F":
                    // The ten characters from ParseResponce are parsed as a decimal number. This
                    // works only while each byte prints as two decimal digits; a letter A to F
                    // would make long.Parse throw. Freq is updated too, so the next panel step
                    // starts from the reported frequency.
                    f = long.Parse(strBuf[1], NumberStyles.Integer);
                    ShowFreq(f);
                    Freq = f;
                    break;

                // Read Operating Mode
                //
                case "M":
                    // The mode number is shown as text in textBox1. A value with no case below,
                    // such as 4, leaves the button colours as they were.
                    textBox1.Text = strBuf[2];
                    switch (strBuf[2])
                    {
                        // LSB
                        //
                        case "0":
                            LSBbutton.ForeColor = Color.White;
                            SWbutton.ForeColor = Color.Black;
                            USBbutton.ForeColor = Color.Black;
                            WFMbutton.ForeColor = Color.Black;
                            FMbutton.ForeColor = Color.Black;
                            AMbutton.ForeColor = Color.Black;
                            break;

                        // USB
                        //
                        case "1":
                            LSBbutton.ForeColor = Color.Black;
                            SWbutton.ForeColor = Color.Black;
                            USBbutton.ForeColor = Color.White;
                            WFMbutton.ForeColor = Color.Black;
                            FMbutton.ForeColor = Color.Black;
                            AMbutton.ForeColor = Color.Black;
                            break;

                        // AM
                        //
                        case "2":
                            LSBbutton.ForeColor = Color.Black;
                            SWbutton.ForeColor = Color.Black;
                            USBbutton.ForeColor = Color.Black;
                            WFMbutton.ForeColor = Color.Black;
                            FMbutton.ForeColor = Color.Black;
                            AMbutton.ForeColor = Color.White;
                            break;

                        // CW
                        //
                        case "3":
                            LSBbutton.ForeColor = Color.Black;
                            SWbutton.ForeColor = Color.White;
                            USBbutton.ForeColor = Color.Black;
                            WFMbutton.ForeColor = Color.Black;
                            FMbutton.ForeColor = Color.Black;
                            AMbutton.ForeColor = Color.Black;
                            break;

                        // FM
                        //
                        case "5":
                            LSBbutton.ForeColor = Color.Black;
                            SWbutton.ForeColor = Color.Black;
                            USBbutton.ForeColor = Color.Black;
                            WFMbutton.ForeColor = Color.Black;
                            FMbutton.ForeColor = Color.White;
                            AMbutton.ForeColor = Color.Black;
                            break;

                        // WFM
                        //
                        case "6":
                            LSBbutton.ForeColor = Color.Black;
                            SWbutton.ForeColor = Color.Black;
                            USBbutton.ForeColor = Color.Black;
                            WFMbutton.ForeColor = Color.White;
                            FMbutton.ForeColor = Color.Black;
                            AMbutton.ForeColor = Color.Black;
                            break;

                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Takes the last frame start in strIn and returns three strings: [0] is F or M, [1] holds
        /// the frequency digits for F, and [2] holds the mode number for M. All three stay empty
        /// when no start pair is found or when the command byte is not 0x00, 0x01, 0x05 or 0x06.
        /// Earlier frames in the same buffer are not parsed.
        /// </summary>
        private string[] ParseResponce(byte[] strIn)
        {
            int iBuf;
            int p = 0;
            Boolean f = false;
            byte[] p2 = new byte[5];
            string[] strRet = { "", "", "" };

            for (iBuf = 0; iBuf <= strIn.Length - 1; iBuf++)
            {
                // Reading strIn[iBuf + 1] stays inside the array only because the last byte of
                // DoUpdate's buffer is always padding zero, so the left test fails there first.
                // Later matches overwrite p, so in a run of FE FE FE the pair starting at the
                // second FE is taken.
                if ((strIn[iBuf] == 0xfe) && (strIn[iBuf + 1] == 0xfe))
                {
                    f = true;
                    p = iBuf;
                }
            }
            if (f == true)
            {
                // The fields follow the two 0xfe bytes in order: two address bytes, then the
                // command byte at p + 4, with its data starting at p + 5.
                byte to = strIn[p + 2];
                byte fm = strIn[p + 3];
                byte cmd = strIn[p + 4];

                switch (cmd)
                {
                    // Read Operating Frequency
                    //
                    case 0x00:
                        // The five data bytes arrive lowest first, the order SetFreq sends them
                        // in. They are written back highest first as two upper-case hex digits
                        // each: bytes 12 34 56 78 90 (hex) become 9078563412.
                        p2[0] = strIn[p + 5];
                        p2[1] = strIn[p + 6];
                        p2[2] = strIn[p + 7];
                        p2[3] = strIn[p + 8];
                        p2[4] = strIn[p + 9];
                        strRet[0] = "F";
                        strRet[1] = string.Format("{0:x2}", p2[4]).ToUpper() +
                            string.Format("{0:x2}", p2[3]).ToUpper() +
                            string.Format("{0:x2}", p2[2]).ToUpper() +
                            string.Format("{0:x2}", p2[1]).ToUpper() +
                            string.Format("{0:x2}", p2[0]).ToUpper();
                        break;

                    // Read Operating Mode
                    //
                    case 0x01:
                        strRet[0] = "M";
                        // The mode byte becomes its decimal text, so a byte of 3 gives "3", the
                        // form DoUpdate's cases compare against.
                        strRet[2] = strIn[p + 5].ToString();
                        break;

                    // Set Operating Frequency
                    //
                    case 0x05:
                        p2[0] = strIn[p + 5];
                        p2[1] = strIn[p + 6];
                        p2[2] = strIn[p + 7];
                        p2[3] = strIn[p + 8];
                        p2[4] = strIn[p + 9];
                        strRet[0] = "F";
                        strRet[1] = string.Format("{0:x2}", p2[4]).ToUpper() +
                            string.Format("{0:x2}", p2[3]).ToUpper() +
                            string.Format("{0:x2}", p2[2]).ToUpper() +
                            string.Format("{0:x2}", p2[1]).ToUpper() +
                            string.Format("{0:x2}", p2[0]).ToUpper();
                        break;

                    // Set Operating Mode
                    //
                    case 0x06:
                        strRet[0] = "M";
                        strRet[2] = strIn[p + 5].ToString();
                        break;
                }
            }
            return strRet;
        }
        /// <summary>
        /// Formats a frequency in Hz as MHz, a dot, then kHz and Hz as three-digit groups split by
        /// a space. For 7050500 the steps give 500, then 050, then 7, so the text is 7.050 500.
        /// Only FreqButton.Text changes; Freq and the radio are untouched.
        /// </summary>
        private void ShowFreq(long newfreq)
        {
            string s;
            long n;

            n = newfreq % 1000;
            s = n.ToString().PadLeft(3, '0');
            newfreq = newfreq / 1000;
            n = newfreq % 1000;
            s = n.ToString().PadLeft(3, '0') + " " + s;
            newfreq = newfreq / 1000;
            s = newfreq.ToString() + "." + s;
            FreqButton.Text = s;
        }

        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // DataReceived is raised on a thread other than the UI thread. Invoke runs DoUpdate on
            // the UI thread and blocks this thread until it finishes, so calls to DoUpdate and its
            // use of inKept run one after another.
            this.Invoke(new EventHandler(DoUpdate));
        }

        /// <summary>
        /// Builds a step from the three spinners: MHz 0 to 50, kHz 0 to 999, and Hz 0 to 990 in
        /// tens. Example: 1, 250 and 500 give 1,250,500 Hz. The largest, 50,999,990, fits in an
        /// int, so the sum is computed as an int and then stored in fStep. All three at zero give a
        /// step of 0, which stops panel stepping and keeps a scan on sLoFreq. Setting iCustomStep
        /// to 1 lets the spinner handlers below keep fStep current.
        /// </summary>
        private void CustomStepButton_Click(object sender, EventArgs e)
        {
            iCustomStep = 1;
            fStepMHZ = (Int32)mHzCustomStepNunericUpDown.Value;
            fStepKHZ = (Int32)kHzCustomStepNunericUpDown.Value;
            fStepHZ = (Int32)HzCustomStepNunericUpDown.Value;
            fStep = ((fStepMHZ * 1000000) + (fStepKHZ * 1000) + fStepHZ);

            stepButton1.ForeColor = Color.Black;
            stepButton2.ForeColor = Color.Black;
            stepButton3.ForeColor = Color.Black;
            stepButton4.ForeColor = Color.Black;
            stepButton5.ForeColor = Color.Black;
            stepButton6.ForeColor = Color.Black;
            stepButton7.ForeColor = Color.Black;
            stepButton8.ForeColor = Color.Black;
            stepButton9.ForeColor = Color.Black;
            stepButton10.ForeColor = Color.Black;
            stepButton11.ForeColor = Color.Black;
            stepButton12.ForeColor = Color.Black;
            CustomStepButton.ForeColor = Color.White;

        }
        private void mHzCustomStepNunericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // These apply only while the custom step is selected. Each spinner replaces its own
            // part, and fStep is rebuilt with the other two parts as they were last stored.
            // Otherwise a change waits until CustomStepButton is clicked, which rereads all three.
            if (iCustomStep == 1)
            {
                fStepMHZ = (Int32)mHzCustomStepNunericUpDown.Value;
                fStep = ((fStepMHZ * 1000000) + (fStepKHZ * 1000) + fStepHZ);
            }
        }

        private void kHzCustomStepNunericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (iCustomStep == 1)
            {
                fStepKHZ = (Int32)kHzCustomStepNunericUpDown.Value;
                fStep = ((fStepMHZ * 1000000) + (fStepKHZ * 1000) + fStepHZ);
            }
        }

        private void HzCustomStepNunericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (iCustomStep == 1)
            {
                fStepHZ = (Int32)HzCustomStepNunericUpDown.Value;
                fStep = ((fStepMHZ * 1000000) + (fStepKHZ * 1000) + fStepHZ);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Sends a six-byte frame with command byte 0x15 and no data. ParseResponce has no case
            // for 0x15, so a reply carrying that command changes nothing on the form.
            byte[] outBytes = { 0xfe, 0xfe, 0x00, 0x6c, 0x15, 0xfd };
            serialPort1.Write(outBytes, 0, 6);
            Application.DoEvents();
        }

        /// <summary>
        /// Runs on the UI thread until sBreak is set. uflag never changes, so only ESCbutton_Click
        /// or EXITbutton_Click, run during the DoEvents call in each pass, can end the loop. Each
        /// pass sends myFreq, shows it, then steps by fStep, going back to sLoFreq once myFreq has
        /// reached sHIFreq. Example: limits of 430,000,000 and 430,050,000 with a 25,000 step send
        /// 430,000,000, 430,025,000 and 430,050,000, then start again.
        /// </summary>
        private void ScanButton_Click(object sender, EventArgs e)
        {
            byte uflag = 0;

            long Quotient;

            // Cleared first, so an ESC pressed before the scan does not stop it at once.
            sBreak = 0;
            long myFreq = sLoFreq;
            while (uflag == 0)
            {
                Quotient = myFreq;
                byte[] oFreq = { 0, 0, 0, 0, 0 };
                oFreq[0] = (byte)(Quotient % 100);
                Quotient /= 100;
                oFreq[1] = (byte)(Quotient % 100);
                Quotient /= 100;
                oFreq[2] = (byte)(Quotient % 100);
                Quotient /= 100;
                oFreq[3] = (byte)(Quotient % 100);
                Quotient /= 100;
                oFreq[4] = (byte)(Quotient % 100);
                // Built like SetFreq's frame, but with command byte 0x00 and a trailing 0x00 after
                // the 0xfd, 12 bytes in all. myFreq is local; Freq changes only if a reply passes
                // through DoUpdate.
                byte[] outBytes = { 0xfe, 0xfe, 0x6c, 0x0e, 0x00, fdata[oFreq[0]], fdata[oFreq[1]], fdata[oFreq[2]], fdata[oFreq[3]], fdata[oFreq[4]], 0xfd, 0x00 };

                serialPort1.Write(outBytes, 0, 12);
                // Lets serialPort1_DataReceived's Invoke and button clicks be handled between
                // frames. There is no other delay between passes.
                Application.DoEvents();
                ShowFreq(myFreq);

                // fStep is read on every pass, so choosing a new step mid-scan changes the stride.
                // If sLoFreq is above sHIFreq, every pass resends sLoFreq.
                if (myFreq >= sHIFreq)
                {
                    myFreq = sLoFreq;
                }
                else
                {
                    myFreq += fStep;
                }

                if (sBreak == 1)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Turns the keypad entry into the scan's upper limit, shows it on ScanHIButton and tunes
        /// the radio there. The parse is the same as in ScanLoButton_Click and FreqButton_Click,
        /// and the three share dMhz and dKhz. An empty Dialed therefore reuses the last parts
        /// entered on any of them; at first these are 7 and 050, giving 7,050,000.
        /// </summary>
        private void ScanHIButton_Click(object sender, EventArgs e)
        {
            // Stopped so the entry is not cleared while it is being used. The next keypad key
            // starts the timer again.
            DIALtimer.Enabled = false;

            if (Dialed != "")
            {
                // Only the first two dot-separated parts are used; in 1.2.3 the 3 is dropped.
                _Freq = Dialed.Split('.');
                // int.Parse runs on the whole part before it is cut to four characters, so a part
                // too long for an int throws OverflowException. An empty part, as in .5, keeps the
                // previous dMhz.
                if (_Freq[0] != null && _Freq[0] != "" && int.Parse(_Freq[0]) >= 0)
                {
                    if (_Freq[0].Length > 4)
                    {
                        // At most four MHz digits are kept: 123456 becomes 1234.
                        dMhz = _Freq[0].Substring(0, 4);
                    }
                    else
                    {
                        dMhz = _Freq[0];
                    }
                }

                if (_Freq.Length > 1)
                {
                    if (_Freq[1] != null && _Freq[1] != "" && int.Parse(_Freq[1]) >= 0)
                    {
                        // kHz is taken from the digits after the dot, filled to three places: .5
                        // gives 500 and .05 gives 050. Digits past the third are dropped (.12345
                        // gives 123), so the Hz part is always zero.
                        if (_Freq[1].Length < 3)
                        {
                            dKhz = _Freq[1].PadRight(3, '0');
                        }
                        else
                        {
                            if (_Freq[1].Length > 3)
                            {
                                dKhz = _Freq[1].Substring(0, 3);
                            }
                            else
                            {
                                dKhz = _Freq[1];
                            }
                        }
                    }
                }
                else
                {
                    // With no dot, the entry is a whole number of MHz: 145 gives 145,000,000.
                    dKhz = "0";
                }
            }
            Dialed = "";
            mHz = int.Parse(dMhz);
            kHz = int.Parse(dKhz);
            Hz = 0;

            // The L suffix keeps the MHz product in long, because four MHz digits reach
            // 9,999,000,000, past int's range. Example: 145.5 gives 145,000,000 + 500,000 =
            // 145,500,000.
            Freq = (mHz * 1000000L) + (kHz * 1000) + Hz;
            long n = Freq;
            
            // Stored as the scan's upper limit; ScanButton_Click wraps back to sLoFreq once it
            // reaches this value.
            sHIFreq = n;

            string s;
            long l;
            l = n % 1000;
            s = l.ToString().PadLeft(3, '0');
            n = n / 1000;
            l = n % 1000;
            string s2 = l.ToString().PadLeft(3, '0');
            n = n / 1000;
            string s3 = n.ToString() + ".";

            // Uses the same grouping as ShowFreq, written on this button so the limit stays
            // visible.
            ScanHIButton.Text = s3 + s2 + " " + s;
        
            // Unlike a scan, this also moves Freq to the limit and tunes the radio there.
            SetFreq();
            ShowFreq(Freq);
        }

        /// <summary>
        /// Same parse as ScanHIButton_Click, but the result becomes sLoFreq: the first frequency a
        /// scan sends and the one it returns to after reaching sHIFreq.
        /// </summary>
        private void ScanLoButton_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;

            if (Dialed != "")
            {
                _Freq = Dialed.Split('.');
                if (_Freq[0] != null && _Freq[0] != "" && int.Parse(_Freq[0]) >= 0)
                {
                    if (_Freq[0].Length > 4)
                    {
                        dMhz = _Freq[0].Substring(0, 4);
                    }
                    else
                    {
                        dMhz = _Freq[0];
                    }
                }

                if (_Freq.Length > 1)
                {
                    if (_Freq[1] != null && _Freq[1] != "" && int.Parse(_Freq[1]) >= 0)
                    {
                        if (_Freq[1].Length < 3)
                        {
                            dKhz = _Freq[1].PadRight(3, '0');
                        }
                        else
                        {
                            if (_Freq[1].Length > 3)
                            {
                                dKhz = _Freq[1].Substring(0, 3);
                            }
                            else
                            {
                                dKhz = _Freq[1];
                            }
                        }
                    }
                }
                else
                {
                    dKhz = "0";
                }
            }
            Dialed = "";
            mHz = int.Parse(dMhz);
            kHz = int.Parse(dKhz);
            Hz = 0;

            Freq = (mHz * 1000000L) + (kHz * 1000) + Hz;

            mHz = int.Parse(dMhz);
            kHz = int.Parse(dKhz);
            Hz = 0;

            Freq = (mHz * 1000000L) + (kHz * 1000) + Hz;
            long n = Freq;

            // ScanButton_Click reads this when a scan begins and again each time it wraps.
            sLoFreq = n;
        
            string s;
            long l;
            l = n % 1000;
            s = l.ToString().PadLeft(3, '0');
            n = n / 1000;
            l = n % 1000;
            string s2 = l.ToString().PadLeft(3, '0');
            n = n / 1000;
            string s3 = n.ToString() + ".";

            ScanLoButton.Text = s3 + s2 + " " + s;
        
            SetFreq();
            ShowFreq(Freq);
        }

        /// <summary>
        /// Tunes directly to the keypad entry, with the same parse and shared dMhz and dKhz as the
        /// scan-limit buttons, but leaves the scan limits alone. With an empty Dialed it retunes to
        /// the last parts entered. Before any entry that is 7,050,000, not the 7,050,500 set at
        /// load.
        /// </summary>
        private void FreqButton_Click(object sender, EventArgs e)
        {
            DIALtimer.Enabled = false;

            if (Dialed != "")
            {
                _Freq = Dialed.Split('.');
                if (_Freq[0] != null && _Freq[0] != "" && int.Parse(_Freq[0]) >= 0)
                {
                    if (_Freq[0].Length > 4)
                    {
                        dMhz = _Freq[0].Substring(0, 4);
                    }
                    else
                    {
                        dMhz = _Freq[0];
                    }
                }

                if (_Freq.Length > 1)
                {
                    if (_Freq[1] != null && _Freq[1] != "" && int.Parse(_Freq[1]) >= 0)
                    {
                        if (_Freq[1].Length < 3)
                        {
                            dKhz = _Freq[1].PadRight(3, '0');
                        }
                        else
                        {
                            if (_Freq[1].Length > 3)
                            {
                                dKhz = _Freq[1].Substring(0, 3);
                            }
                            else
                            {
                                dKhz = _Freq[1];
                            }
                        }
                    }
                }
                else
                {
                    dKhz = "0";
                }
            }
            Dialed = "";
            mHz = int.Parse(dMhz);
            kHz = int.Parse(dKhz);
            Hz = 0;

            Freq = (mHz * 1000000L) + (kHz * 1000) + Hz;
            // SetFreq sends Freq and ShowFreq updates the display. A later reply can overwrite
            // both through DoUpdate.
            SetFreq();
            ShowFreq(Freq);
        }
 
    } 
}

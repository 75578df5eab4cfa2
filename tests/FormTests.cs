/*
 * Opens and shows a fresh form for each test, presses its buttons, keypad and pads, and checks
 * both the lines the stub receiver prints and what the form displays. The constructor saves the
 * frames sent at start-up. Each helper reads receiver.Count as a mark before acting, so WaitFor
 * returns only the lines that action produced. Reflection reaches the form's serial port field,
 * its DataReceived handler and reply parser, and Control's protected mouse handlers. UI-thread
 * timers let a later click land while a scan click has not yet returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace R20.Tests
{
    /// <summary>
    /// Each test opens the form as Program does and drives it against stubs/receiver.py. Mono
    /// never raises DataReceived, so Report calls the form's own handler once the reply is waiting.
    /// </summary>
    public class FormTests : IClassFixture<Receiver>, IDisposable
    {
        /// <summary>
        /// Selects the non-public instance members reached by reflection: form fields and methods,
        /// and Control's protected mouse handlers.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Every button that sets a pad step, with the custom step last; AssertLitAlone checks them
        /// as one group.
        /// </summary>
        private static readonly string[] StepButtons =
        {
            "stepButton1", "stepButton2", "stepButton3", "stepButton4", "stepButton5", "stepButton6",
            "stepButton7", "stepButton8", "stepButton9", "stepButton10", "stepButton11", "stepButton12",
            "CustomStepButton",
        };
        /// <summary>
        /// Listed by index against the mode numbers 0, 1, 2, 3, 5 and 6 used by the mode test; no
        /// button here maps to 4.
        /// </summary>
        private static readonly string[] ModeButtons = { "LSBbutton", "USBbutton", "AMbutton", "SWbutton", "FMbutton", "WFMbutton" };

        private readonly Receiver receiver;
        private readonly form form;
        /// <summary>
        /// Lines printed while the form started, kept for the start-up test.
        /// </summary>
        private readonly List<string> started;

        public FormTests(Receiver receiver)
        {
            this.receiver = receiver;
            // The mark is taken before the form exists, so started holds only the frame sent as it
            // is shown.
            int mark = receiver.Count;
            form = new form();
            form.Show();
            started = receiver.WaitFor(1, mark);
        }

        public void Dispose()
        {
            // A test that presses EXIT has already closed and disposed the form, so closing again
            // is skipped.
            if (!form.IsDisposed)
                form.Close();
        }

        private T Get<T>(string name) where T : Control
        {
            // Searches child controls at any depth and takes the first match; an unknown name
            // throws IndexOutOfRangeException instead of returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        private string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        private SerialPort Port
        {
            // Read on every use, so tests work on the port the form itself opened when they inject
            // replies or inspect its input buffer.
            get { return (SerialPort)typeof(form).GetField("serialPort1", Private).GetValue(form); }
        }

        private void Click(string name)
        {
            Get<Button>(name).PerformClick();
        }

        private void Dial(string entry)
        {
            // Each character names a keypad button: '.' becomes DialDOTButton and a digit d
            // becomes DialdButton, so 145.5 clicks Dial1, Dial4, Dial5, DialDOT and Dial5.
            foreach (char c in entry)
                Click(c == '.' ? "DialDOTButton" : "Dial" + c + "Button");
        }

        /// <summary>What the receiver printed for the frames that a click on name sent.</summary>
        private List<string> Sent(string name, int frames = 1)
        {
            // Lines from earlier steps fall before the mark; WaitFor may still return more than
            // frames if extra lines arrive first.
            int mark = receiver.Count;
            Click(name);
            return receiver.WaitFor(frames, mark);
        }

        /// <summary>Holds a pad until it has sent ticks frames and then for longer ms, lets go,
        /// and returns all that the receiver took meanwhile and in the 300 ms after.</summary>
        private List<string> Hold(string pad, int ticks, int longer = 0)
        {
            // A left press at (5,5) inside the pad; the same args serve both press and release.
            var args = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            int mark = receiver.Count;
            // OnMouseDown is protected, so it is invoked by reflection to raise the pad's
            // MouseDown handlers as a real press would.
            typeof(Control).GetMethod("OnMouseDown", Private).Invoke(Get<Panel>(pad), new object[] { args });
            // Pumps messages until ticks frames have arrived or 5 s pass; the result is dropped
            // because the last WaitFor collects everything.
            receiver.WaitFor(ticks, mark);
            // A condition that never holds makes Pump wait the full time while timers run; with
            // longer at 0 the loop does not run at all.
            Receiver.Pump(() => false, longer);
            typeof(Control).GetMethod("OnMouseUp", Private).Invoke(Get<Panel>(pad), new object[] { args });
            // The 300 ms after release catch any late frame, so tests can assert that the pad
            // stopped.
            Receiver.Pump(() => false, 300);
            // A count of 0 returns at once with every line since the mark.
            return receiver.WaitFor(0, mark);
        }

        /// <summary>Does the runtime's part: raises the form's DataReceived handler once the
        /// given number of reply bytes is waiting.</summary>
        private void Report(int bytes)
        {
            // Waits up to 5 s for the reply bytes; if they never arrive, the handler is still
            // called with whatever is buffered.
            Receiver.Pump(() => Port.BytesToRead >= bytes, 5000);
            // Passes the port as sender and null event args.
            typeof(form).GetMethod("serialPort1_DataReceived", Private).Invoke(form, new object[] { Port, null });
        }

        private void ClickLater(string name, int milliseconds)
        {
            // A Windows Forms timer ticks on the UI thread, so the click runs only when messages
            // are pumped, even while an earlier click has not returned.
            var timer = new Timer { Interval = milliseconds };
            // Stopping first makes the click happen once.
            timer.Tick += (sender, e) => { timer.Stop(); Click(name); };
            timer.Start();
        }

        private void AssertLitAlone(string[] group, string lit)
        {
            // Only the lit button has white text; every other button in the group must be black.
            foreach (string name in group)
                Assert.Equal(name == lit ? Color.White : Color.Black, Get<Button>(name).ForeColor);
        }

        [Fact]
        public void StartTunesTheReceiverAndLightsTheOneKilohertzStep()
        {
            // The display groups digits as MHz.kHz Hz, so 7050500 Hz shows as 7.050 500.
            Assert.Equal(new[] { "7050500 Hz" }, started);
            Assert.Equal("7.050 500", Text("FreqButton"));
            Assert.Equal(Color.White, Get<Button>("stepButton5").ForeColor);
        }

        [Fact]
        public void ModeButtonsSetTheModeAndItsReportLightsThatButtonAlone()
        {
            int[] modes = { 0, 1, 2, 3, 5, 6 };
            for (int i = 0; i < modes.Length; i++)
            {
                // Clears earlier replies, so Report waits for this mode's 7 reply bytes alone.
                Port.DiscardInBuffer();
                Assert.Equal(new[] { "mode " + modes[i] }, Sent(ModeButtons[i]));
                Report(7);
                AssertLitAlone(ModeButtons, ModeButtons[i]);
                Assert.Equal(modes[i].ToString(), Text("textBox1"));
            }
        }

        [Fact]
        public void KeypadEntryTunesAndShowsAndAnEmptyEntryReusesTheLast()
        {
            // With nothing dialled yet, FreqButton tunes to 7050000 Hz, not the 7050500 Hz sent at
            // start.
            Assert.Equal(new[] { "7050000 Hz" }, Sent("FreqButton"));
            // Entries are in MHz: 145.5 becomes 145500000 Hz.
            Dial("145.5");
            Assert.Equal(new[] { "145500000 Hz" }, Sent("FreqButton"));
            Assert.Equal("145.500 000", Text("FreqButton"));
            Dial("28");
            Assert.Equal(new[] { "28000000 Hz" }, Sent("FreqButton"));
            Assert.Equal("28.000 000", Text("FreqButton"));

            // Digits 3 s apart still join into 14, but after 5.5 s of quiet the dialled 5 is
            // dropped and the last entry, 14 MHz, is reused.
            Dial("1");
            Receiver.Pump(() => false, 3000);
            Dial("4");
            Receiver.Pump(() => false, 3000);
            Assert.Equal(new[] { "14000000 Hz" }, Sent("FreqButton"));
            Dial("5");
            Receiver.Pump(() => false, 5500);
            Assert.Equal(new[] { "14000000 Hz" }, Sent("FreqButton"));
            Dial("9");
            // ESC discards the partial entry 9 the same way.
            Click("ESCbutton");
            Assert.Equal(new[] { "14000000 Hz" }, Sent("FreqButton"));
        }

        [Fact]
        public void StepButtonsAndTheCustomStepSetThePadStep()
        {
            // stepButton4 moves the pad 500 Hz, from 7050500 to 7051000 Hz.
            Click("stepButton4");
            AssertLitAlone(StepButtons, "stepButton4");
            Assert.Equal(new[] { "7051000 Hz" }, Hold("FreqUpPanel", 1));

            // Setting the custom fields alone leaves the step unchanged, so the next hold adds 500
            // Hz again.
            Get<NumericUpDown>("mHzCustomStepNunericUpDown").Value = 1;
            Get<NumericUpDown>("kHzCustomStepNunericUpDown").Value = 2;
            Get<NumericUpDown>("HzCustomStepNunericUpDown").Value = 30;
            Assert.Equal(new[] { "7051500 Hz" }, Hold("FreqUpPanel", 1));

            // Once lit, the custom step is 1 MHz + 2 kHz + 30 Hz = 1002030 Hz, taking 7051500 to
            // 8053530 Hz.
            Click("CustomStepButton");
            AssertLitAlone(StepButtons, "CustomStepButton");
            Assert.Equal(new[] { "8053530 Hz" }, Hold("FreqUpPanel", 1));
            // A field changed while custom is lit applies at once: 1002040 Hz takes 8053530 to
            // 9055570 Hz.
            Get<NumericUpDown>("HzCustomStepNunericUpDown").Value = 40;
            Assert.Equal(new[] { "9055570 Hz" }, Hold("FreqUpPanel", 1));
        }

        [Fact]
        public void PadsStepWhileHeldAndStopAtTheirLimits()
        {
            // The start step is 1000 Hz, so three held ticks give 7051500, 7052500 and 7053500 Hz,
            // and one tick down returns to 7052500 Hz.
            Assert.Equal(new[] { "7051500 Hz", "7052500 Hz", "7053500 Hz" }, Hold("FreqUpPanel", 3));
            Assert.Equal(new[] { "7052500 Hz" }, Hold("FreqDownPanel", 1));

            // From 0.3 MHz with stepButton8's 50000 Hz step, the pad sends 250000 and 200000 Hz
            // and then nothing lower for another 500 ms.
            Dial("0.3");
            Sent("FreqButton");
            Click("stepButton8");
            Assert.Equal(new[] { "250000 Hz", "200000 Hz" }, Hold("FreqDownPanel", 2, 500));

            // 3303.999 MHz plus stepButton5's 1000 Hz gives 3304000000 Hz, and no further tick
            // follows.
            Dial("3303.999");
            Sent("FreqButton");
            Click("stepButton5");
            Assert.Equal(new[] { "3304000000 Hz" }, Hold("FreqUpPanel", 1, 500));
        }

        [Fact]
        public void ScanLimitButtonsTakeTheEntryShowItAndTuneThere()
        {
            // Each limit button takes the dialled entry, shows it on itself and tunes there; the
            // high limit also updates FreqButton.
            Dial("145.1");
            Assert.Equal(new[] { "145100000 Hz" }, Sent("ScanLoButton"));
            Assert.Equal("145.100 000", Text("ScanLoButton"));
            Dial("146");
            Assert.Equal(new[] { "146000000 Hz" }, Sent("ScanHIButton"));
            Assert.Equal("146.000 000", Text("ScanHIButton"));
            Assert.Equal("146.000 000", Text("FreqButton"));
        }

        [Fact]
        public void ScanRunsFromTheLowerLimitByTheStepAndWrapsUntilEsc()
        {
            // Limits 145 and 145.002 MHz with the 1000 Hz start step make a cycle of three
            // frequencies.
            Dial("145");
            Sent("ScanLoButton");
            Dial("145.002");
            Sent("ScanHIButton");

            int mark = receiver.Count;
            // ESC is queued 300 ms ahead, so it fires only while the scan click is still running
            // and messages are processed.
            ClickLater("ESCbutton", 300);
            bool stuck = false;
            var guard = new Timer { Interval = 5000 };
            // If ESC has not ended the scan after 5 s, this sets the form's sBreak to 1 and marks
            // the run as stuck.
            guard.Tick += (sender, e) => { guard.Stop(); stuck = true; typeof(form).GetField("sBreak", Private).SetValue(form, (byte)1); };
            guard.Start();
            Click("ScanButton");
            guard.Stop();
            Assert.False(stuck, "ESC did not end the scan");
            List<string> scanned = receiver.WaitFor(4, mark);
            // Only the first four frames are checked; the fourth shows the wrap from 145002000
            // back to 145000000 Hz.
            Assert.Equal(new[] { "145000000 Hz", "145001000 Hz", "145002000 Hz", "145000000 Hz" }, scanned.GetRange(0, 4));

            // Two 300 ms windows with equal counts show that no frames follow the scan's end.
            Receiver.Pump(() => false, 300);
            int ended = receiver.Count;
            Receiver.Pump(() => false, 300);
            Assert.Equal(ended, receiver.Count);
        }

        [Fact]
        public void ReportsShowOnTheFormAndTheLaterOfTwoWins()
        {
            Port.DiscardInBuffer();
            // Written to the port as a report of a frequency set elsewhere; the display must show
            // it, and the pad must step on from it.
            byte[] tunedElsewhere = { 0xfe, 0xfe, 0x6c, 0xe0, 0x05, 0x00, 0x00, 0x00, 0x14, 0x00, 0xfd };
            Port.Write(tunedElsewhere, 0, tunedElsewhere.Length);
            Report(11);
            Assert.Equal("14.000 000", Text("FreqButton"));
            Assert.Equal(new[] { "14001000 Hz" }, Hold("FreqUpPanel", 1));

            Port.DiscardInBuffer();
            Sent("LSBbutton");
            Hold("FreqUpPanel", 1);
            // Waits for 18 bytes: 7 replying to the mode frame and 11 to the pad's frequency
            // frame. Only the later frequency shows; LSB stays dark and textBox1 stays empty.
            Report(18);
            Assert.Equal("14.002 000", Text("FreqButton"));
            Assert.Equal(Color.Black, Get<Button>("LSBbutton").ForeColor);
            Assert.Equal("", Text("textBox1"));

            Port.DiscardInBuffer();
            var tenReports = new List<byte>();
            // Ten reports whose fifth-from-last byte runs from 0x00 to 0x90; only the last, shown
            // as 21.009 000, remains.
            for (int k = 0; k < 10; k++)
                tenReports.AddRange(new byte[] { 0xfe, 0xfe, 0x6c, 0xe0, 0x05, 0x00, (byte)(k * 0x10), 0x00, 0x21, 0x00, 0xfd });
            Port.Write(tenReports.ToArray(), 0, tenReports.Count);
            Report(110);
            Assert.Equal("21.009 000", Text("FreqButton"));

            // Returns three strings: a kind letter, the ten-digit frequency and the mode. Unused
            // slots are empty, and an unknown command gives all three empty.
            MethodInfo parse = typeof(form).GetMethod("ParseResponce", Private);
            byte[] setFrequency = { 0xfe, 0xfe, 0x0e, 0x6c, 0x05, 0x00, 0x05, 0x05, 0x07, 0x00, 0xfd };
            Assert.Equal(new[] { "F", "0007050500", "" }, parse.Invoke(form, new object[] { setFrequency }));
            byte[] setMode = { 0xfe, 0xfe, 0x0e, 0x6c, 0x06, 0x05, 0xfd };
            Assert.Equal(new[] { "M", "", "5" }, parse.Invoke(form, new object[] { setMode }));
            byte[] unknown = { 0xfe, 0xfe, 0x0e, 0x6c, 0x15, 0x00, 0xfd };
            Assert.Equal(new[] { "", "", "" }, parse.Invoke(form, new object[] { unknown }));
        }

        [Fact]
        public void ReadButtonSendsItsFrameAndNothingOnTheFormChanges()
        {
            Port.DiscardInBuffer();
            // The stub prints this frame's bytes and sends no reply, so the input buffer stays
            // empty.
            Assert.Equal(new[] { "frame fe fe 00 6c 15 fd" }, Sent("button1"));
            Receiver.Pump(() => false, 300);
            Assert.Equal(0, Port.BytesToRead);
            // Calling the handler with nothing waiting must leave the display and textBox1
            // unchanged.
            Report(0);
            Assert.Equal("7.050 500", Text("FreqButton"));
            Assert.Equal("", Text("textBox1"));
        }

        [Fact]
        public void ExitDuringAScanEndsItClosesThePortAndTheForm()
        {
            SerialPort port = Port;
            // Click returns only once EXIT, pressed during the scan, has closed both the form and
            // its port.
            ClickLater("EXITbutton", 300);
            Click("ScanButton");
            Assert.True(form.IsDisposed);
            Assert.False(port.IsOpen);
        }
    }
}

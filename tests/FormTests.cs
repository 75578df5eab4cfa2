using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace R20.Tests
{
    public class FormTests : IClassFixture<Receiver>, IDisposable
    {
        private readonly Receiver receiver;
        private readonly form form;
        private readonly List<string> started;

        public FormTests(Receiver receiver)
        {
            this.receiver = receiver;
            int mark = receiver.Count;
            form = new form();
            form.Show();
            started = receiver.WaitFor(1, mark);
        }

        public void Dispose()
        {
            form.Close();
        }

        private T Get<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StartTunesTheReceiverAndLightsTheOneKilohertzStep()
        {
            Assert.Equal(new[] { "7050500 Hz" }, started);
            Assert.Equal("7.050 500", Get<Button>("FreqButton").Text);
            Assert.Equal(Color.White, Get<Button>("stepButton5").ForeColor);
        }
    }
}

namespace R20
{
    partial class form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form));
            this.stepButton7 = new System.Windows.Forms.Button();
            this.stepButton6 = new System.Windows.Forms.Button();
            this.stepButton5 = new System.Windows.Forms.Button();
            this.EXITbutton = new System.Windows.Forms.Button();
            this.DialDOTButton = new System.Windows.Forms.Button();
            this.Dial9Button = new System.Windows.Forms.Button();
            this.Dial6Button = new System.Windows.Forms.Button();
            this.Dial3Button = new System.Windows.Forms.Button();
            this.Dial8Button = new System.Windows.Forms.Button();
            this.Dial2Button = new System.Windows.Forms.Button();
            this.Dial5Button = new System.Windows.Forms.Button();
            this.Dial0Button = new System.Windows.Forms.Button();
            this.Dial7Button = new System.Windows.Forms.Button();
            this.Dial4Button = new System.Windows.Forms.Button();
            this.Dial1Button = new System.Windows.Forms.Button();
            this.LSBbutton = new System.Windows.Forms.Button();
            this.WFMbutton = new System.Windows.Forms.Button();
            this.FMbutton = new System.Windows.Forms.Button();
            this.SWbutton = new System.Windows.Forms.Button();
            this.USBbutton = new System.Windows.Forms.Button();
            this.AMbutton = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.FreqDownPanel = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer();
            this.FreqUpPanel = new System.Windows.Forms.Panel();
            this.stepButton8 = new System.Windows.Forms.Button();
            this.stepButton9 = new System.Windows.Forms.Button();
            this.stepButton10 = new System.Windows.Forms.Button();
            this.stepButton4 = new System.Windows.Forms.Button();
            this.stepButton3 = new System.Windows.Forms.Button();
            this.stepButton2 = new System.Windows.Forms.Button();
            this.stepButton1 = new System.Windows.Forms.Button();
            this.DIALtimer = new System.Windows.Forms.Timer();
            this.stepButton11 = new System.Windows.Forms.Button();
            this.ESCbutton = new System.Windows.Forms.Button();
            this.ScanButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ScanLoButton = new System.Windows.Forms.Button();
            this.ScanHIButton = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.stepButton12 = new System.Windows.Forms.Button();
            this.HzCustomStepNunericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CustomStepButton = new System.Windows.Forms.Button();
            this.kHzCustomStepNunericUpDown = new System.Windows.Forms.NumericUpDown();
            this.mHzCustomStepNunericUpDown = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.FreqButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // stepButton7
            // 
            this.stepButton7.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton7, "stepButton7");
            this.stepButton7.ForeColor = System.Drawing.Color.Black;
            this.stepButton7.Name = "stepButton7";
            this.stepButton7.Click += new System.EventHandler(this.stepButton7_Click);
            // 
            // stepButton6
            // 
            this.stepButton6.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton6, "stepButton6");
            this.stepButton6.ForeColor = System.Drawing.Color.Black;
            this.stepButton6.Name = "stepButton6";
            this.stepButton6.Click += new System.EventHandler(this.stepButton6_Click);
            // 
            // stepButton5
            // 
            this.stepButton5.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton5, "stepButton5");
            this.stepButton5.ForeColor = System.Drawing.Color.Black;
            this.stepButton5.Name = "stepButton5";
            this.stepButton5.Click += new System.EventHandler(this.stepButton5_Click);
            // 
            // EXITbutton
            // 
            this.EXITbutton.BackColor = System.Drawing.Color.Silver;
            this.EXITbutton.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.EXITbutton, "EXITbutton");
            this.EXITbutton.Name = "EXITbutton";
            this.EXITbutton.Click += new System.EventHandler(this.EXITbutton_Click);
            // 
            // DialDOTButton
            // 
            this.DialDOTButton.BackColor = System.Drawing.Color.Silver;
            this.DialDOTButton.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.DialDOTButton, "DialDOTButton");
            this.DialDOTButton.Name = "DialDOTButton";
            this.DialDOTButton.Click += new System.EventHandler(this.DialDOTButton_Click);
            // 
            // Dial9Button
            // 
            this.Dial9Button.BackColor = System.Drawing.Color.Silver;
            this.Dial9Button.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Dial9Button, "Dial9Button");
            this.Dial9Button.Name = "Dial9Button";
            this.Dial9Button.Click += new System.EventHandler(this.Dial9Button_Click);
            // 
            // Dial6Button
            // 
            this.Dial6Button.BackColor = System.Drawing.Color.Silver;
            this.Dial6Button.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Dial6Button, "Dial6Button");
            this.Dial6Button.Name = "Dial6Button";
            this.Dial6Button.Click += new System.EventHandler(this.Dial6Button_Click);
            // 
            // Dial3Button
            // 
            this.Dial3Button.BackColor = System.Drawing.Color.Silver;
            this.Dial3Button.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Dial3Button, "Dial3Button");
            this.Dial3Button.Name = "Dial3Button";
            this.Dial3Button.Click += new System.EventHandler(this.Dial3Button_Click);
            // 
            // Dial8Button
            // 
            this.Dial8Button.BackColor = System.Drawing.Color.Silver;
            this.Dial8Button.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Dial8Button, "Dial8Button");
            this.Dial8Button.Name = "Dial8Button";
            this.Dial8Button.Click += new System.EventHandler(this.Dial8Button_Click);
            // 
            // Dial2Button
            // 
            this.Dial2Button.BackColor = System.Drawing.Color.Silver;
            this.Dial2Button.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Dial2Button, "Dial2Button");
            this.Dial2Button.Name = "Dial2Button";
            this.Dial2Button.Click += new System.EventHandler(this.Dial2Button_Click);
            // 
            // Dial5Button
            // 
            this.Dial5Button.BackColor = System.Drawing.Color.Silver;
            this.Dial5Button.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Dial5Button, "Dial5Button");
            this.Dial5Button.Name = "Dial5Button";
            this.Dial5Button.Click += new System.EventHandler(this.Dial5Button_Click);
            // 
            // Dial0Button
            // 
            this.Dial0Button.BackColor = System.Drawing.Color.Silver;
            this.Dial0Button.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Dial0Button, "Dial0Button");
            this.Dial0Button.Name = "Dial0Button";
            this.Dial0Button.Click += new System.EventHandler(this.Dial0Button_Click);
            // 
            // Dial7Button
            // 
            this.Dial7Button.BackColor = System.Drawing.Color.Silver;
            this.Dial7Button.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Dial7Button, "Dial7Button");
            this.Dial7Button.Name = "Dial7Button";
            this.Dial7Button.Click += new System.EventHandler(this.Dial7Button_Click);
            // 
            // Dial4Button
            // 
            this.Dial4Button.BackColor = System.Drawing.Color.Silver;
            this.Dial4Button.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Dial4Button, "Dial4Button");
            this.Dial4Button.Name = "Dial4Button";
            this.Dial4Button.Click += new System.EventHandler(this.Dial4Button_Click);
            // 
            // Dial1Button
            // 
            this.Dial1Button.BackColor = System.Drawing.Color.Silver;
            this.Dial1Button.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Dial1Button, "Dial1Button");
            this.Dial1Button.Name = "Dial1Button";
            this.Dial1Button.Click += new System.EventHandler(this.Dial1Button_Click);
            // 
            // LSBbutton
            // 
            this.LSBbutton.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.LSBbutton, "LSBbutton");
            this.LSBbutton.ForeColor = System.Drawing.Color.Black;
            this.LSBbutton.Name = "LSBbutton";
            this.LSBbutton.Click += new System.EventHandler(this.LSBbutton_Click);
            // 
            // WFMbutton
            // 
            this.WFMbutton.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.WFMbutton, "WFMbutton");
            this.WFMbutton.ForeColor = System.Drawing.Color.Black;
            this.WFMbutton.Name = "WFMbutton";
            this.WFMbutton.Click += new System.EventHandler(this.WFMbutton_Click);
            // 
            // FMbutton
            // 
            this.FMbutton.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.FMbutton, "FMbutton");
            this.FMbutton.ForeColor = System.Drawing.Color.Black;
            this.FMbutton.Name = "FMbutton";
            this.FMbutton.Click += new System.EventHandler(this.FMbutton_Click);
            // 
            // SWbutton
            // 
            this.SWbutton.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.SWbutton, "SWbutton");
            this.SWbutton.ForeColor = System.Drawing.Color.Black;
            this.SWbutton.Name = "SWbutton";
            this.SWbutton.Click += new System.EventHandler(this.CWbutton_Click);
            // 
            // USBbutton
            // 
            this.USBbutton.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.USBbutton, "USBbutton");
            this.USBbutton.ForeColor = System.Drawing.Color.Black;
            this.USBbutton.Name = "USBbutton";
            this.USBbutton.Click += new System.EventHandler(this.USBbutton_Click);
            // 
            // AMbutton
            // 
            this.AMbutton.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.AMbutton, "AMbutton");
            this.AMbutton.ForeColor = System.Drawing.Color.Black;
            this.AMbutton.Name = "AMbutton";
            this.AMbutton.Click += new System.EventHandler(this.AMbutton_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 19200;
            this.serialPort1.DtrEnable = true;
            this.serialPort1.ReadBufferSize = 2048;
            this.serialPort1.ReadTimeout = 1000;
            this.serialPort1.RtsEnable = true;
            this.serialPort1.WriteBufferSize = 1024;
            this.serialPort1.WriteTimeout = 1000;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // FreqDownPanel
            // 
            this.FreqDownPanel.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.FreqDownPanel, "FreqDownPanel");
            this.FreqDownPanel.Name = "FreqDownPanel";
            this.FreqDownPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FreqDownPanel_MouseDown);
            this.FreqDownPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FreqDownPanel_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FreqUpPanel
            // 
            this.FreqUpPanel.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.FreqUpPanel, "FreqUpPanel");
            this.FreqUpPanel.Name = "FreqUpPanel";
            this.FreqUpPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FreqUpPanel_MouseDown);
            this.FreqUpPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FreqUpPanel_MouseUp);
            // 
            // stepButton8
            // 
            this.stepButton8.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton8, "stepButton8");
            this.stepButton8.ForeColor = System.Drawing.Color.Black;
            this.stepButton8.Name = "stepButton8";
            this.stepButton8.Click += new System.EventHandler(this.stepButton8_Click);
            // 
            // stepButton9
            // 
            this.stepButton9.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton9, "stepButton9");
            this.stepButton9.ForeColor = System.Drawing.Color.Black;
            this.stepButton9.Name = "stepButton9";
            this.stepButton9.Click += new System.EventHandler(this.stepButton9_Click);
            // 
            // stepButton10
            // 
            this.stepButton10.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton10, "stepButton10");
            this.stepButton10.ForeColor = System.Drawing.Color.Black;
            this.stepButton10.Name = "stepButton10";
            this.stepButton10.Click += new System.EventHandler(this.stepButton10_Click);
            // 
            // stepButton4
            // 
            this.stepButton4.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton4, "stepButton4");
            this.stepButton4.ForeColor = System.Drawing.Color.Black;
            this.stepButton4.Name = "stepButton4";
            this.stepButton4.Click += new System.EventHandler(this.stepButton4_Click);
            // 
            // stepButton3
            // 
            this.stepButton3.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton3, "stepButton3");
            this.stepButton3.ForeColor = System.Drawing.Color.Black;
            this.stepButton3.Name = "stepButton3";
            this.stepButton3.Click += new System.EventHandler(this.stepButton3_Click);
            // 
            // stepButton2
            // 
            this.stepButton2.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton2, "stepButton2");
            this.stepButton2.ForeColor = System.Drawing.Color.Black;
            this.stepButton2.Name = "stepButton2";
            this.stepButton2.Click += new System.EventHandler(this.stepButton2_Click);
            // 
            // stepButton1
            // 
            this.stepButton1.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton1, "stepButton1");
            this.stepButton1.ForeColor = System.Drawing.Color.Black;
            this.stepButton1.Name = "stepButton1";
            this.stepButton1.Click += new System.EventHandler(this.stepButton1_Click);
            // 
            // DIALtimer
            // 
            this.DIALtimer.Interval = 5000;
            this.DIALtimer.Tick += new System.EventHandler(this.DIALtimer_Tick);
            // 
            // stepButton11
            // 
            this.stepButton11.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton11, "stepButton11");
            this.stepButton11.ForeColor = System.Drawing.Color.Black;
            this.stepButton11.Name = "stepButton11";
            this.stepButton11.Click += new System.EventHandler(this.stepButton11_Click);
            // 
            // ESCbutton
            // 
            this.ESCbutton.BackColor = System.Drawing.Color.Silver;
            this.ESCbutton.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ESCbutton, "ESCbutton");
            this.ESCbutton.Name = "ESCbutton";
            this.ESCbutton.Click += new System.EventHandler(this.ESCbutton_Click);
            // 
            // ScanButton
            // 
            this.ScanButton.BackColor = System.Drawing.Color.Silver;
            this.ScanButton.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ScanButton, "ScanButton");
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Click += new System.EventHandler(this.ScanButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.ScanLoButton);
            this.panel1.Controls.Add(this.ScanHIButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ScanLoButton
            // 
            this.ScanLoButton.BackColor = System.Drawing.Color.Black;
            this.ScanLoButton.ForeColor = System.Drawing.Color.YellowGreen;
            resources.ApplyResources(this.ScanLoButton, "ScanLoButton");
            this.ScanLoButton.Name = "ScanLoButton";
            this.ScanLoButton.TabStop = false;
            this.ScanLoButton.Click += new System.EventHandler(this.ScanLoButton_Click);
            // 
            // ScanHIButton
            // 
            this.ScanHIButton.BackColor = System.Drawing.Color.Black;
            this.ScanHIButton.ForeColor = System.Drawing.Color.YellowGreen;
            resources.ApplyResources(this.ScanHIButton, "ScanHIButton");
            this.ScanHIButton.Name = "ScanHIButton";
            this.ScanHIButton.TabStop = false;
            this.ScanHIButton.Click += new System.EventHandler(this.ScanHIButton_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // stepButton12
            // 
            this.stepButton12.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.stepButton12, "stepButton12");
            this.stepButton12.ForeColor = System.Drawing.Color.Black;
            this.stepButton12.Name = "stepButton12";
            this.stepButton12.Click += new System.EventHandler(this.stepButton12_Click);
            // 
            // HzCustomStepNunericUpDown
            // 
            this.HzCustomStepNunericUpDown.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.HzCustomStepNunericUpDown, "HzCustomStepNunericUpDown");
            this.HzCustomStepNunericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.HzCustomStepNunericUpDown.Maximum = new decimal(new int[] {
            990,
            0,
            0,
            0});
            this.HzCustomStepNunericUpDown.Name = "HzCustomStepNunericUpDown";
            this.HzCustomStepNunericUpDown.ValueChanged += new System.EventHandler(this.HzCustomStepNunericUpDown_ValueChanged);
            // 
            // CustomStepButton
            // 
            this.CustomStepButton.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.CustomStepButton, "CustomStepButton");
            this.CustomStepButton.Name = "CustomStepButton";
            this.CustomStepButton.Click += new System.EventHandler(this.CustomStepButton_Click);
            // 
            // kHzCustomStepNunericUpDown
            // 
            this.kHzCustomStepNunericUpDown.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.kHzCustomStepNunericUpDown, "kHzCustomStepNunericUpDown");
            this.kHzCustomStepNunericUpDown.ForeColor = System.Drawing.Color.Black;
            this.kHzCustomStepNunericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.kHzCustomStepNunericUpDown.Name = "kHzCustomStepNunericUpDown";
            this.kHzCustomStepNunericUpDown.ValueChanged += new System.EventHandler(this.kHzCustomStepNunericUpDown_ValueChanged);
            // 
            // mHzCustomStepNunericUpDown
            // 
            this.mHzCustomStepNunericUpDown.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.mHzCustomStepNunericUpDown, "mHzCustomStepNunericUpDown");
            this.mHzCustomStepNunericUpDown.ForeColor = System.Drawing.Color.Black;
            this.mHzCustomStepNunericUpDown.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.mHzCustomStepNunericUpDown.Name = "mHzCustomStepNunericUpDown";
            this.mHzCustomStepNunericUpDown.ValueChanged += new System.EventHandler(this.mHzCustomStepNunericUpDown_ValueChanged);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel3.Controls.Add(this.FreqButton);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // FreqButton
            // 
            this.FreqButton.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.FreqButton, "FreqButton");
            this.FreqButton.ForeColor = System.Drawing.Color.LimeGreen;
            this.FreqButton.Name = "FreqButton";
            this.FreqButton.Click += new System.EventHandler(this.FreqButton_Click);
            // 
            // form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.mHzCustomStepNunericUpDown);
            this.Controls.Add(this.kHzCustomStepNunericUpDown);
            this.Controls.Add(this.CustomStepButton);
            this.Controls.Add(this.HzCustomStepNunericUpDown);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ScanButton);
            this.Controls.Add(this.ESCbutton);
            this.Controls.Add(this.stepButton12);
            this.Controls.Add(this.stepButton11);
            this.Controls.Add(this.stepButton1);
            this.Controls.Add(this.stepButton2);
            this.Controls.Add(this.stepButton3);
            this.Controls.Add(this.stepButton4);
            this.Controls.Add(this.stepButton10);
            this.Controls.Add(this.stepButton9);
            this.Controls.Add(this.stepButton8);
            this.Controls.Add(this.FreqUpPanel);
            this.Controls.Add(this.FreqDownPanel);
            this.Controls.Add(this.stepButton7);
            this.Controls.Add(this.stepButton6);
            this.Controls.Add(this.stepButton5);
            this.Controls.Add(this.EXITbutton);
            this.Controls.Add(this.DialDOTButton);
            this.Controls.Add(this.Dial9Button);
            this.Controls.Add(this.Dial6Button);
            this.Controls.Add(this.Dial3Button);
            this.Controls.Add(this.Dial8Button);
            this.Controls.Add(this.Dial2Button);
            this.Controls.Add(this.Dial5Button);
            this.Controls.Add(this.Dial0Button);
            this.Controls.Add(this.Dial7Button);
            this.Controls.Add(this.Dial4Button);
            this.Controls.Add(this.Dial1Button);
            this.Controls.Add(this.LSBbutton);
            this.Controls.Add(this.WFMbutton);
            this.Controls.Add(this.FMbutton);
            this.Controls.Add(this.SWbutton);
            this.Controls.Add(this.USBbutton);
            this.Controls.Add(this.AMbutton);
            this.ForeColor = System.Drawing.Color.LightGray;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private byte[] fdata = new byte[] {0,1,2,3,4,5,6,7,8,9,
	16,17,18,19,20,21,22,23,24,25,
	32,33,34,35,36,37,38,39,40,41,
	48,49,50,51,52,53,54,55,56,57,
	64,65,66,67,68,69,70,71,72,73,
	80,81,82,83,84,85,86,87,88,89,
	96,97,98,99,100,101,102,103,104,105,
	112,113,114,115,116,117,118,119,120,121,
	128,129,130,131,132,133,134,135,136,137,
	144,145,146,147,148,149,150,151,152,153};
        private int mHz = 7;
        private int kHz;

        private int Hz;
        private long Freq;
        private int fUp;
        private int fDown;
        private long fStep;
        private byte iCustomStep;
        private int fStepHZ;
        private int fStepKHZ;
        private int fStepMHZ;
        private long sLoFreq = 430000000;
        private long sHIFreq = 470000000;
        private byte sBreak;
        private byte iDial; 
        private System.Windows.Forms.Button stepButton7;
        private System.Windows.Forms.Button stepButton6;
        private System.Windows.Forms.Button stepButton5;
        private System.Windows.Forms.Button EXITbutton;
        private System.Windows.Forms.Button DialDOTButton;
        private System.Windows.Forms.Button Dial9Button;
        public System.Windows.Forms.Button Dial6Button;
        public System.Windows.Forms.Button Dial3Button;
        private System.Windows.Forms.Button Dial8Button;
        public System.Windows.Forms.Button Dial2Button;
        public System.Windows.Forms.Button Dial5Button;
        private System.Windows.Forms.Button Dial0Button;
        private System.Windows.Forms.Button Dial7Button;
        public System.Windows.Forms.Button Dial4Button;
        private System.Windows.Forms.Button Dial1Button;
        private System.Windows.Forms.Button LSBbutton;
        private System.Windows.Forms.Button WFMbutton;
        private System.Windows.Forms.Button FMbutton;
        private System.Windows.Forms.Button SWbutton;
        private System.Windows.Forms.Button USBbutton;
        private System.Windows.Forms.Button AMbutton;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Panel FreqDownPanel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel FreqUpPanel;
        private System.Windows.Forms.Button stepButton8;
        private System.Windows.Forms.Button stepButton9;
        private System.Windows.Forms.Button stepButton10;
        private System.Windows.Forms.Button stepButton4;
        private System.Windows.Forms.Button stepButton3;
        private System.Windows.Forms.Button stepButton2;
        private System.Windows.Forms.Button stepButton1;
        private System.Windows.Forms.Timer DIALtimer;
        private System.Windows.Forms.Button stepButton11;
        private System.Windows.Forms.Button ESCbutton;
        private System.Windows.Forms.Button ScanButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox1;
        private string Dialed = "";
        private string dMhz = "7";
        private string dKhz = "050";
        private System.Windows.Forms.Button stepButton12;
        private System.Windows.Forms.NumericUpDown HzCustomStepNunericUpDown;
        private System.Windows.Forms.Button CustomStepButton;
        private System.Windows.Forms.NumericUpDown kHzCustomStepNunericUpDown;
        private System.Windows.Forms.NumericUpDown mHzCustomStepNunericUpDown;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button ScanHIButton;
        private System.Windows.Forms.Button ScanLoButton;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button FreqButton;
        private string[] _Freq = { "", "" };
        private byte[] inKept = new byte[0];
    }
}

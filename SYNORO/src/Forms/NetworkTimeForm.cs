/*
 * Shows the computer clock beside a network time estimate from an SNTP query, describes the
 * difference in words and in a rating, and can launch a helper program to shift the system clock
 * by that difference. The query result in _sntpResults is the only shared state. The constructor,
 * every timer tick and the query button all call UpdateGui, which rebuilds every label from that
 * field. UpdateGui also enables the set-clock button only while a result exists, and that is what
 * lets buttonSetClock_Click read the result without a null check.
 */
using System;
using System.Windows.Forms;
using PWI4Core;
using PWLib;
using PWLib.Forms;
using PWLib.Net;
using PWLibForms;
using PWLibForms.Forms;
using System.Diagnostics;

namespace SYNORO.Forms
{
    public class NetworkTimeForm : SingleInstanceForm
    {
        /// <summary>
        /// Null until a query succeeds, and reset to null when one fails. UpdateGui uses it to
        /// decide between "unknown" and the computed values.
        /// </summary>
        SntpClient _sntpResults;

        /// <summary>
        /// Taken from labelClockError and not created here, so Dispose leaves it to the label and
        /// frees only the bold copy.
        /// </summary>
        System.Drawing.Font _regularLabelFont;
        System.Drawing.Font _boldLabelFont;

        private Button buttonGetNetworkTime;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label0;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label labelComputerTimeLocal;
        private Label labelComputerTimeUtc;
        private Label labelNetworkTimeLocal;
        private Label labelNetworkTimeUtc;
        private Label labelClockError;
        private ComboBox comboBoxNtpServer;
        private Timer timerRefresh;
        private Button buttonSetClock;
        private Label labelClockErrorSummary;
        private System.ComponentModel.IContainer components = null;

        public NetworkTimeForm()
        {
            InitializeComponent();
            WinFormsThemer.ApplyTheme(this);

            // Preselects the first listed server so the query works without the user typing one.
            comboBoxNtpServer.SelectedIndex = 0;
            // Read after ApplyTheme, so it holds whatever font the label has once theming is done.
            _regularLabelFont = labelClockError.Font;
            // Derived from the designer font of labelClockError. It is shown only while a result
            // exists, and the regular font returns when it is cleared.
            _boldLabelFont = new System.Drawing.Font(_regularLabelFont, System.Drawing.FontStyle.Bold);
            // Replaces the designer placeholder texts before the form is first shown.
            UpdateGui();
        }

        void UpdateGui()
        {
            // A 24-hour clock with milliseconds, so sub-second drift is visible.
            string timeFormat = "yyyy-MM-dd HH:mm:ss.fff";

            // The two clocks are read in separate calls, so the local and UTC values can differ by
            // a few ticks.
            labelComputerTimeLocal.Text = DateTime.Now.ToString(timeFormat);
            labelComputerTimeUtc.Text = DateTime.UtcNow.ToString(timeFormat);

            if (_sntpResults == null)
            {
                buttonSetClock.Enabled = false;
                labelNetworkTimeLocal.Text = "unknown";
                labelNetworkTimeUtc.Text = "unknown";
                labelClockError.Text = "unknown";
                labelClockError.Font = _regularLabelFont;
                labelClockErrorSummary.Text = "";
            }
            else
            {
                buttonSetClock.Enabled = true;

                // Recomputed on every timer tick, so the estimated network time advances with the
                // computer clock.
                labelNetworkTimeLocal.Text = (DateTime.Now - _sntpResults.UtcEstimatedClockError).ToString(timeFormat);
                labelNetworkTimeUtc.Text = (DateTime.UtcNow - _sntpResults.UtcEstimatedClockError).ToString(timeFormat);
                
                var estimatedError = _sntpResults.EstimatedClockErrorNow;

                string errorDescriptor = "behind network time";
                // A positive error means the computer is ahead. Zero is reported as "behind".
                if (estimatedError > TimeSpan.Zero)
                    errorDescriptor = "ahead of network time";

                // The sign is carried by errorDescriptor, so the magnitude is formatted without
                // it.
                var estimatedErrorDisplay = estimatedError.Duration();

                string formattedErrorString = "";
                // Each larger unit appears once the total reaches it, and smaller units are then
                // always printed. For example, 90.5 s reads "1 minute 30.500 seconds" and 3600 s
                // reads "1 hour 0 minutes 0.000 seconds".
                if (estimatedErrorDisplay.TotalDays >= 1)
                    formattedErrorString += estimatedErrorDisplay.Days + StringUtil.Pluralize(estimatedErrorDisplay.Days, " day ", " days ");
                // Hours and Minutes are components of the TimeSpan, not totals, so a 26-hour error
                // reads "1 day 2 hours".
                if (estimatedErrorDisplay.TotalHours >= 1)
                    formattedErrorString += estimatedErrorDisplay.Hours + StringUtil.Pluralize(estimatedErrorDisplay.Hours, " hour ", " hours ");
                if (estimatedErrorDisplay.TotalMinutes >= 1)
                    formattedErrorString += estimatedErrorDisplay.Minutes + StringUtil.Pluralize(estimatedErrorDisplay.Minutes, " minute ", " minutes ");

                // Milliseconds are whole, so finer precision is truncated: 2.4567 s gives 2 +
                // 456/1000 and is shown as "2.456".
                double totalSeconds = estimatedErrorDisplay.Seconds + estimatedErrorDisplay.Milliseconds / 1000.0;
                formattedErrorString += totalSeconds.ToString("0.000") + " seconds ";
                formattedErrorString += errorDescriptor;
                labelClockError.Text = formattedErrorString;
                labelClockError.Font = _boldLabelFont;
                // The thresholds apply to the absolute error: under 0.2 s is fine, under 5 s is
                // marginal, and anything else needs correcting.
                if (estimatedErrorDisplay.TotalSeconds < 0.2)
                    labelClockErrorSummary.Text = "Estimated clock error is acceptable for accurate pointing and tracking";
                else if (estimatedErrorDisplay.TotalSeconds < 5)
                    labelClockErrorSummary.Text = "Estimated clock error may introduce small errors in pointing";
                else
                    labelClockErrorSummary.Text = "Clock error is high and should be corrected";
            }
        }

        private void buttonGetNetworkTime_Click(object sender, EventArgs e)
        {
            // Text is used rather than SelectedItem, so a server typed by hand is accepted as well
            // as a listed one.
            string ntpServer = comboBoxNtpServer.Text.Trim();

            // Trimming makes a whitespace-only entry count as empty.
            if (ntpServer.Length == 0)
            {
                // Returns without touching _sntpResults, so any earlier result stays on screen.
                ThemedMessageBox.Show("Please select a time server", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            // A new client is made for each query, so the stored result changes only when this
            // query ends.
            var sntpClient = new SntpClient();
            sntpClient.NtpServer = ntpServer;
            try
            {
                sntpClient.GetNetworkTime();
                // Stored only after GetNetworkTime returns, so a failed query never leaves a
                // partial result behind.
                _sntpResults = sntpClient;
                UpdateGui();
            }
            catch (Exception ex)
            {
                // Update the GUI to indicate that we don't know the time
                _sntpResults = null;
                UpdateGui();
                // The labels already read "unknown" and the set-clock button is disabled by the
                // time this dialog appears.
                ThemedMessageBox.Show("Unable to retrieve network time from: " + sntpClient.NtpServer + ": " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // No Interval is set, so the WinForms default of 100 ms applies.
            UpdateGui();
        }

        private void buttonSetClock_Click(object sender, EventArgs e)
        {
            // Set the system clock
            string offsetClockPath = PathUtil.CombinePaths(Paths.CurrentExecutableDir, "OffsetClock.exe");

            // Relies on _sntpResults being non-null. UpdateGui enables the button only in that
            // case.
            var clockError = _sntpResults.EstimatedClockErrorNow;
            // Negated so the argument is the correction to apply. A computer 2.5 s ahead passes
            // "-2.5".
            clockError = clockError.Negate();
            // The argument is the full double value of the seconds, with its sign.
            string offsetClockParameters = clockError.TotalSeconds.ToString();

            TraceUtil.ResetBenchmark("Calling OffsetClock...");
            // Returns without waiting for the helper. The stored error still reflects the earlier
            // query until a new one is made.
            Process.Start(offsetClockPath, offsetClockParameters);
        }

        /// <summary>
        /// The timer belongs to components and is freed with it. The bold font was created in the
        /// constructor and has no owner, so it is freed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            if (disposing)
                _boldLabelFont.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column table with captions on the left and live values on the right. The
        /// timer is created inside components and enabled here, so ticks begin as soon as the
        /// message loop runs. The list order of the combo box decides which server SelectedIndex 0
        /// picks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonGetNetworkTime = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label0 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.labelComputerTimeLocal = new Label();
            this.labelComputerTimeUtc = new Label();
            this.labelNetworkTimeLocal = new Label();
            this.labelNetworkTimeUtc = new Label();
            this.labelClockError = new Label();
            this.comboBoxNtpServer = new ComboBox();
            this.timerRefresh = new Timer(this.components);
            this.buttonSetClock = new Button();
            this.labelClockErrorSummary = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.buttonGetNetworkTime.Location = new System.Drawing.Point(12, 12);
            this.buttonGetNetworkTime.Name = "buttonGetNetworkTime";
            this.buttonGetNetworkTime.Size = new System.Drawing.Size(120, 23);
            this.buttonGetNetworkTime.TabIndex = 0;
            this.buttonGetNetworkTime.Text = "Get network time";
            this.buttonGetNetworkTime.UseVisualStyleBackColor = true;
            this.buttonGetNetworkTime.Click += new EventHandler(this.buttonGetNetworkTime_Click);

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label0, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelComputerTimeLocal, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelComputerTimeUtc, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelNetworkTimeLocal, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelNetworkTimeUtc, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelClockError, 1, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 41);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(309, 127);
            this.tableLayoutPanel1.TabIndex = 1;

            this.label0.Anchor = AnchorStyles.Left;
            this.label0.AutoSize = true;
            this.label0.Location = new System.Drawing.Point(3, 0);
            this.label0.Name = "label0";
            this.label0.Padding = new Padding(3);
            this.label0.Size = new System.Drawing.Size(114, 19);
            this.label0.TabIndex = 0;
            this.label0.Text = "Computer time (local):";

            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 19);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(3);
            this.label1.Size = new System.Drawing.Size(114, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Computer time (UTC):";

            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 38);
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(3);
            this.label2.Size = new System.Drawing.Size(156, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Estimated network time (local):";

            this.label3.Anchor = AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 57);
            this.label3.Name = "label3";
            this.label3.Padding = new Padding(3);
            this.label3.Size = new System.Drawing.Size(156, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "Estimated network time (UTC):";

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 76);
            this.label4.Name = "label4";
            this.label4.Padding = new Padding(3);
            this.label4.Size = new System.Drawing.Size(140, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "Estimated local clock error:";

            this.labelComputerTimeLocal.Anchor = AnchorStyles.Left;
            this.labelComputerTimeLocal.AutoSize = true;
            this.labelComputerTimeLocal.Location = new System.Drawing.Point(165, 0);
            this.labelComputerTimeLocal.Name = "labelComputerTimeLocal";
            this.labelComputerTimeLocal.Padding = new Padding(3);
            this.labelComputerTimeLocal.Size = new System.Drawing.Size(116, 19);
            this.labelComputerTimeLocal.TabIndex = 0;
            this.labelComputerTimeLocal.Text = "2016/04/01 16:00:00";

            this.labelComputerTimeUtc.Anchor = AnchorStyles.Left;
            this.labelComputerTimeUtc.AutoSize = true;
            this.labelComputerTimeUtc.Location = new System.Drawing.Point(165, 19);
            this.labelComputerTimeUtc.Name = "labelComputerTimeUtc";
            this.labelComputerTimeUtc.Padding = new Padding(3);
            this.labelComputerTimeUtc.Size = new System.Drawing.Size(116, 19);
            this.labelComputerTimeUtc.TabIndex = 0;
            this.labelComputerTimeUtc.Text = "2016/04/01 16:00:00";

            this.labelNetworkTimeLocal.Anchor = AnchorStyles.Left;
            this.labelNetworkTimeLocal.AutoSize = true;
            this.labelNetworkTimeLocal.Location = new System.Drawing.Point(165, 38);
            this.labelNetworkTimeLocal.Name = "labelNetworkTimeLocal";
            this.labelNetworkTimeLocal.Padding = new Padding(3);
            this.labelNetworkTimeLocal.Size = new System.Drawing.Size(116, 19);
            this.labelNetworkTimeLocal.TabIndex = 0;
            this.labelNetworkTimeLocal.Text = "2016/04/01 16:00:00";

            this.labelNetworkTimeUtc.Anchor = AnchorStyles.Left;
            this.labelNetworkTimeUtc.AutoSize = true;
            this.labelNetworkTimeUtc.Location = new System.Drawing.Point(165, 57);
            this.labelNetworkTimeUtc.Name = "labelNetworkTimeUtc";
            this.labelNetworkTimeUtc.Padding = new Padding(3);
            this.labelNetworkTimeUtc.Size = new System.Drawing.Size(116, 19);
            this.labelNetworkTimeUtc.TabIndex = 0;
            this.labelNetworkTimeUtc.Text = "2016/04/01 16:00:00";

            this.labelClockError.Dock = DockStyle.Fill;
            this.labelClockError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelClockError.Location = new System.Drawing.Point(165, 76);
            this.labelClockError.Name = "labelClockError";
            this.labelClockError.Padding = new Padding(3);
            this.labelClockError.Size = new System.Drawing.Size(141, 51);
            this.labelClockError.TabIndex = 0;
            this.labelClockError.Text = "390 days 14 hours 20 minute 30.91 seconds too fast";

            this.comboBoxNtpServer.FormattingEnabled = true;
            this.comboBoxNtpServer.Items.AddRange(new object[] { "time.google.com", "pool.ntp.org" });
            this.comboBoxNtpServer.Location = new System.Drawing.Point(138, 14);
            this.comboBoxNtpServer.Name = "comboBoxNtpServer";
            this.comboBoxNtpServer.Size = new System.Drawing.Size(152, 21);
            this.comboBoxNtpServer.TabIndex = 2;

            this.timerRefresh.Enabled = true;
            this.timerRefresh.Tick += new EventHandler(this.timerRefresh_Tick);

            this.buttonSetClock.Enabled = false;
            this.buttonSetClock.Location = new System.Drawing.Point(12, 219);
            this.buttonSetClock.Name = "buttonSetClock";
            this.buttonSetClock.Size = new System.Drawing.Size(153, 23);
            this.buttonSetClock.TabIndex = 3;
            this.buttonSetClock.Text = "Set clock from network time";
            this.buttonSetClock.UseVisualStyleBackColor = true;
            this.buttonSetClock.Click += new EventHandler(this.buttonSetClock_Click);

            this.labelClockErrorSummary.Location = new System.Drawing.Point(18, 171);
            this.labelClockErrorSummary.Name = "labelClockErrorSummary";
            this.labelClockErrorSummary.Size = new System.Drawing.Size(300, 45);
            this.labelClockErrorSummary.TabIndex = 0;
            this.labelClockErrorSummary.Text = "Current clock error is acceptable for accurate pointing";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 254);
            this.Controls.Add(this.buttonSetClock);
            this.Controls.Add(this.comboBoxNtpServer);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.buttonGetNetworkTime);
            this.Controls.Add(this.labelClockErrorSummary);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkTimeForm";
            this.Text = "Network Time";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}

/*
 * Loads the saved X-Plane endpoint and platform into the controls first, then checks the radio
 * button for the initial mode, and only after that attaches the handlers that enable the fields
 * for the chosen mode. The caller reads SelectedMode, XPlaneAddress, XPlanePort and IFlyPlatform
 * once the dialog returns OK. OK returns only after a mode is chosen and, for the X-Plane mode,
 * the address passes validation. Cancel or Exit returns Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalmeRo.Views
{
    /// <summary>
    /// Chooses the simulator RalmeRo runs with: the mode, the X-Plane address and port (Zibo) and
    /// the iFly platform. Shown at start-up, for a profile recovery and from Tools > Options.
    /// </summary>
    public class SimulatorModeFrm : Form
    {
        private readonly Label labMessage;
        private readonly RadioButton rbZibo;
        private readonly RadioButton rbPmdg;
        private readonly RadioButton rbIFly;
        private readonly TextBox tbXPlaneAddress;
        private readonly NumericUpDown nudXPlanePort;
        private readonly ComboBox cbIFlyPlatform;

        public SimulatorModeFrm(SimulatorMode? initialMode, bool startup, string? message)
        {
            // At startup the title changes and the cancel button reads Exit instead of Cancel.
            Text = startup ? "RalmeRo - Select the simulator" : "RalmeRo - Options";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 300);

            // A message passed in appears in dark red; with no message, the default prompt appears
            // in normal text.
            labMessage = new Label { Name = "labMessage", Location = new Point(12, 10), Size = new Size(396, 34), ForeColor = message == null ? SystemColors.ControlText : Color.DarkRed, Text = message ?? "Select the simulator RalmeRo connects the cockpit modules to." };
            rbZibo = new RadioButton { Name = "rbZibo", Text = "Zibo 738 · X-Plane 12", Location = new Point(12, 22), Size = new Size(360, 22) };
            rbPmdg = new RadioButton { Name = "rbPmdg", Text = "PMDG 737 · MSFS 2020 / 2024", Location = new Point(12, 46), Size = new Size(360, 22) };
            rbIFly = new RadioButton { Name = "rbIFly", Text = "iFly 737 MAX · MSFS 2020 / 2024", Location = new Point(12, 70), Size = new Size(360, 22) };
            GroupBox grMode = new GroupBox { Text = "Simulator", Location = new Point(12, 48), Size = new Size(396, 100) };
            grMode.Controls.AddRange(new Control[] { rbZibo, rbPmdg, rbIFly });

            tbXPlaneAddress = new TextBox { Name = "tbXPlaneAddress", Location = new Point(110, 20), Width = 130 };
            // Setting Value outside Minimum..Maximum throws, which is why LoadSettings
            // range-checks the port before assigning it.
            nudXPlanePort = new NumericUpDown { Name = "nudXPlanePort", Location = new Point(310, 20), Width = 74, Minimum = 1, Maximum = 65535, Value = 49000 };
            cbIFlyPlatform = new ComboBox { Name = "cbIFlyPlatform", Location = new Point(110, 50), Width = 130, DropDownStyle = ComboBoxStyle.DropDownList };
            // The list holds the enum names in declaration order, and the IFlyPlatform property
            // parses the selected name back into the enum.
            cbIFlyPlatform.Items.AddRange(Enum.GetNames(typeof(IFly.IFlyPlatform)));
            GroupBox grSettings = new GroupBox { Text = "Connection", Location = new Point(12, 154), Size = new Size(396, 88) };
            grSettings.Controls.AddRange(new Control[]
            {
                new Label { Text = "X-Plane address", Location = new Point(10, 24), AutoSize = true }, tbXPlaneAddress,
                new Label { Text = "Port", Location = new Point(270, 24), AutoSize = true }, nudXPlanePort,
                new Label { Text = "iFly platform", Location = new Point(10, 54), AutoSize = true }, cbIFlyPlatform
            });

            Button butOK = new Button { Name = "butOK", Text = "OK", Location = new Point(232, 256), Size = new Size(84, 28) };
            Button butCancel = new Button { Name = "butCancel", Text = startup ? "Exit" : "Cancel", Location = new Point(324, 256), Size = new Size(84, 28), DialogResult = DialogResult.Cancel };
            butOK.Click += butOK_Click;
            AcceptButton = butOK;
            CancelButton = butCancel;
            Controls.AddRange(new Control[] { labMessage, grMode, grSettings, butOK, butCancel });

            LoadSettings();
            // If initialMode is null or None, no button is checked, so SelectedMode stays None and
            // OK refuses to close.
            rbZibo.Checked = initialMode == SimulatorMode.Zibo;
            rbPmdg.Checked = initialMode == SimulatorMode.Pmdg;
            rbIFly.Checked = initialMode == SimulatorMode.IFly;
            foreach (RadioButton option in new[] { rbZibo, rbPmdg, rbIFly })
            {
                // The handlers are attached after the initial checks, so they do not run during
                // setup; the explicit call below applies the starting state once.
                option.CheckedChanged += (s, e) => UpdateFields();
            }
            UpdateFields();
        }

        /// <summary>
        /// All three buttons share one group box, so at most one of them is checked.
        /// </summary>
        public SimulatorMode SelectedMode =>
            rbZibo.Checked ? SimulatorMode.Zibo : rbPmdg.Checked ? SimulatorMode.Pmdg : rbIFly.Checked ? SimulatorMode.IFly : SimulatorMode.None;

        public string XPlaneAddress => tbXPlaneAddress.Text.Trim();

        public int XPlanePort => (int)nudXPlanePort.Value;

        /// <summary>
        /// This needs a selected item. LoadSettings always sets an index of 0 or more, so an item
        /// is selected whenever the list is not empty.
        /// </summary>
        public IFly.IFlyPlatform IFlyPlatform => (IFly.IFlyPlatform)Enum.Parse(typeof(IFly.IFlyPlatform), (string)cbIFlyPlatform.SelectedItem);

        /// <summary>
        /// The X-Plane endpoint comes from the file the Zibo profile is built from; the platform from
        /// the shared settings. An unreadable file leaves the defaults.
        /// </summary>
        private void LoadSettings()
        {
            // The defaults are set before the try block, so an exception leaves them, or any
            // values already read, in place.
            tbXPlaneAddress.Text = "127.0.0.1";
            cbIFlyPlatform.SelectedIndex = 0;
            try
            {
                string source = SimulatorProfiles.EndpointSource(Program.SettingsFilePath);
                tbXPlaneAddress.Text = SimulatorSettings.ReadOptional(source, "XP_SERVER_IP", "127.0.0.1");
                // A port that is not a number or is outside 1..65535 leaves the constructor's
                // 49000.
                if (int.TryParse(SimulatorSettings.ReadOptional(source, "XP_PORT", "49000"), out int port) && port >= 1 && port <= 65535)
                {
                    nudXPlanePort.Value = port;
                }
                // The stored value is upper-cased before it is matched against the names: "fs2024"
                // finds "FS2024", while an unknown value gives -1, which Math.Max turns into the
                // first item.
                int platform = cbIFlyPlatform.Items.IndexOf(SimulatorSettings.ReadOptional(Program.SettingsFilePath, "IFLY_PLATFORM", "AUTO").ToUpperInvariant());
                cbIFlyPlatform.SelectedIndex = Math.Max(0, platform);
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the dialog still opens.
                RalmeRoDiagnostics.WriteException("Reading simulator options", ex);
            }
        }

        private void UpdateFields()
        {
            // The address and port apply only to the X-Plane mode, and the platform only to its
            // own mode, so each is editable only when that mode is chosen.
            tbXPlaneAddress.Enabled = nudXPlanePort.Enabled = rbZibo.Checked;
            cbIFlyPlatform.Enabled = rbIFly.Checked;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // The colour is set first so that either error message below appears in red.
            labMessage.ForeColor = Color.DarkRed;
            if (SelectedMode == SimulatorMode.None)
            {
                labMessage.Text = "Please select a simulator.";
            }
            else if (SelectedMode == SimulatorMode.Zibo && !SimulatorSettings.IsValidXPlaneAddress(XPlaneAddress))
            {
                // The address is validated only when the X-Plane mode is chosen, because no other
                // mode uses it.
                labMessage.Text = "The X-Plane address must be an IPv4 address, e.g. 127.0.0.1.";
            }
            else
            {
                // Setting DialogResult closes a modal dialog and returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
        }
    }
}

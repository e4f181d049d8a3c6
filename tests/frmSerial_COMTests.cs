/*
 * NUnit tests drive the serial settings window and read its private fields and handler through
 * reflection. Each test runs in a fresh temporary working directory, so the relative
 * ComSettings.txt a test writes and the window reads cannot leak between tests. A typical test
 * writes the eight setting lines, shows the window, changes controls or clicks buttons, then
 * checks the list selections, radio buttons, summary text box and the private SerialPort. Error
 * boxes are found and closed by caption from a timer, so a box cannot stall the run. Tests against
 * the winder take the port and log path from environment variables.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace Coil_Winder_ALVAVO.Tests
{
    [TestFixture]
    public class frmSerial_COMTests
    {
        private string oldDir;
        /// <summary>
        /// Created empty per test and deleted with its contents in TearDown.
        /// </summary>
        private string workDir;
        private frmSerial_COM form;

        [SetUp]
        public void SetUp()
        {
            // The window uses ComSettings.txt by relative path, so changing the current directory
            // points it at this test's file.
            oldDir = Environment.CurrentDirectory;
            workDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(workDir);
            Environment.CurrentDirectory = workDir;
        }

        [TearDown]
        public void TearDown()
        {
            if (form != null)
            {
                form.Dispose();
            }
            // The directory is restored first, since a current directory inside workDir could
            // block its deletion.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(workDir, true);
        }

        // The settings file the tests load: a port that does not exist, 19200, EVEN, 7, 2,
        // Xon/Xoff, DTR on and RTS off.
        private string[] WriteSettings()
        {
            // The port name is a path inside workDir where no device exists, so it is accepted as
            // a setting but cannot be opened.
            string[] lines = { Path.Combine(workDir, "ttyNone"), "19200", "EVEN", "7", "2", "Xon/Xoff", "true", "false" };
            File.WriteAllLines("ComSettings.txt", lines);
            return lines;
        }

        // Runs act while a timer closes every box with this caption; tells whether one appeared.
        private static bool BoxShown(string caption, Action act)
        {
            bool shown = false;
            // This Windows Forms timer ticks on the UI thread while messages are pumped, so it can
            // close a box that act has left waiting.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The collection is copied first because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (box.Text == caption)
                        {
                            shown = true;
                            box.Close();
                        }
                    }
                };
                timer.Start();
                act();
            }
            return shown;
        }

        // Shows a new window as the program does; tells whether loading showed the "Error!" box.
        private bool ShowForm()
        {
            if (form != null)
            {
                form.Dispose();
            }
            form = new frmSerial_COM();
            // Show runs the window's loading, so an Error! box raised while reading the file is
            // caught here.
            return BoxShown("Error!", form.Show);
        }

        private T Get<T>(string name)
        {
            // A misspelled name gives a null FieldInfo, and GetValue then throws instead of
            // returning a default.
            return (T)typeof(frmSerial_COM).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private SerialPort Port
        {
            get { return Get<SerialPort>("SerialPort_CS"); }
        }

        private object[] Selections()
        {
            // The order follows the second to sixth lines of the settings file, so results compare
            // directly with those values.
            return new[] { "lstBoxBaudRate", "lstBoxParity", "lstBoxDataBits", "lstBoxStopBits", "lstBoxFlowCon" }
                .Select(name => Get<ListBox>(name).SelectedItem).ToArray();
        }

        [Test]
        public void LoadsPortsAndSettingsFile()
        {
            string[] lines = WriteSettings();

            Assert.IsFalse(ShowForm());

            // The port list shows the system's port names, not the port from the file.
            CollectionAssert.AreEqual(SerialPort.GetPortNames(), Get<ListBox>("lstBoxComPorts").Items);
            // The summary joins all eight file values with single spaces.
            Assert.AreEqual(string.Join(" ", lines), Get<TextBox>("txtBoxSettings").Text);
            Assert.AreEqual(new object[] { "19200", "EVEN", "7", "2", "Xon/Xoff" }, Selections());
            // DTR "true" checks the first DTR button, and RTS "false" checks the second RTS
            // button.
            Assert.IsTrue(Get<RadioButton>("radBtnDTR_1").Checked);
            Assert.IsTrue(Get<RadioButton>("radBtnRTS2").Checked);
            Assert.AreEqual(lines[0], Port.PortName);
            Assert.AreEqual(19200, Port.BaudRate);
            Assert.AreEqual(Parity.Even, Port.Parity);
            Assert.AreEqual(7, Port.DataBits);
            Assert.AreEqual(StopBits.Two, Port.StopBits);
            Assert.AreEqual(Handshake.XOnXOff, Port.Handshake);
            Assert.IsTrue(Port.DtrEnable);
            Assert.IsFalse(Port.RtsEnable);

            // With hardware flow control a saved RTS "true" is kept, and the line left to the handshake.
            File.WriteAllLines("ComSettings.txt", new[] { lines[0], "9600", "NONE", "8", "1", "Hardware", "false", "true" });
            Assert.IsFalse(ShowForm());
            Assert.AreEqual(Handshake.RequestToSend, Port.Handshake);
            Assert.IsTrue(Get<RadioButton>("radBtnRTS1").Checked);
            Assert.IsFalse(Port.RtsEnable);
        }

        private void AssertDefaults()
        {
            Assert.AreEqual("COM1", Port.PortName);
            Assert.AreEqual(9600, Port.BaudRate);
            Assert.AreEqual(Parity.None, Port.Parity);
            Assert.AreEqual(StopBits.One, Port.StopBits);
            Assert.IsFalse(Port.DtrEnable);
            Assert.IsFalse(Port.RtsEnable);
            Assert.IsTrue(Get<RadioButton>("radBtnDTR_2").Checked);
            Assert.IsTrue(Get<RadioButton>("radBtnRTS2").Checked);
            Assert.AreEqual(Handshake.None, Port.Handshake);
            Assert.AreEqual("NONE", Get<ListBox>("lstBoxFlowCon").SelectedItem);
            Assert.AreEqual("COM1 9600 NONE 8 1 NONE false false", Get<TextBox>("txtBoxSettings").Text);
        }

        [Test]
        public void MissingOrBadFileLoadsDefaults()
        {
            // With no file present, loading shows Error! and falls back to defaults.
            Assert.IsTrue(ShowForm());
            AssertDefaults();

            // A single bad value, "fast" for the baud rate, discards all eight lines; the other
            // valid values such as EVEN and 7 are not kept either.
            File.WriteAllLines("ComSettings.txt", new[] { "COM3", "fast", "EVEN", "7", "2", "Xon/Xoff", "true", "true" });
            Assert.IsTrue(ShowForm());
            AssertDefaults();
        }

        [Test]
        public void ChoicesChangeThePort()
        {
            WriteSettings();
            ShowForm();

            // A selection changes the port at once, without saving.
            Get<ListBox>("lstBoxBaudRate").SelectedItem = "115200";
            Assert.AreEqual(115200, Port.BaudRate);

            Get<ListBox>("lstBoxFlowCon").SelectedItem = "Hardware";
            // Under hardware handshake, choosing RTS on is stored as "true" in strRTS while the
            // port's RtsEnable stays false.
            Get<RadioButton>("radBtnRTS1").Checked = true;
            Assert.AreEqual(Handshake.RequestToSend, Port.Handshake);
            Assert.IsFalse(Port.RtsEnable);
            Assert.AreEqual("true", Get<string>("strRTS"));

            // The text field takes 4, but the port keeps its earlier 7 data bits.
            Get<ListBox>("lstBoxDataBits").SelectedItem = "4";
            Assert.AreEqual("4", Get<string>("strDataBits"));
            Assert.AreEqual(7, Port.DataBits);
        }

        [Test]
        public void SaveWritesChoicesInLoadOrder()
        {
            string port = WriteSettings()[0];
            ShowForm();

            Get<ListBox>("lstBoxBaudRate").SelectedItem = "57600";
            Get<ListBox>("lstBoxParity").SelectedItem = "ODD";
            Get<ListBox>("lstBoxDataBits").SelectedItem = "8";
            Get<ListBox>("lstBoxStopBits").SelectedItem = "1";
            Get<ListBox>("lstBoxFlowCon").SelectedItem = "NONE";
            Get<RadioButton>("radBtnDTR_2").Checked = true;
            Get<RadioButton>("radBtnRTS1").Checked = true;
            // Saving must not show Error! even though the saved port does not exist, so saving
            // does not depend on opening it.
            Assert.IsFalse(BoxShown("Error!", Get<Button>("btnSave").PerformClick));

            // The file is written in the same order loading reads it: port, baud, parity, data
            // bits, stop bits, flow control, DTR, RTS.
            string[] expected = { port, "57600", "ODD", "8", "1", "NONE", "false", "true" };
            CollectionAssert.AreEqual(expected, File.ReadAllLines("ComSettings.txt"));
            Assert.AreEqual(string.Join(" ", expected), Get<TextBox>("txtBoxSettings").Text);
        }

        [Test]
        public void TestWithMissingPortShowsError()
        {
            WriteSettings();
            ShowForm();

            // Test tries the port from the file, which cannot be opened, and is expected to report
            // Error!.
            Assert.IsTrue(BoxShown("Error!", Get<Button>("btnComTest").PerformClick));
        }

        // tests/run starts the stand-in winder (stubs/winder) at WINDER_PORT, logging to WINDER_LOG.
        // A pseudo-terminal keeps only 8 data bits and no parity.
        private void ClickTestAgainstWinder()
        {
            File.WriteAllLines("ComSettings.txt", new[] { Environment.GetEnvironmentVariable("WINDER_PORT"), "9600", "NONE", "8", "1", "NONE", "false", "false" });
            ShowForm();

            Assert.IsFalse(BoxShown("Error!", Get<Button>("btnComTest").PerformClick));
            // The port stays open after Test so the winder's reply can be read from it.
            Assert.IsTrue(Port.IsOpen);
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Polls up to 50 times at 100 ms, about five seconds, then checks once more so a
            // condition met on the last wait still counts.
            for (int i = 0; i < 50 && !condition(); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            return condition();
        }

        [Test]
        public void TestSendsToWinder()
        {
            string log = Environment.GetEnvironmentVariable("WINDER_LOG");
            // Only text written after this point is compared; if the log held 12 characters,
            // characters from index 12 on must be exactly "<t>".
            long before = new FileInfo(log).Length;

            ClickTestAgainstWinder();

            Assert.IsTrue(WaitFor(() => File.ReadAllText(log).Substring((int)before) == "<t>"));
        }

        [Test]
        public void ReplyIsShownAndPortClosed()
        {
            ClickTestAgainstWinder();
            // The handler runs only once the three-byte reply is buffered, so it never reads a
            // partial reply.
            Assert.IsTrue(WaitFor(() => Port.BytesToRead == 3));

            // Mono never raises DataReceived, so the test calls the handler as the runtime would.
            MethodInfo handler = typeof(frmSerial_COM).GetMethod("SerialPort_CS_DataReceivedHandler", BindingFlags.NonPublic | BindingFlags.Instance);
            // The sender is the port itself and the event arguments are null; the reply is
            // expected in a box with this caption.
            Assert.IsTrue(BoxShown("COM PORT CONNECTION TO COILWINDER", () => handler.Invoke(form, new object[] { Port, null })));
            // Reading the reply also closes the port.
            Assert.IsFalse(Port.IsOpen);
        }

        [Test]
        public void ContinueClosesTheWindow()
        {
            WriteSettings();
            ShowForm();

            // Closing a window opened with Show disposes it, which the assertion relies on.
            Get<Button>("btnContinue").PerformClick();

            Assert.IsTrue(form.IsDisposed);
        }
    }
}

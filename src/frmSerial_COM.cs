/*
 * Lets the user pick serial port settings, applies each choice straight to SerialPort_CS, stores
 * the eight values in ComSettings.txt and sends a test string to the port. On load, the list of
 * system port names is filled first, then Load_Settings reads the file (or falls back to defaults)
 * and sets the string fields, list selections, radio buttons and port properties. Each selection
 * handler updates both its string field and the matching port property, so the fields always hold
 * what Save will write. Save closes the port, writes the fields in the order Load_Settings reads
 * them, then reloads. Any reply from the port after a test is shown in a message box, and the port
 * is then closed.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace Coil_Winder_ALVAVO
{
    public partial class frmSerial_COM : Form
    {
        /// <summary>
        /// Text forms of the settings, one per line of ComSettings.txt in this order. btnSave_Click
        /// writes them and Load_Settings reads them back.
        /// </summary>
        private string portName;
        /// <summary>
        /// Last baud rate parsed from the list. Zero is replaced by 9600 on the port but is kept
        /// here as zero.
        /// </summary>
        private int setBaudRate;
        private string strBaudRate;
        private string strParity;
        private string strDataBits;
        private string strStopBits;
        private string strFlowCon;
        private string strDTR;
        private string strRTS;

        public frmSerial_COM()
        {
            InitializeComponent();
        }

        private void Serial_COM_Load(object sender, EventArgs e)
        {
            // Port names must be in the list before Load_Settings runs, or selecting the saved
            // port name finds no matching item.
            GetPortNames();
            Load_Settings();
        }

        /// <summary>
        /// Called from the Load handler. It appends the names the system reports and does not clear
        /// the list first.
        /// </summary>
        public void GetPortNames()
        {
            var ports = SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                lstBoxComPorts.Items.Add(port);
            }
        }

        // Load the com port settings from a text file
        private void Load_Settings()
        {
            try
            {
                // A missing file, or one with fewer than eight lines, throws here or at the
                // indexing below. Either way control moves to the catch block, which loads
                // defaults.
                String[] mSettings = System.IO.File.ReadAllLines(@"ComSettings.txt");

                portName = mSettings[0];
                strBaudRate = mSettings[1];
                strParity = mSettings[2];
                strDataBits = mSettings[3];
                strStopBits = mSettings[4];
                strFlowCon = mSettings[5];
                strDTR = mSettings[6];
                strRTS = mSettings[7];

                // Builds a space-separated summary, for example "COM1 9600 NONE 8 1 NONE false
                // false".
                txtBoxSettings.Text = portName + " " + strBaudRate + " " + strParity + " " + strDataBits +
                    " " + strStopBits + " " + strFlowCon + " " + strDTR + " " + strRTS;

                // Setting SelectedItem to a value in the list can raise that list's
                // SelectedIndexChanged handler, which also writes the port. A value not in the
                // list leaves the selection as it was.
                lstBoxComPorts.SelectedItem = portName;
                lstBoxBaudRate.SelectedItem = strBaudRate;
                lstBoxParity.SelectedItem = strParity;
                lstBoxDataBits.SelectedItem = strDataBits;
                lstBoxStopBits.SelectedItem = strStopBits;
                lstBoxFlowCon.SelectedItem = strFlowCon;

                // Only the exact lowercase text "true" selects the first button. Any other text
                // selects the second.
                if (strDTR == "true")
                {
                    radBtnDTR_1.Checked = true;
                }
                else
                {
                    radBtnDTR_2.Checked = true;
                }

                if (strRTS == "true")
                {
                    radBtnRTS1.Checked = true;
                }
                else
                {
                    radBtnRTS2.Checked = true;
                }

                SerialPort_CS.PortName = portName;
                // int.Parse throws on text that is not a number, which sends control to the catch
                // block.
                SerialPort_CS.BaudRate = int.Parse(strBaudRate);

                // Parity text must match exactly, in upper case. Unknown text leaves the port's
                // current parity unchanged.
                if (strParity == "NONE")
                {
                    SerialPort_CS.Parity = System.IO.Ports.Parity.None;
                }

                if (strParity == "EVEN")
                {
                    SerialPort_CS.Parity = System.IO.Ports.Parity.Even;
                }

                if (strParity == "ODD")
                {
                    SerialPort_CS.Parity = System.IO.Ports.Parity.Odd;
                }

                if (strParity == "MARK")
                {
                    SerialPort_CS.Parity = System.IO.Ports.Parity.Mark;
                }

                if (strParity == "SPACE")
                {
                    SerialPort_CS.Parity = System.IO.Ports.Parity.Space;
                }

                SerialPort_CS.DataBits = int.Parse(strDataBits);

                // An empty line and "0" map to the same StopBits value. Text other than "", "0",
                // "1" or "2" leaves the port unchanged.
                if (strStopBits == "")
                {
                    SerialPort_CS.StopBits = System.IO.Ports.StopBits.None;
                }

                if (strStopBits == "0")
                {
                    SerialPort_CS.StopBits = System.IO.Ports.StopBits.None;
                }

                if (strStopBits == "1")
                {
                    SerialPort_CS.StopBits = System.IO.Ports.StopBits.One;
                }

                if (strStopBits == "2")
                {
                    SerialPort_CS.StopBits = System.IO.Ports.StopBits.Two;
                }

                // An empty flow-control line is turned into "NONE", so the field holds a value the
                // list contains. "Hardware" maps to the RTS/CTS handshake.
                if (strFlowCon == "")
                {
                    strFlowCon = "NONE";
                }

                if (strFlowCon == "NONE")
                {
                    SerialPort_CS.Handshake = System.IO.Ports.Handshake.None;
                }

                if (strFlowCon == "Hardware")
                {
                    SerialPort_CS.Handshake = System.IO.Ports.Handshake.RequestToSend;
                }

                if (strFlowCon == "Xon/Xoff")
                {
                    SerialPort_CS.Handshake = System.IO.Ports.Handshake.XOnXOff;
                }

                // bool.Parse accepts "true" and "false" in any letter case. Any other text throws
                // into the catch block. As in radBtnRTS1_CheckedChanged, RTS is left to the
                // handshake when it is RequestToSend.
                SerialPort_CS.DtrEnable = bool.Parse(strDTR);
                bool rtsEnable = bool.Parse(strRTS);
                if (SerialPort_CS.Handshake != System.IO.Ports.Handshake.RequestToSend)
                {
                    SerialPort_CS.RtsEnable = rtsEnable;
                }

                // Echoes the raw file lines to the console so the loaded values can be checked.
                Console.WriteLine("Contents of ComSettings.txt = ");

                foreach (string str in mSettings)
                {
                    Console.WriteLine("\t" + str);
                }
            }
            catch (Exception)
            {
                // Reached on any exception in the block above. The defaults are COM1, 9600 baud,
                // no parity, 8 data bits, 1 stop bit, no flow control, and DTR and RTS off. Save
                // is enabled so the user can write a file from them.
                MessageBox.Show(this, "No COMM SETTINGS FILE loading defaults, please adjust and save ", "Error!");

                portName = "COM1";
                strBaudRate = "9600";
                strParity = "NONE";
                strDataBits = "8";
                strStopBits = "1";
                strFlowCon = "NONE";
                strDTR = "false";
                strRTS = "false";

                txtBoxSettings.Text = portName + " " + strBaudRate + " " + strParity + " " + strDataBits +
                    " " + strStopBits + " " + strFlowCon + " " + strDTR + " " + strRTS;

                lstBoxComPorts.SelectedItem = portName;
                lstBoxBaudRate.SelectedItem = strBaudRate;
                lstBoxParity.SelectedItem = strParity;
                lstBoxDataBits.SelectedItem = strDataBits;
                lstBoxStopBits.SelectedItem = strStopBits;
                lstBoxFlowCon.SelectedItem = strFlowCon;

                SerialPort_CS.PortName = "COM1";
                SerialPort_CS.BaudRate = 9600;
                SerialPort_CS.Parity = System.IO.Ports.Parity.None;
                SerialPort_CS.StopBits = System.IO.Ports.StopBits.One;
                strFlowCon = "NONE";
                radBtnDTR_2.Checked = true;
                radBtnRTS2.Checked = true;
                btnSave.Enabled = true;
                this.Refresh();

            }
        }

        private void lstBoxComPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen name goes to both the field and the port, so Test and Save use the same
            // port.
            portName = lstBoxComPorts.SelectedItem.ToString();
            SerialPort_CS.PortName = portName;
        }

        private void lstBoxBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            strBaudRate = lstBoxBaudRate.GetItemText(lstBoxBaudRate.SelectedItem);        
            // GetItemText gives the saved text, and int.Parse gives the numeric rate. A rate of 0
            // is sent to the port as 9600, and a negative rate is not applied.
            setBaudRate = int.Parse(lstBoxBaudRate.SelectedItem.ToString());

            if (setBaudRate == 0)
            {
                SerialPort_CS.BaudRate = 9600;
            }
            else if (setBaudRate > 0)
            {
                SerialPort_CS.BaudRate = setBaudRate;
            }
        }

        private void lstBoxParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            strParity = lstBoxParity.GetItemText(lstBoxParity.SelectedItem);

            // An empty item is treated the same as "NONE".
            if (strParity == "")
            {
                SerialPort_CS.Parity = System.IO.Ports.Parity.None;
            }

            if (strParity == "NONE")
            {
                SerialPort_CS.Parity = System.IO.Ports.Parity.None;
            }

            if (strParity == "EVEN")
            {
                SerialPort_CS.Parity = System.IO.Ports.Parity.Even;
            }

            if (strParity == "ODD")
            {
                SerialPort_CS.Parity = System.IO.Ports.Parity.Odd;
            }

            if (strParity == "MARK")
            {
                SerialPort_CS.Parity = System.IO.Ports.Parity.Mark;
            }

            if (strParity == "SPACE")
            {
                SerialPort_CS.Parity = System.IO.Ports.Parity.Space;
            }
        }

        private void lstBoxDataBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            strDataBits = lstBoxDataBits.SelectedItem.ToString();
            // A value of 0 becomes 8. Values outside 5 to 8 are not applied to the port, but
            // strDataBits still keeps the selected text, so "9" would be saved while the port
            // keeps its previous data bits.
            int val = int.Parse(lstBoxDataBits.SelectedItem.ToString());                

            if (val == 0)
            {
                val = 8;
            }

            if (val >= 5 && val <= 8)
            {
                SerialPort_CS.DataBits = val;
            }
        }

        private void lstBoxStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same text-to-StopBits mapping as Load_Settings.
            strStopBits = lstBoxStopBits.SelectedItem.ToString();

            if (strStopBits == "")
            {
                SerialPort_CS.StopBits = System.IO.Ports.StopBits.None;
            }

            if (strStopBits == "0")
            {
                SerialPort_CS.StopBits = System.IO.Ports.StopBits.None;
            }

            if (strStopBits == "1")
            {
                SerialPort_CS.StopBits = System.IO.Ports.StopBits.One;
            }

            if (strStopBits == "2")
            {
                SerialPort_CS.StopBits = System.IO.Ports.StopBits.Two;
            }
        }

        private void lstBoxFlowCon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same mapping as Load_Settings, including turning empty text into "NONE".
            strFlowCon = lstBoxFlowCon.GetItemText(lstBoxFlowCon.SelectedItem);

            if (strFlowCon == "")
            {
                strFlowCon = "NONE";
            }         

            if (strFlowCon == "NONE")
            {
                SerialPort_CS.Handshake = System.IO.Ports.Handshake.None;
            }

            if (strFlowCon == "Hardware")
            {
                SerialPort_CS.Handshake = System.IO.Ports.Handshake.RequestToSend;
            }

            if (strFlowCon == "Xon/Xoff")
            {
                SerialPort_CS.Handshake = System.IO.Ports.Handshake.XOnXOff;
            }
        }

        private void radBtnDTR_1_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when this button becomes checked. When the other button is checked
            // instead, radBtnDTR_2_CheckedChanged handles it.
            if (radBtnDTR_1.Checked)
            {
                SerialPort_CS.DtrEnable = true;
                strDTR = "true";
            }
        }

        private void radBtnDTR_2_CheckedChanged(object sender, EventArgs e)
        {
            // Tests radBtnDTR_1 rather than this button. In a two-button group the results are the
            // same, and this guard skips the event raised while DTR_1 is being checked.
            if(!radBtnDTR_1.Checked)
            {
                SerialPort_CS.DtrEnable = false;
                strDTR = "false";
            }
        }

        private void radBtnRTS1_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnRTS1.Checked)
            {
                // While the handshake is RequestToSend, the port drives RTS itself and RtsEnable
                // is not written. The string is still updated so the choice is saved.
                if (SerialPort_CS.Handshake != System.IO.Ports.Handshake.RequestToSend)
                {
                    SerialPort_CS.RtsEnable = true;
                }
                strRTS = "true"; 
            }            
        }

        private void radBtnRTS2_CheckedChanged(object sender, EventArgs e)
        {
            if (!radBtnRTS1.Checked)
            {
                // Same rule as radBtnRTS1: RTS is left alone under RequestToSend, but the saved
                // value still changes.
                if (SerialPort_CS.Handshake != System.IO.Ports.Handshake.RequestToSend)
                {
                    SerialPort_CS.RtsEnable = false;
                }
                strRTS = "false";
            }   
        }

        private void btnComTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the port only if it is closed, because SerialPort_CS_DataReceivedHandler
                // closes it after each reply.
                if (!(SerialPort_CS.IsOpen))
                {
                    SerialPort_CS.Open();
                }

                // Sends a three-character test string. Any answer arrives through
                // SerialPort_CS_DataReceivedHandler, and open or write errors (for example a busy
                // port or the 100 ms write timeout) are shown in the message box below.
                SerialPort_CS.Write("<t>");
             }
            catch (Exception err)
            {
                MessageBox.Show(this, "Error opening/writing to serial port :: " + err.Message, "Error!");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The port is closed first because Load_Settings assigns PortName again, and
            // SerialPort refuses a new PortName while the port is open.
            SerialPort_CS.Close();

            string[] dataToSave =
            {
                portName,           //0   mSettings[0] 
                strBaudRate,        //1   mSettings[1] 
                strParity,          //2   mSettings[2]        
                strDataBits,        //3   mSettings[3] 
                strStopBits,        //4   mSettings[4]
                strFlowCon,         //5   mSettings[5] 
                strDTR,             //6   mSettings[6] 
                strRTS              //7   mSettings[7] 
            };

            // The array order must match the indexes 0 to 7 that Load_Settings reads. Reloading
            // then refreshes the summary box and the controls from the saved file.
            System.IO.File.WriteAllLines(@"ComSettings.txt", dataToSave);               
            
            Load_Settings();
        }

        private void SerialPort_CS_DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // SerialPort raises DataReceived on a separate thread. A new TopMost form is used
                // as the owner so the message box appears in front.
                var topMostForm = new Form
                {
                    TopMost = true
                };

                string strCOM_receiveMsg;

                // ReadExisting returns whatever is buffered at this moment. A longer reply may
                // arrive in more than one event and be shown in several boxes.
                strCOM_receiveMsg = SerialPort_CS.ReadExisting();

                MessageBox.Show(topMostForm, strCOM_receiveMsg, "COM PORT CONNECTION TO COILWINDER", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                topMostForm.Dispose();
            }
            catch (TimeoutException err)
            {
                MessageBox.Show(this, "Error writing to serial port :: " + err.Message, "Error!");
            }

            // Closes the port after each reception, so the next test reopens it.
            SerialPort_CS.Close();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // Closes the form without writing the file. Only btnSave_Click saves the settings.
            this.Close();
        }
    }
}

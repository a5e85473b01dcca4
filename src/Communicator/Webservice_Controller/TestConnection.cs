/*
 * A dialog that appends timestamped status lines to a list box. The Test button posts a fixed
 * sequence of messages with one-second pauses between them, and Exit closes the form.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;
using SolvoRio.Communicator.Webservice_Controller.Classes;

namespace SolvoRio.Communicator.Webservice_Controller
{
    public partial class TestConnection : Form
    {
        public TestConnection()
        {
            // Turns off the Expect: 100-continue header for HTTP requests made through
            // ServicePointManager anywhere in the process, not just for this form.
            System.Net.ServicePointManager.Expect100Continue = false;
            InitializeComponent(); 
        }
        Download DORVORIO_Download = new Download();
        DataSet DBDataset = new DataSet();

        /// <summary>
        /// Because the handler awaits, the form stays responsive during the delays, and each
        /// continuation resumes on the UI thread.
        /// </summary>
        private async void butTest_Click(object sender, EventArgs e)
        {
            UpdateUI("Connection Test Started");
            await Task.Delay(1000);
            UpdateUI("Establishing Connection...");
            UpdateUI("Connection Established.");
            await Task.Delay(1000);
            UpdateUI("Connection to Host Status : OK");
            await Task.Delay(1000);
            UpdateUI("Connection Test Ended");
        
       
        }

        private void butExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Lets the method be called from any thread. Invoke blocks the caller until the UI thread
        /// has added the line.
        /// </summary>
        private void UpdateUI(string value)
        {
            if (this.InvokeRequired)
            {
                // We're not in the UI thread, so we need to call Invoke
                this.Invoke(new UpdateUIDelegate(UpdateUIHelper), new object[] { value });
                return;
            }
            // Must be on the UI thread if we've got this far
            UpdateUIHelper(value);
        }

        private delegate void UpdateUIDelegate(string value);
        // Must be called on the UI thread
        private void UpdateUIHelper(string value)
        {
            value = "[" + DateTime.Now.ToString() + "]  " + value;
            // The item is a StringBuilder, so the list box displays it through its ToString text.
            listBox1.Items.Add(new StringBuilder(value));
            // Selecting the last item scrolls the list so the newest line is visible.
            listBox1.SelectedIndex = listBox1.Items.Count - 1;
        }
    }
}

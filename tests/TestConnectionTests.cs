/*
 * Runs the TestConnection form on its own STA thread. When the form is shown, it clicks the test
 * button, pumps messages until five lines appear in the list, copies them and clicks exit. The
 * main thread waits for that thread, then checks the copied lines and that the form was disposed.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SolvoRio.Communicator.Webservice_Controller;
using Xunit;

// The TestConnection dialog in a real window (tests/run.sh runs the tests inside Xvfb).
public class TestConnectionTests
{
    [Fact]
    public void TestNow_ListsTheConnectionLines_AndExitClosesTheDialog()
    {
        string[] lines = null;
        Exception failure = null;
        TestConnection form = null;
        Thread ui = new Thread(() =>
        {
            try
            {
                form = new TestConnection();
                form.Shown += (sender, e) =>
                {
                    ListBox list = (ListBox)form.Controls.Find("listBox1", true).Single();
                    ((Button)form.Controls.Find("butTest", true).Single()).PerformClick();
                    // Pumping messages keeps the dialog handling events while waiting; if five
                    // lines never arrive, this loop spins until the 60-second join below fails.
                    while (list.Items.Count < 5)
                        Application.DoEvents();
                    lines = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    ((Button)form.Controls.Find("butExit", true).Single()).PerformClick();
                };
                Application.Run(form);
            }
            catch (Exception e)
            {
                failure = e;
            }
        });
        // Windows Forms requires a single-threaded apartment for its UI thread.
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();

        Assert.True(ui.Join(60000));
        Assert.Null(failure);
        Assert.True(form.IsDisposed);
        Assert.Equal(5, lines.Length);
        Assert.EndsWith("]  Connection Test Started", lines[0]);
        Assert.EndsWith("]  Connection to Host Status : OK", lines[3]);
        Assert.EndsWith("]  Connection Test Ended", lines[4]);
    }
}

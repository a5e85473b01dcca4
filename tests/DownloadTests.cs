/*
 * Runs Download's table fetch against the running service along both paths. On the XML path the
 * service writes a file that the client downloads over HTTP and loads; on the Dataset path the
 * rows arrive through a service call. The tests also cover failure cases: an HTTP 404, a rename
 * blocked by a folder, an unknown table and an aborted call. xUnit builds a new instance for each
 * test, so each test gets a fresh Download with no leftover event handlers. Calls that could hang
 * run on their own thread and are joined with a 30-second limit.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolvoRio.Communicator.Webservice_Controller.Classes;
using SolvoRio.Online_Service.Application_Setting.Web_Service;
using Xunit;

// Download's jobs against the stand-in service that tests/run.sh starts.
public class DownloadTests
{
    readonly Download download = new Download();
    /// <summary>
    /// Fields rather than locals, so XmlDownloadEnds and the tests read the same ds and errmsg
    /// after a call.
    /// </summary>
    DataSet ds = new DataSet();
    string errmsg = "";

    [Fact]
    public void GetTableCodeWithoutSave_XML_ReadsTheFilteredRowsFromTheDownloadedFile()
    {
        // Two invoices exist, so the single row found at the end proves the filter was applied to
        // the file's rows.
        string key = ServiceTests.NewInvoice(download.websvr);
        ServiceTests.NewInvoice(download.websvr);
        List<string> started = new List<string>(), done = new List<string>();
        List<int> progress = new List<int>();
        download.OnHttpFileStartDownloadEvent += started.Add;
        download.OnHttpReceiveFileEvent += progress.Add;
        download.OnHttpFileDownloadedEvent += done.Add;

        // Download saves under the program's folder and reads the file back from there, whatever the working folder.
        string workingFolder = Directory.GetCurrentDirectory();
        // An empty temporary folder becomes the working folder; Directory.Delete without recursion
        // throws if anything was written there.
        string otherFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        Directory.SetCurrentDirectory(otherFolder);
        try
        {
            Assert.True(download.GetTableCodeWithoutSave(ref ds, "INV", "XML", "INV_NO = '" + key + "'", ref errmsg), errmsg);
        }
        finally
        {
            Directory.SetCurrentDirectory(workingFolder);
            Directory.Delete(otherFolder);
        }

        Assert.Equal(key, Assert.Single(ds.Tables["INV"].Rows.Cast<DataRow>())["INV_NO"]);
        // The start and finish events each fire once, naming the served file INV.xml.
        Assert.Equal(new[] { "INV.xml" }, started);
        Assert.Equal(new[] { "INV.xml" }, done);
        Assert.Equal(100, progress.Last());
    }

    [Fact]
    public void GetTableCodeWithoutSave_XML_HttpFailure_ReturnsFalseInsteadOfWaiting()
    {
        // Reflection points the private URLXML field at a path the server does not serve, so the
        // file request gets a 404; the field name must match Download's.
        typeof(Download).GetField("URLXML", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(download, Para.DORVORIO_XMLURL + "/missing");

        Assert.False(XmlDownloadEnds("INV"));
        Assert.Contains("404", errmsg);
    }

    [Fact]
    public void GetTableCodeWithoutSave_XML_FailedRename_ReportsTheErrorAndNoDownloadedFile()
    {
        List<string> failed = new List<string>(), done = new List<string>();
        download.OnHttpErroMessageEvent += failed.Add;
        download.OnHttpFileDownloadedEvent += done.Add;
        string folder = Path.Combine(Application.StartupPath, "XML", "SHI.xml");
        Directory.CreateDirectory(folder); // a folder stands where the downloaded file takes its name
        try
        {
            Assert.False(XmlDownloadEnds("SHI"));
        }
        finally
        {
            Directory.Delete(folder);
        }

        // The returned error text equals the one message raised, and no finished-download event
        // fires.
        Assert.Equal(errmsg, Assert.Single(failed));
        Assert.Empty(done);
    }

    // The result of an XML download; fails the test when the call is still waiting after 30 s.
    bool XmlDownloadEnds(string table)
    {
        bool result = true;
        // IsBackground lets the test process end even when the call never returns after the
        // assertion fails.
        Thread call = new Thread(() => result = download.GetTableCodeWithoutSave(ref ds, table, "XML", "", ref errmsg)) { IsBackground = true };
        call.Start();
        Assert.True(call.Join(30000), "the download still waits");
        return result;
    }

    [Fact]
    public void GetTableCodeWithoutSave_Dataset_ReadsTheFilteredRowsThroughTheService()
    {
        string key = ServiceTests.NewInvoice(download.websvr);

        Assert.True(download.GetTableCodeWithoutSave(ref ds, "INV", "Dataset", "INV_NO = '" + key + "'", ref errmsg), errmsg);

        Assert.Equal(key, Assert.Single(ds.Tables["INV"].Rows.Cast<DataRow>())["INV_NO"]);
    }

    [Fact]
    public void GetTableCodeWithoutSave_UnknownTable_ReturnsFalseWithoutDownloading()
    {
        bool started = false;
        download.OnHttpFileStartDownloadEvent += f => started = true;

        Assert.False(download.GetTableCodeWithoutSave(ref ds, "NO_SUCH_TABLE", "XML", "", ref errmsg));

        // PostgreSQL folds the unquoted table name to lower case in its error, and the failure
        // comes before any file download starts.
        Assert.Contains("no_such_table", errmsg);
        Assert.False(started);
    }

    [Fact]
    public void Abort_Webservice_EndsACallUnderWay()
    {
        // Port 0 takes a free port; the listener accepts connections but never answers, so the
        // service call waits until it is aborted.
        TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        download.websvr.Url = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/ServiceSP.asmx";
        bool result = true;
        Thread call = new Thread(() => result = download.GetTableCodeWithoutSave(ref ds, "INV", "Dataset", "", ref errmsg));
        call.Start();
        // Gives the call a second to get under way before Abort_Webservice.
        Thread.Sleep(1000);

        download.Abort_Webservice();

        Assert.True(call.Join(30000));
        Assert.False(result);
        Assert.NotEmpty(errmsg);
        silent.Stop();
    }
}

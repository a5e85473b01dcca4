/*
 * Calls each ServiceSP proxy method directly against the running service and checks the effects by
 * reading back through the same service. NewInvoice inserts an INV row under a fresh GUID key and
 * is shared with DownloadTests, and Read runs a SELECT on the main or system database. Fresh keys
 * keep each test's rows apart from rows left by earlier runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Net;
using System.Threading;
using SolvoRio.Communicator.Webservice_Controller.Classes;
using SolvoRio.Online_Service.Application_Setting.Web_Service;
using SolvoRio.Online_Service.Webservice;
using Xunit;

// Each ServiceSP job against the stand-in service that tests/run.sh starts.
public class ServiceTests
{
    readonly ServiceSP websvr = new ServiceSP();
    string errmsg = "";

    /// <summary>
    /// Inserts an INV row with a 32-hex-digit GUID key, relying on the table's column order of
    /// number, user and agent; the empty filter leaves the statement unchanged.
    /// </summary>
    internal static string NewInvoice(ServiceSP websvr)
    {
        string key = Guid.NewGuid().ToString("N");
        string errmsg = "";
        Assert.True(websvr.UpdateDB("INSERT INTO INV VALUES ('" + key + "', 'tester', 'agent')", ref errmsg, ""), errmsg);
        return key;
    }

    /// <summary>
    /// Reads through the main or system database operation into a table named RESULT, and fails the
    /// test with the service's message.
    /// </summary>
    DataTable Read(string sql, bool sysDB = false)
    {
        DataSet ds = new DataSet();
        Assert.True(sysDB ? websvr.GetSysDBDataInDataset(ref ds, sql, "RESULT", ref errmsg)
                          : websvr.GetDataInDataset(ref ds, sql, "RESULT", ref errmsg), errmsg);
        return ds.Tables["RESULT"];
    }

    [Fact]
    public void HelloWorld_AnswersDirectlyAndThroughItsCompletedEvent()
    {
        Assert.Equal("Hello World", websvr.HelloWorld());

        HelloWorldCompletedEventArgs done = null;
        ManualResetEvent signal = new ManualResetEvent(false);
        websvr.HelloWorldCompleted += (sender, e) => { done = e; signal.Set(); };
        // HelloWorldAsync returns at once; the handler sets the signal, and done.Result would
        // throw if the call had failed.
        websvr.HelloWorldAsync();
        Assert.True(signal.WaitOne(30000));
        Assert.Equal("Hello World", done.Result);
    }

    [Fact]
    public void GetDataInDataset_ReturnsTheRowsAsATableOfTheGivenName()
    {
        string key = NewInvoice(websvr);
        DataSet ds = new DataSet();

        Assert.True(websvr.GetDataInDataset(ref ds, "SELECT * FROM INV WHERE INV_NO = '" + key + "'", "INV", ref errmsg), errmsg);

        DataRow row = Assert.Single(ds.Tables["INV"].Rows.Cast<DataRow>());
        // The database returns lower-case column names, and DataRow's indexer falls back to a
        // case-insensitive match, so the upper-case name works.
        Assert.Equal("agent", row["FORWARDING_AGENT"]);
    }

    [Fact]
    public void GetDataInXML_LeavesTheRowsInAFileServedForDownload()
    {
        string key = NewInvoice(websvr);

        Assert.True(websvr.GetDataInXML("SELECT * FROM INV WHERE INV_NO = '" + key + "'", "INV", ref errmsg, key + ".xml"), errmsg);

        DataSet ds = new DataSet();
        ds.ReadXml(new WebClient().OpenRead(Para.DORVORIO_XMLURL + "/" + key + ".xml"));
        Assert.Equal(key, Assert.Single(ds.Tables["INV"].Rows.Cast<DataRow>())["INV_NO"]);
    }

    [Fact]
    public void UploadDataInSP_CallsTheProcedureForEachRow()
    {
        DataSet entry = new DataSet();
        DataTable inv = entry.Tables.Add("INV");
        inv.Columns.Add("INV_NO");
        inv.Columns.Add("REGISTER_USER");
        inv.Columns.Add("FORWARDING_AGENT");
        string first = Guid.NewGuid().ToString("N"), second = Guid.NewGuid().ToString("N");
        inv.Rows.Add(first, "uploader", "agent 1");
        inv.Rows.Add(second, "uploader", "agent 2");
        // SourceColumn maps each parameter to the row column whose value it carries for every row.
        SqlParameter[] parameters = {
            new SqlParameter("@INV_NO", SqlDbType.VarChar) { SourceColumn = "INV_NO" },
            new SqlParameter("@REGISTER_USER", SqlDbType.VarChar) { SourceColumn = "REGISTER_USER" },
            new SqlParameter("@FORWARDING_AGENT", SqlDbType.VarChar) { SourceColumn = "FORWARDING_AGENT" } };

        Assert.True(websvr.UploadDataInSP(parameters, entry, "add_invoice", "INV", ref errmsg), errmsg);

        DataTable back = Read("SELECT * FROM INV WHERE INV_NO IN ('" + first + "', '" + second + "') ORDER BY FORWARDING_AGENT");
        Assert.Equal(new object[] { "agent 1", "agent 2" }, back.Rows.Cast<DataRow>().Select(r => r["FORWARDING_AGENT"]));
    }

    [Fact]
    public void SaveSysDBDatafromXML_CopiesTheFilesRowsIntoTheSystemDatabase()
    {
        string key = NewInvoice(websvr), other = NewInvoice(websvr);
        string filter = "INV_NO = '" + key + "'";
        // The service takes the target table name from the file name, so INV.xml loads into INV of
        // the system database.
        Assert.True(websvr.GetDataInXML("SELECT * FROM INV WHERE INV_NO IN ('" + key + "', '" + other + "')", "INV", ref errmsg, "INV.xml"), errmsg);

        // With sync on, rows matching the filter are deleted and then inserted again from the
        // file, so two calls leave one row and the other key is not copied.
        Assert.True(websvr.SaveSysDBDatafromXMLFilter("INV.xml", ref errmsg, filter, true), errmsg);
        Assert.True(websvr.SaveSysDBDatafromXMLFilter("INV.xml", ref errmsg, filter, true), errmsg);
        Assert.Single(Read("SELECT * FROM INV WHERE " + filter, true).Rows.Cast<DataRow>());
        Assert.Empty(Read("SELECT * FROM INV WHERE INV_NO = '" + other + "'", true).Rows);

        // With no filter and no sync, every file row is appended, giving key a second row and
        // other its first.
        Assert.True(websvr.SaveSysDBDatafromXML("INV.xml", ref errmsg), errmsg);
        Assert.Equal(2, Read("SELECT * FROM INV WHERE " + filter, true).Rows.Count);
        Assert.Single(Read("SELECT * FROM INV WHERE INV_NO = '" + other + "'", true).Rows.Cast<DataRow>());
    }

    [Fact]
    public void UpdateDownloadStatus_StoresGeneralsDownloadedRows_ReplacingThoseTheFilterSelects()
    {
        string key = Guid.NewGuid().ToString("N");
        DataSet ds = new DataSet();
        Assert.True(new General().AddDownloadStatus(GeneralTests.Row("INV_NO", "REGISTER_USER"), ref ds, "INV", ref errmsg), errmsg);
        // A fresh DOC_NO makes the filter select only this test's row.
        ds.Tables["DOWNLOADED"].Rows[0]["DOC_NO"] = key;
        string filter = "DOC_NO = '" + key + "'";

        // The second call deletes what the first stored, so one row remains.
        Assert.True(websvr.UpdateDownloadStatus(ds.Tables["DOWNLOADED"], ref errmsg, filter), errmsg);
        Assert.True(websvr.UpdateDownloadStatus(ds.Tables["DOWNLOADED"], ref errmsg, filter), errmsg);

        DataRow row = Assert.Single(Read("SELECT * FROM DOWNLOADED WHERE " + filter).Rows.Cast<DataRow>());
        Assert.Equal("INV", row["TABLE"]);
        Assert.Equal("REGISTER_USER-value", row["REGISTER_USER"]);
    }

    [Fact]
    public void UpdateDB_RunsTheStatementWithTheFilterAsItsWhereClause()
    {
        string key = NewInvoice(websvr), other = NewInvoice(websvr);

        Assert.True(websvr.UpdateDB("UPDATE INV SET FORWARDING_AGENT = 'moved'", ref errmsg, "INV_NO = '" + key + "'"), errmsg);

        Assert.Equal("moved", Read("SELECT * FROM INV WHERE INV_NO = '" + key + "'").Rows[0]["FORWARDING_AGENT"]);
        Assert.Equal("agent", Read("SELECT * FROM INV WHERE INV_NO = '" + other + "'").Rows[0]["FORWARDING_AGENT"]);
        // A statement that fails gives false, with the database's lower-case table name in errmsg.
        Assert.False(websvr.UpdateDB("UPDATE NO_SUCH_TABLE SET X = 1", ref errmsg, ""));
        Assert.Contains("no_such_table", errmsg);
    }
}

/*
 * Tests General's two row builders without any service. AddResponse and AddDownloadStatus take a
 * source row and a module name, look up that module's document number column, and append a row to
 * a single table in the DataSet. The theories cover each mapping from module to column, and the
 * last test checks that a row missing the column gives false with the column name in errmsg. The
 * assembly attribute here turns off parallel runs for every test class, which matters because
 * DownloadTests changes the process's working folder.
 */
using System.Data;
using System.Linq;
using SolvoRio.Communicator.Webservice_Controller.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GeneralTests
{
    /// <summary>
    /// Builds a detached row whose string columns each hold their own name plus "-value", e.g.
    /// Row("INV_NO") gives INV_NO = "INV_NO-value".
    /// </summary>
    internal static DataRow Row(params string[] columns)
    {
        DataTable t = new DataTable();
        foreach (string c in columns)
            t.Columns.Add(c);
        DataRow r = t.NewRow();
        foreach (string c in columns)
            r[c] = c + "-value";
        return r;
    }

    [Theory]
    [InlineData("INV", "INV_NO")]
    [InlineData("SHI", "SI_REF_NO")]
    [InlineData("PKL", "PACKLIST_NO")]
    public void AddResponse_TakesEachModulesDocumentNumber_IntoOneResponseTable(string module, string column)
    {
        DataSet ds = new DataSet();
        string errmsg = "";
        General general = new General();
        DataRow source = Row(column, "REGISTER_USER", "FORWARDING_AGENT");

        // Two calls on one DataSet: the second must add to the existing RESPONSE table rather than
        // create another.
        Assert.True(general.AddResponse(source, ref ds, module, "OK", ref errmsg));
        Assert.True(general.AddResponse(source, ref ds, module, "FAILED", ref errmsg));

        DataTable response = Assert.Single(ds.Tables.Cast<DataTable>());
        Assert.Equal("RESPONSE", response.TableName);
        // Seven columns whatever the module; DOC_NO takes the value of the module's own number
        // column.
        Assert.Equal(7, response.Columns.Count);
        Assert.Equal(2, response.Rows.Count);
        Assert.Equal(column + "-value", response.Rows[1]["DOC_NO"]);
        Assert.Equal(module, response.Rows[1]["DOC_TYPE"]);
        Assert.Equal("FAILED", response.Rows[1]["STATUS"]);
        Assert.Equal("FORWARDING_AGENT-value", response.Rows[1]["FORWARDING_AGENT"]);
    }

    [Theory]
    [InlineData("INV", "INV_NO")]
    [InlineData("SHI", "SI_REF_NO")]
    [InlineData("PKL", "PACKLIST_NO")]
    [InlineData("MESSAGE", "ID")]
    [InlineData("RESPONSE", "ID")]
    [InlineData("ATTACHMENT", "PARENT_KEY")]
    public void AddDownloadStatus_TakesEachModulesDocumentNumber_IntoOneDownloadedTable(string module, string column)
    {
        DataSet ds = new DataSet();
        string errmsg = "";
        General general = new General();

        Assert.True(general.AddDownloadStatus(Row(column, "REGISTER_USER"), ref ds, module, ref errmsg));
        Assert.True(general.AddDownloadStatus(Row(column, "REGISTER_USER"), ref ds, module, ref errmsg));

        DataTable downloaded = Assert.Single(ds.Tables.Cast<DataTable>());
        Assert.Equal(new[] { "DOC_NO", "REGISTER_USER", "TABLE" }, downloaded.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(2, downloaded.Rows.Count);
        // DOC_NO takes the module column's value, e.g. "PACKLIST_NO-value" for PKL, and TABLE
        // records the module name.
        Assert.Equal(column + "-value", downloaded.Rows[0]["DOC_NO"]);
        Assert.Equal(module, downloaded.Rows[0]["TABLE"]);
    }

    [Fact]
    public void AddResponseAndAddDownloadStatus_RowWithoutTheModulesColumn_ReturnFalseWithMessage()
    {
        DataSet ds = new DataSet();
        string errmsg = "";
        General general = new General();
        DataRow source = Row("REGISTER_USER", "FORWARDING_AGENT");

        Assert.False(general.AddResponse(source, ref ds, "INV", "OK", ref errmsg));
        Assert.Contains("INV_NO", errmsg);
        errmsg = "";
        Assert.False(general.AddDownloadStatus(source, ref ds, "PKL", ref errmsg));
        Assert.Contains("PACKLIST_NO", errmsg);
        // DOWNLOADED must exist even though the call failed; a missing table would make the
        // indexer return null and this assertion throw.
        Assert.Empty(ds.Tables["DOWNLOADED"].Rows);
    }
}

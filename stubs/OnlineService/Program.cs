// Stand-in for the online ServiceSP web service, which is not in this repository: a small
// SOAP server (SoapCore) at /ServiceSP.asmx that runs each operation's SQL on PostgreSQL and
// serves the XML files it writes at /XML. Start it with start.sh beside this file.
using System.Data;
using System.ServiceModel;
using System.Xml;
using Microsoft.Extensions.FileProviders;
using Npgsql;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<ServiceSP>();
var app = builder.Build();
Directory.CreateDirectory(ServiceSP.XmlDir);
foreach (var db in new[] { ServiceSP.MainDB, ServiceSP.SysDB })
    ServiceSP.Run(db, c => new NpgsqlCommand(File.ReadAllText("schema.sql"), c).ExecuteNonQuery());
app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(Path.GetFullPath(ServiceSP.XmlDir)), RequestPath = "/XML" });
((IApplicationBuilder)app).UseSoapEndpoint<ServiceSP>("/ServiceSP.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();

// What the client sends of System.Data.SqlClient.SqlParameter: its name and the row's column.
public class SqlParameter
{
    /// <summary>
    /// Unlike System.Data.SqlClient.SqlParameter, this class keeps no SqlDbType, Direction or
    /// Value, so the type a client sets on each parameter is dropped here, and the values passed to
    /// the procedure come only from each row's SourceColumn.
    /// </summary>
    public string ParameterName { get; set; }
    public string SourceColumn { get; set; }
}

// A DataSet parameter as the client sends it (SoapCore leaves a plain DataSet parameter null).
public class DataSetXml : System.Xml.Serialization.IXmlSerializable
{
    public DataSet DataSet = new DataSet();
    public System.Xml.Schema.XmlSchema GetSchema() => null;
    public void ReadXml(XmlReader reader) => ((System.Xml.Serialization.IXmlSerializable)DataSet).ReadXml(reader);
    public void WriteXml(XmlWriter writer) => ((System.Xml.Serialization.IXmlSerializable)DataSet).WriteXml(writer);
}

[ServiceContract(Namespace = "http://tempuri.org/")]
public class ServiceSP
{
    public static readonly string MainDB = Environment.GetEnvironmentVariable("ONLINE_DB")
        ?? "Host=127.0.0.1;Username=online;Password=online;Database=online";
    public static readonly string SysDB = Environment.GetEnvironmentVariable("ONLINE_SYS_DB")
        ?? "Host=127.0.0.1;Username=online;Password=online;Database=online_sys";
    public const string XmlDir = "XML";

    public static void Run(string db, Action<NpgsqlConnection> work)
    {
        using var c = new NpgsqlConnection(db);
        c.Open();
        work(c);
    }

    static bool Try(ref string errmsg, string db, Action<NpgsqlConnection> work)
    {
        try
        {
            Run(db, work);
            return true;
        }
        catch (Exception e)
        {
            errmsg = e.Message;
            return false;
        }
    }

    static DataSet Query(NpgsqlConnection c, string sql, string table)
    {
        var ds = new DataSet();
        new NpgsqlDataAdapter(sql, c).Fill(ds, table);
        return ds;
    }

    static string Name(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

    static void Insert(NpgsqlConnection c, string table, IEnumerable<DataRow> rows)
    {
        foreach (var row in rows)
        {
            var cols = row.Table.Columns.Cast<DataColumn>().ToList();
            var cmd = new NpgsqlCommand($"INSERT INTO {Name(table)} ({string.Join(", ", cols.Select(k => Name(k.ColumnName)))}) " +
                $"VALUES ({string.Join(", ", cols.Select(k => "@p" + k.Ordinal))})", c);
            foreach (var k in cols)
                cmd.Parameters.AddWithValue("p" + k.Ordinal, row[k]);
            cmd.ExecuteNonQuery();
        }
    }

    static void Execute(NpgsqlConnection c, string sql) => new NpgsqlCommand(sql, c).ExecuteNonQuery();

    [OperationContract]
    public string HelloWorld() => "Hello World";

    [OperationContract]
    public bool GetDataInDataset(ref DataSet dsRecord, string SQLStatement, string ds_Table_Name, ref string errmsg) =>
        GetData(MainDB, ref dsRecord, SQLStatement, ds_Table_Name, ref errmsg);

    [OperationContract]
    public bool GetSysDBDataInDataset(ref DataSet dsRecord, string SQLStatement, string ds_Table_Name, ref string errmsg) =>
        GetData(SysDB, ref dsRecord, SQLStatement, ds_Table_Name, ref errmsg);

    static bool GetData(string db, ref DataSet dsRecord, string sql, string table, ref string errmsg)
    {
        DataSet ds = null;
        bool ok = Try(ref errmsg, db, c => ds = Query(c, sql, table));
        dsRecord = ds ?? dsRecord;
        return ok;
    }

    [OperationContract]
    public bool GetDataInXML(string SQLStatement, string ds_Table_Name, ref string errmsg, string XMLFile) =>
        Try(ref errmsg, MainDB, c => Query(c, SQLStatement, ds_Table_Name).WriteXml(Path.Combine(XmlDir, XMLFile)));

    [OperationContract]
    public bool GetSysDBDataInXML(string SQLStatement, string ds_Table_Name, ref string errmsg, string XMLFile) =>
        Try(ref errmsg, SysDB, c => Query(c, SQLStatement, ds_Table_Name).WriteXml(Path.Combine(XmlDir, XMLFile)));

    [OperationContract]
    public bool UploadDataInSP(SqlParameter[] parameters, DataSetXml dsEntry, string SP_Name, string TBL_Name, ref string errmsg) =>
        Try(ref errmsg, MainDB, c => Call(c, parameters, dsEntry.DataSet.Tables[TBL_Name], SP_Name));

    [OperationContract]
    public bool UploadSysDBDataInSP(SqlParameter[] parameters, DataSetXml dsEntry, string SP_Name, string TBL_Name, ref string errmsg) =>
        Try(ref errmsg, SysDB, c => Call(c, parameters, dsEntry.DataSet.Tables[TBL_Name], SP_Name));

    static void Call(NpgsqlConnection c, SqlParameter[] parameters, DataTable table, string procedure)
    {
        foreach (DataRow row in table.Rows)
        {
            var cmd = new NpgsqlCommand($"CALL {procedure}({string.Join(", ", parameters.Select((p, i) => p.ParameterName.TrimStart('@') + " => @p" + i))})", c);
            for (int i = 0; i < parameters.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, row[parameters[i].SourceColumn]);
            cmd.ExecuteNonQuery();
        }
    }

    [OperationContract]
    public bool SaveSysDBDatafromXML(string sXMLName, ref string errmsg) =>
        SaveSysDBDatafromXMLFilter(sXMLName, ref errmsg, "", false);

    [OperationContract]
    public bool SaveSysDBDatafromXMLFilter(string sXMLName, ref string errmsg, string Filter, bool sync) =>
        Try(ref errmsg, SysDB, c =>
        {
            var ds = new DataSet();
            ds.ReadXml(Path.Combine(XmlDir, sXMLName));
            string table = Path.GetFileNameWithoutExtension(sXMLName);
            if (sync)
                Execute(c, $"DELETE FROM {Name(table)} WHERE {Filter}");
            Insert(c, table, ds.Tables.Count == 0 ? [] : ds.Tables[0].Select(Filter));
        });

    [OperationContract]
    public bool UpdateDownloadStatus(DataTable DBTable, ref string errmsg, string Filter) =>
        Try(ref errmsg, MainDB, c =>
        {
            if (!string.IsNullOrEmpty(Filter))
                Execute(c, $"DELETE FROM {Name(DBTable.TableName)} WHERE {Filter}");
            Insert(c, DBTable.TableName, DBTable.Rows.Cast<DataRow>());
        });

    [OperationContract]
    public bool UpdateDB(string SQLStat, ref string errmsg, string Filter) =>
        Try(ref errmsg, MainDB, c => Execute(c, string.IsNullOrEmpty(Filter) ? SQLStat : SQLStat + " WHERE " + Filter));
}

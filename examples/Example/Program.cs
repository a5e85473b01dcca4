// Example host of the Webservice_Controller library. With no arguments it shows the TestConnection
// dialog; with a table name and an optional filter it downloads that table through the web service
// (Para's addresses) and prints its rows, or the service's message.
using System;
using System.Data;
using System.Windows.Forms;
using SolvoRio.Communicator.Webservice_Controller;
using SolvoRio.Communicator.Webservice_Controller.Classes;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Application.Run(new TestConnection());
            return 0;
        }
        DataSet ds = new DataSet();
        string errmsg = "";
        if (!new Download().GetTableCodeWithoutSave(ref ds, args[0], "XML", args.Length > 1 ? args[1] : "", ref errmsg))
        {
            Console.Error.WriteLine(errmsg);
            return 1;
        }
        foreach (DataTable table in ds.Tables)
            foreach (DataRow row in table.Rows)
                Console.WriteLine(string.Join("\t", row.ItemArray));
        return 0;
    }
}

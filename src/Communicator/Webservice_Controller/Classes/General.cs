/*
 * Appends bookkeeping rows to two tables inside a caller's DataSet, built from source document
 * rows. AddResponse adds to RESPONSE the document number, module, status, a local timestamp, the
 * user and the forwarding agent. AddDownloadStatus adds to DOWNLOADED the document number, the
 * user and the module. Each method creates its table with untyped (string) columns on first use,
 * so repeated calls on the same DataSet keep adding rows. The document number is taken from a
 * column of the source row chosen by the module code. Both methods report failure by returning
 * false and filling errmsg rather than throwing.
 */
using System;
using System.Data;

namespace SolvoRio.Communicator.Webservice_Controller.Classes
{
    public class General
    {
    
      public DataSet DSResponse = new DataSet();


        /// <summary>
        /// INV reads INV_NO, SHI reads SI_REF_NO and PKL reads PACKLIST_NO. For any other module
        /// DOC_NO is left unset, while DOC_TYPE still records the module.
        /// </summary>
        public bool AddResponse(DataRow rowSource, ref DataSet dsTarget, String Module, String Status, ref String errmsg)
        {
            bool lpass = true;
            try
            {

                // The table is built only when missing, so an existing RESPONSE table must already
                // have these column names or the assignments below throw and the method returns
                // false.
                if (!dsTarget.Tables.Contains("RESPONSE"))
                {
                    dsTarget.Tables.Add("RESPONSE");
                    dsTarget.Tables["RESPONSE"].Columns.Add("ID");
                    dsTarget.Tables["RESPONSE"].Columns.Add("DOC_NO");
                    dsTarget.Tables["RESPONSE"].Columns.Add("DOC_TYPE");
                    dsTarget.Tables["RESPONSE"].Columns.Add("STATUS");
                    dsTarget.Tables["RESPONSE"].Columns.Add("UPDATED");
                    dsTarget.Tables["RESPONSE"].Columns.Add("REGISTER_USER");
                    dsTarget.Tables["RESPONSE"].Columns.Add("FORWARDING_AGENT");

                }
                DataRow r = dsTarget.Tables["RESPONSE"].NewRow();
                r["ID"] = null;
                switch (Module)
                {
                    case "INV":
                        r["DOC_NO"] = rowSource["INV_NO"];
                        break;

                    case "SHI":
                        r["DOC_NO"] = rowSource["SI_REF_NO"];
                        break;
                    case "PKL":
                        r["DOC_NO"] = rowSource["PACKLIST_NO"];
                        break;
                }
                
                r["DOC_TYPE"] = Module;
                r["STATUS"] = Status;
                // Local time, formatted with the current culture's default date and time pattern.
                r["UPDATED"] = DateTime.Now.ToString();
                // The source row must have REGISTER_USER and FORWARDING_AGENT columns. A missing
                // column throws, which returns false before the row is added.
                r["REGISTER_USER"] = rowSource["REGISTER_USER"];
                r["FORWARDING_AGENT"] = rowSource["FORWARDING_AGENT"];
                // The row is added only after every field is set, so a failure leaves no partial
                // row in the table.
                dsTarget.Tables["RESPONSE"].Rows.Add(r);
            }
            catch (Exception E)
            {
                errmsg = E.Message;
                lpass = false;
            }
            return lpass;
        }

        /// <summary>
        /// Supports more modules than AddResponse: MESSAGE and RESPONSE take DOC_NO from ID, and
        /// ATTACHMENT takes it from PARENT_KEY. For an unknown module DOC_NO stays unset.
        /// </summary>
        public bool AddDownloadStatus(DataRow rowSource, ref DataSet dsTarget, String Module, ref string errmsg)
        {

            bool lpass = true;
            try
            {

                if (!dsTarget.Tables.Contains("DOWNLOADED"))
                {
                    dsTarget.Tables.Add("DOWNLOADED");
                    dsTarget.Tables["DOWNLOADED"].Columns.Add("DOC_NO");
                    dsTarget.Tables["DOWNLOADED"].Columns.Add("REGISTER_USER");
                    dsTarget.Tables["DOWNLOADED"].Columns.Add("TABLE");

                }
                DataRow r = dsTarget.Tables["DOWNLOADED"].NewRow();

                switch (Module)
                {
                    case "INV":
                        r["DOC_NO"] = rowSource["INV_NO"];
                        break;

                    case "SHI":
                        r["DOC_NO"] = rowSource["SI_REF_NO"];
                        break;
                    case "PKL":
                        r["DOC_NO"] = rowSource["PACKLIST_NO"];
                        break;
                    case "MESSAGE":
                        r["DOC_NO"] = rowSource["ID"];
                        break;
                    case "RESPONSE":
                        r["DOC_NO"] = rowSource["ID"];
                        break;
                    case "ATTACHMENT":
                        r["DOC_NO"] = rowSource["PARENT_KEY"];
                        break;
                }
                // REGISTER_USER is read for every module, so each source row must have that
                // column.
                r["REGISTER_USER"] = rowSource["REGISTER_USER"];
                r["TABLE"] = Module;
                dsTarget.Tables["DOWNLOADED"].Rows.Add(r);
            }
            catch (Exception E)
            {
                errmsg = E.Message;
                lpass = false;
            }
            return lpass;
        }
    }
}

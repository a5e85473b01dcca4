/*
 * Fetches a table's rows from the web service, either straight into a DataSet or by having the
 * service write an XML file that is then downloaded over HTTP into an XML folder under the
 * application's startup directory and read back. GetTableCodeWithoutSave builds the SELECT; on the
 * XML path it calls StartXMLHttpDownload and then polls once a second until OnHttpDone sets
 * DownloadState or OnHttpError sets _errormsg. The downloader's callbacks count received bytes
 * against the length from the response to report a percentage. On completion they rename the
 * finished ".jdw" file to its final name. The http, nTotal, nContentLen, DownloadState and
 * _errormsg fields hold the state of a single download at a time, and each Fire method raises an
 * event for subscribers and also writes to the console.
 */
using System;
using System.Web.Services.Protocols;
using SolvoRio.Online_Service.Application_Setting.Web_Service;
using SolvoRio.Online_Service.Webservice;
using System.IO;
using OnlineAPPS.Library;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace SolvoRio.Communicator.Webservice_Controller.Classes
{
    public class Download
    {
        /// <summary>
        /// Each public event only adds or removes handlers on a private delegate field, and the
        /// matching Fire method invokes that field.
        /// </summary>
        public event HttpReceiveFilePercentDelegate OnHttpReceiveFileEvent
        {
            add { c_ReceiveFilePercentDelegate += value; }
            remove { c_ReceiveFilePercentDelegate -= value; }
        }
        HttpReceiveFilePercentDelegate c_ReceiveFilePercentDelegate;
        public delegate void HttpReceiveFilePercentDelegate(int percent);


        public event HttpDownloadFileDoneDelegate OnHttpFileDownloadedEvent
        {
            add { c_FileDownloadedDelegate += value; }
            remove { c_FileDownloadedDelegate -= value; }
        }
        HttpDownloadFileDoneDelegate c_FileDownloadedDelegate;
        public delegate void HttpDownloadFileDoneDelegate(string Filename);
        public delegate void HttpFileDownloadedDelegate(string Filename);

        public event HttpDownloadFileDoneDelegate OnHttpFileStartDownloadEvent
        {
            add { c_FileStartDownloadedDelegate += value; }
            remove { c_FileStartDownloadedDelegate -= value; }
        }
        HttpDownloadFileDoneDelegate c_FileStartDownloadedDelegate;

        public event HttpErroMessageDelegate OnHttpErroMessageEvent
        {
            add { c_DownloadErroMessageDelegate += value; }
            remove { c_DownloadErroMessageDelegate -= value; }
        }
        HttpErroMessageDelegate c_DownloadErroMessageDelegate;
        public delegate void HttpErroMessageDelegate(string Message);

        public event CheckLocalFilesDelegate OnCheckLocalFileEvent
        {
            add { c_CheckLocalFileDelegate += value; }
            remove { c_CheckLocalFileDelegate -= value; }
        }
        CheckLocalFilesDelegate c_CheckLocalFileDelegate;
        public delegate void CheckLocalFilesDelegate(Boolean Start,Int32 totalFiles,String Message);
        public event CheckingFilesDelegate OnCheckingLocalFileEvent
        {
            add { c_CheckingFileDelegate += value; }
            remove { c_CheckingFileDelegate -= value; }
        }
        CheckingFilesDelegate c_CheckingFileDelegate;
        public delegate void CheckingFilesDelegate(int numFiles);
        public event WsProceesStatusDelegate OnWsProceesStatusEvent
        {
            add { c_WsProceesStatusDelegate += value; }
            remove { c_WsProceesStatusDelegate -= value; }
        }
        WsProceesStatusDelegate c_WsProceesStatusDelegate;
        public delegate void WsProceesStatusDelegate(bool Sucess, String Message);
        public event UpdateFile OnUpdateEvent
        {
            add { c_UpdateFile += value; }
            remove { c_UpdateFile -= value; }
        }
        UpdateFile c_UpdateFile;
        public delegate void UpdateFile();
        public delegate void WaitProcessDelegate();
        internal delegate void deleTask();
        public ServiceSP websvr = new ServiceSP();
        public Upload Upload = new Upload();
        /// <summary>
        /// Result of the most recent GetTableCodeWithoutSave call, which resets it to true on
        /// entry.
        /// </summary>
        public bool lpass = true;
        /// <summary>
        /// Set true only by OnHttpDone after the rename succeeds. It is cleared before each XML
        /// download and polled by GetTableCodeWithoutSave.
        /// </summary>
        public bool DownloadState = false;
        private String SQLStatement = "";
        private String URLXML = Para.DORVORIO_XMLURL;
        private String URLATTACHMENT = Para.DORVORIO_ATTCHURL;
        private String DownloadDir = "XML";
        internal HttpDownAsyn http = null;
        /// <summary>
        /// Bytes received so far for the current file, reset by StartXMLHttpDownload and divided by
        /// nContentLen to get the percentage.
        /// </summary>
        internal long nTotal = 0;
        internal long nContentLen = 0;
        /// <summary>
        /// A non-empty value tells the polling loop in GetTableCodeWithoutSave that the download
        /// failed.
        /// </summary>
        internal String _errormsg = "";
        /// <summary>
        /// Incremented after every OnHttpDone, whether the rename succeeded or not.
        /// </summary>
        internal int nFileCount = 0;
        /// <summary>
        /// Ends in a backslash, so downDir + DownloadDir is already a valid path to the XML folder.
        /// </summary>
        internal string downDir = System.Windows.Forms.Application.StartupPath + "\\";
        internal string downCodeDir = "";
        internal string getDir = "";
     
        /// <summary>
        /// Creates a new downloader for each file, replacing the http field, so only one download
        /// can be tracked at a time. The URL is the base plus "/" plus the file name, for example
        /// base + "/ORDERS.xml".
        /// </summary>
        private void StartXMLHttpDownload(String filename,String downloadUrl)
        {
            #region Download Directory
            http = new HttpDownAsyn();
            http.URL = downloadUrl + "/" + filename;
            http.OnHttpError += new CommonDelegate(OnHttpError);
            http.OnHttpDone += new CommonDelegate(OnHttpDone);
            http.OnReceiveData += new CommonDelegate(OnReciveHttpData);
            http.OnReceiveHttpResponse += new CommonDelegate(OnReceiveHttpResponse);
            // The target folder is created if absent so the downloader has somewhere to write.
            if (!Directory.Exists(downDir + DownloadDir))
                Directory.CreateDirectory(downDir + DownloadDir);
            http.DownloadPath = downDir +"\\"+DownloadDir + "\\";
            // The counters are reset before starting so the percentage does not carry over from
            // the previous file.
            nTotal = 0;
            nContentLen = 0;
            FireOnHttpFileStartDownloadEvent(filename);
            http.StartDownload();
            #endregion
        }

        /// <summary>
        /// Adds each chunk to the running total and reports a whole percentage. For example, with
        /// nContentLen 2000 and chunks of 500 and 170, nTotal becomes 670, which gives 33.5, and
        /// Convert.ToInt32 rounds that half to the even value 34.
        /// </summary>
        internal void OnReciveHttpData(object sender, HttpEventArgs e)
        {
            nTotal += (long)e.ByteRecv;
            double progress = ((double)nTotal / nContentLen) * 100;
            int prog = Convert.ToInt32(progress);
            // Capped at 100 in case more bytes arrive than the response announced.
            if (prog > 100) prog = 100;
            FireOnHttpReceiveFileEvent(prog);
        }

        /// <summary>
        /// The downloader leaves its output as FileName + ".jdw". This handler deletes any existing
        /// file with the final name, because File.Move throws when the destination exists, and then
        /// renames the temporary file. Any exception is stored in _errormsg instead, which ends the
        /// wait loop with a failure.
        /// </summary>
        public virtual void OnHttpDone(object sender, HttpEventArgs e)
        {
            try
            {
                if (File.Exists(downDir + "\\" + DownloadDir + "\\" + http.FileName))
                {
                    File.Delete(downDir + "\\" + DownloadDir + "\\" + http.FileName);
                }
                string oldfile = downDir + "\\" + DownloadDir + "\\" + http.FileName + ".jdw";
                File.Move(oldfile, downDir + "\\"+DownloadDir+"\\" + http.FileName);        
                DownloadState = true;
                FireOnHttpFileDownloadedEvent(http.FileName);
            }

            catch (Exception ex)
            {
                _errormsg = ex.Message;
                FireOnHttpErrorEvent(_errormsg);
            }
                    
            // Runs after both success and failure, and must come after every use of http.FileName
            // because it sets http to null.
            CloseHttp();
            nFileCount++;
        }

        /// <summary>
        /// Reports the socket message and stores it so the polling loop stops and
        /// GetTableCodeWithoutSave throws it.
        /// </summary>
        internal void OnHttpError(object sender, HttpEventArgs e)
        {
            FireOnHttpErrorEvent(e.SockMsg);
            _errormsg = e.SockMsg;         
            CloseHttp();

        }

        /// <summary>
        /// The announced content length becomes the denominator for the progress percentage.
        /// </summary>
        internal void OnReceiveHttpResponse(object sender, HttpEventArgs e)
        {
            nContentLen = e.CurrentContentLen;
        }

        /// <summary>
        /// The null check makes repeated calls harmless. Otherwise it stops the transfer, detaches
        /// the error and done handlers, and drops the downloader.
        /// </summary>
        internal void CloseHttp()
        {
            if (http == null)
                return;
            http.StopDownload();
            http.OnHttpError -= new CommonDelegate(OnHttpError);
            http.OnHttpDone -= new CommonDelegate(OnHttpDone);
            http = null;
        }

        /// <summary>
        /// Subscribers are called only if any are attached, while the message is always written to
        /// the console.
        /// </summary>
        internal void FireOnHttpErrorEvent(string Message)
        {
            if (c_DownloadErroMessageDelegate != null)
                c_DownloadErroMessageDelegate(Message);
            Console.WriteLine(Message);
        }

        internal void FireOnHttpFileDownloadedEvent(string FileName)
        {
            if (c_FileDownloadedDelegate != null)
                c_FileDownloadedDelegate(FileName);
            Console.WriteLine(FileName);
        }

        internal void FireOnHttpFileStartDownloadEvent(string FileName)
        {
            if (c_FileStartDownloadedDelegate != null)
                c_FileStartDownloadedDelegate(FileName);
            Console.WriteLine(FileName);
        }

        internal void FireOnHttpReceiveFileEvent(int percent)
        {
            if (c_ReceiveFilePercentDelegate != null)
                c_ReceiveFilePercentDelegate(percent);
            Console.WriteLine(percent.ToString());
        }

        /// <summary>
        /// Method "Dataset" fills dsRecord directly from the service, and "XML" goes through a
        /// downloaded file. Any other value leaves dsRecord untouched and returns true. A Filter of
        /// "ID=1" on Table ORDERS gives "SELECT * FROM ORDERS WHERE ID=1", and an empty Filter adds
        /// no WHERE clause.
        /// </summary>
        public bool GetTableCodeWithoutSave(ref DataSet dsRecord, String Table, String Method,String Filter,ref string errmsg)
        {
            lpass=true ;
            try
            {
                
                SQLStatement = "SELECT * FROM " + Table;
                if (Filter != "")
                    SQLStatement = SQLStatement + " WHERE " + Filter;
                switch (Method)
                {

                    case "Dataset":
                        lpass = websvr.GetDataInDataset(ref dsRecord, SQLStatement, Table, ref errmsg);
                        break;
                    case "XML":
                       // Passes the file name Table.xml to the service, and only if that call
                       // succeeds downloads the same name from URLXML.
                       if (!websvr.GetDataInXML(SQLStatement,Table, ref errmsg, Table+ ".xml"))
                        {
                        lpass = false;
                       }

                       else
                       {                          
                              // Both flags are cleared before starting so that state left from an
                              // earlier run cannot end the wait at once.
                              DownloadState = false;
                              _errormsg = "";
                              this.StartXMLHttpDownload(Table + ".xml",URLXML);

                              // Blocks the calling thread with no time limit and returns only
                              // after one of the HTTP handlers sets a flag.
                              while (true)
                              {
                                  Thread.Sleep(1000);
                                  if(DownloadState || _errormsg != "") break;
                              }
                              // A failed download becomes an exception whose message the catch
                              // below copies into errmsg.
                              if (!DownloadState)
                                  throw new Exception(_errormsg);

                              String FILE = downDir + DownloadDir + "\\" + Table + ".xml";
                              // FileShare.ReadWrite lets the file be opened even while another
                              // handle still has it open. ReadXml merges the rows into the
                              // caller's dsRecord, which must not be null.
                              using (FileStream F = new FileStream(FILE,FileMode.Open,FileAccess.Read,FileShare.ReadWrite))
                              {
                                  dsRecord.ReadXml(F);
                              }
                        }
                        break;
                    
                }
            }
            catch (Exception E)
            {
                // Any exception, from the service, the download or the XML read, is turned into a
                // false result with its message.
                errmsg=E.Message;
                lpass=false ; 
                }
            
            return lpass;
        }


        private bool PrepareResponse(DataSet dsSource, ref DataSet dsTarget, String Module, ref String errmsg)
        {

            return true;
        }
   
        /// <summary>
        /// Goes through the service proxy only, while an HTTP file transfer is stopped separately
        /// by CloseHttp.
        /// </summary>
        public void Abort_Webservice()
        {
            this.websvr.Abort();
        }
    }
}

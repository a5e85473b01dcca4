/*
 * Holds one completed-event delegate and one AsyncCompletedEventArgs subclass for each web service
 * operation, handed to handlers when an asynchronous call ends. Each args object keeps the raw
 * object array of the call's outputs and exposes typed properties that read fixed slots: slot 0 is
 * the operation's return value, then its ref parameters in declaration order. Every property first
 * calls RaiseExceptionIfNecessary, so reading a result of a failed or cancelled call throws
 * instead of returning. The constructors are internal, so only code in this assembly can build
 * these objects.
 */
namespace SolvoRio.Online_Service.Webservice {

    /// <summary>
    /// Signature of the handler for HelloWorld's completed event; e.Result holds the reply string.
    /// </summary>
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);

    public partial class HelloWorldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Raw outputs of the finished call; HelloWorld returns only a string, so only slot 0 is
        /// read.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Error and cancellation go to the base class, which the properties consult before
        /// touching the array.
        /// </summary>
        internal HelloWorldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Each read re-checks the error state, so a handler can test e.Error or e.Cancelled first
        /// to avoid the throw.
        /// </summary>
        public string Result {
            get {
                // Throws InvalidOperationException when the call was cancelled, or
                // TargetInvocationException wrapping Error when it failed, so a bad result is not
                // read silently.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetDataInDataset; the args carry the bool result plus both ref outputs.
    /// </summary>
    public delegate void GetDataInDatasetCompletedEventHandler(object sender, GetDataInDatasetCompletedEventArgs e);

    public partial class GetDataInDatasetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Slots follow the operation's outputs: 0 is the bool result, 1 is dsRecord and 2 is
        /// errmsg, because dsRecord is the first ref parameter and errmsg the second.
        /// </summary>
        private object[] results;

        internal GetDataInDatasetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        /// <summary>
        /// Slot 1 holds the DataSet the service sent back for the ref argument.
        /// </summary>
        public System.Data.DataSet dsRecord {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        /// <summary>
        /// Reads slot 2; taking the wrong slot would end in an InvalidCastException at the cast.
        /// </summary>
        public string errmsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }

    /// <summary>
    /// GetDataInXML has one ref parameter, errmsg; the XML file name is input only, so the array
    /// has just two slots.
    /// </summary>
    public delegate void GetDataInXMLCompletedEventHandler(object sender, GetDataInXMLCompletedEventArgs e);

    public partial class GetDataInXMLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetDataInXMLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A false value comes back as data, not as an exception, so callers must check it
                // and read errmsg for the reason.
                return ((bool)(this.results[0]));
            }
        }
        public string errmsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// The DataSet and parameter array of UploadDataInSP are inputs only; just the result and
    /// errmsg come back.
    /// </summary>
    public delegate void UploadDataInSPCompletedEventHandler(object sender, UploadDataInSPCompletedEventArgs e);

    public partial class UploadDataInSPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal UploadDataInSPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string errmsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Same layout as GetDataInDataset (result, dsRecord, errmsg), for the system database
    /// operation.
    /// </summary>
    public delegate void GetSysDBDataInDatasetCompletedEventHandler(object sender, GetSysDBDataInDatasetCompletedEventArgs e);

    public partial class GetSysDBDataInDatasetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetSysDBDataInDatasetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public System.Data.DataSet dsRecord {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        public string errmsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }

    /// <summary>
    /// Result and errmsg only, like GetDataInXML.
    /// </summary>
    public delegate void GetSysDBDataInXMLCompletedEventHandler(object sender, GetSysDBDataInXMLCompletedEventArgs e);

    public partial class GetSysDBDataInXMLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetSysDBDataInXMLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string errmsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Result and errmsg only; the uploaded rows are not returned.
    /// </summary>
    public delegate void UploadSysDBDataInSPCompletedEventHandler(object sender, UploadSysDBDataInSPCompletedEventArgs e);

    public partial class UploadSysDBDataInSPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal UploadSysDBDataInSPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string errmsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Result and errmsg of SaveSysDBDatafromXML; the file name is input only.
    /// </summary>
    public delegate void SaveSysDBDatafromXMLCompletedEventHandler(object sender, SaveSysDBDatafromXMLCompletedEventArgs e);

    public partial class SaveSysDBDatafromXMLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal SaveSysDBDatafromXMLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string errmsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// errmsg sits between sXMLName and Filter in the signature, yet it is slot 1 because only ref
    /// parameters follow the result.
    /// </summary>
    public delegate void SaveSysDBDatafromXMLFilterCompletedEventHandler(object sender, SaveSysDBDatafromXMLFilterCompletedEventArgs e);

    public partial class SaveSysDBDatafromXMLFilterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal SaveSysDBDatafromXMLFilterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string errmsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// The DataTable is not a ref parameter, so only the result and errmsg come back.
    /// </summary>
    public delegate void UpdateDownloadStatusCompletedEventHandler(object sender, UpdateDownloadStatusCompletedEventArgs e);

    public partial class UpdateDownloadStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal UpdateDownloadStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string errmsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Result and errmsg of UpdateDB, whose statement and filter are inputs only.
    /// </summary>
    public delegate void UpdateDBCompletedEventHandler(object sender, UpdateDBCompletedEventArgs e);

    public partial class UpdateDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal UpdateDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string errmsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

}

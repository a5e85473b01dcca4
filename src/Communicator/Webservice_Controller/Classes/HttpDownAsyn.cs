/*
 * Downloads the file at URL asynchronously into DownloadPath, naming it after the URL's last
 * segment plus ".jdw", and reports through four events. StartDownload sends the request, and
 * ResponseCallback raises OnReceiveHttpResponse, creates the file and starts reading. ReadCallback
 * writes each chunk, raises OnReceiveData and asks for the next read until a read returns no
 * bytes; then StopDownload closes everything and OnHttpDone follows. Any exception goes to Fail,
 * which also stops and raises OnHttpError with the message. Handlers can run on the callbacks'
 * threads rather than the caller's.
 */
using System;
using System.IO;
using System.Net;
using SolvoRio.Communicator.Webservice_Controller;

namespace OnlineAPPS.Library
{
    public delegate void CommonDelegate(object sender, HttpEventArgs e);

    public class HttpDownAsyn
    {
        public event CommonDelegate OnHttpError;
        public event CommonDelegate OnHttpDone;
        public event CommonDelegate OnReceiveData;
        public event CommonDelegate OnReceiveHttpResponse;

        public String URL = "";
        public String DownloadPath = "";
        /// <summary>
        /// Null when idle; StopDownload clears it first, so a second call returns at once.
        /// </summary>
        private RequestState state;

        public String FileName
        {
            // Text after the last '/', e.g. ".../XML/INV.xml" gives "INV.xml"; with no '/',
            // LastIndexOf gives -1 and the whole URL is used.
            get { return URL.Substring(URL.LastIndexOf('/') + 1); }
        }

        public void StartDownload()
        {
            try
            {
                state = new RequestState();
                state.request = (HttpWebRequest)WebRequest.Create(URL);
                state.request.BeginGetResponse(new AsyncCallback(ResponseCallback), state);
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }

        public void StopDownload()
        {
            RequestState s = state;
            if (s == null)
                return;
            state = null;
            if (s.file != null) s.file.Close();
            if (s.streamResponse != null) s.streamResponse.Close();
            if (s.response != null) s.response.Close();
            if (s.request != null) s.request.Abort();
        }

        private void ResponseCallback(IAsyncResult ar)
        {
            RequestState s = (RequestState)ar.AsyncState;
            try
            {
                s.response = (HttpWebResponse)s.request.EndGetResponse(ar);
                HttpEventArgs e = new HttpEventArgs("");
                e.Response = s.response;
                // Both lengths take ContentLength, which is -1 when the response gives none.
                e.CurrentContentLen = s.response.ContentLength;
                e.TotalContentLen = s.response.ContentLength;
                Raise(OnReceiveHttpResponse, e);
                // DownloadPath is joined without a separator, so it must already end with one.
                s.file = new FileStream(DownloadPath + FileName + ".jdw", FileMode.Create);
                s.streamResponse = s.response.GetResponseStream();
                s.streamResponse.BeginRead(s.BufferRead, 0, s.BufferRead.Length, new AsyncCallback(ReadCallback), s);
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }

        private void ReadCallback(IAsyncResult ar)
        {
            RequestState s = (RequestState)ar.AsyncState;
            try
            {
                int read = s.streamResponse.EndRead(ar);
                if (read > 0)
                {
                    s.file.Write(s.BufferRead, 0, read);
                    HttpEventArgs e = new HttpEventArgs("");
                    e.ByteRecv = read;
                    Raise(OnReceiveData, e);
                    s.streamResponse.BeginRead(s.BufferRead, 0, s.BufferRead.Length, new AsyncCallback(ReadCallback), s);
                    return;
                }
                // Closing before OnHttpDone means handlers find the file complete and closed.
                StopDownload();
                Raise(OnHttpDone, new HttpEventArgs("Done"));
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }

        private void Fail(Exception ex)
        {
            StopDownload();
            Raise(OnHttpError, new HttpEventArgs(ex.Message));
        }

        private void Raise(CommonDelegate handler, HttpEventArgs e)
        {
            if (handler != null)
                handler(this, e);
        }
    }
}

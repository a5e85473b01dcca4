/*
 * Carries the data of one HTTP download callback: a message, the byte count of the latest chunk,
 * the content lengths and the response. RequestState holds the request, the response, the streams
 * and a 1024-byte read buffer for a single asynchronous transfer.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace SolvoRio.Communicator.Webservice_Controller
{    
  public class HttpEventArgs : EventArgs
    {
        private string msg;
        /// <summary>
        /// Stored as a double. Download casts it to long when adding up the received total.
        /// </summary>
        private double byteRecv;
        
        public HttpEventArgs(string msg)
        {
            this.msg = msg;
        }

        public string SockMsg
        {
            set { msg = value; }
            get { return msg; }
        }


        public double ByteRecv
        {
            set { byteRecv = value; }
            get { return byteRecv; }
        }

        public long CurrentContentLen;
        public long TotalContentLen;

        public WebResponse Response;

        public bool canResume = false;
    }

    public class RequestState
    {
        private const int BUFFER_SIZE = 1024;
        public byte[] BufferRead;
        public HttpWebRequest request;
        public HttpWebResponse response;
        public Stream streamResponse;
        public FileStream file;

        public bool canResume = false;

        public RequestState()
        {
            BufferRead = new byte[BUFFER_SIZE];
            request = null;
            streamResponse = null;
        }
    }
}

/*
 * Static, writable strings hold the service address and the base addresses under which XML files
 * and attachments are served.
 */
using System;

namespace SolvoRio.Online_Service.Application_Setting.Web_Service
{
    public class Para
    {
        public static String WebService = "http://localhost:5080/ServiceSP.asmx";
        public static String DORVORIO_XMLURL = "http://localhost:5080/XML";
        public static String DORVORIO_ATTCHURL = "http://localhost:5080/ATTACHMENT";
    }
}

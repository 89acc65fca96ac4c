// Stand-in for BestHTTP's HTTPRequest (a report sent over HTTP): Send does nothing and nothing is dialled.
using System;

namespace BestHTTP
{
    public enum HTTPMethods
    {
        Get
    }

    public class HTTPRequest
    {
        public HTTPRequest(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }

        public HTTPMethods MethodType { get; set; }

        public HTTPRequest Send()
        {
            return this;
        }
    }
}

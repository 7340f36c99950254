// Stand-in for the WebView2 control (package Microsoft.Web.WebView2), whose browser runtime does not run
// on this machine: it keeps the request filters it is given and loads no page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2
    {
        public readonly List<string> Filters = new List<string>();
        public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();
#pragma warning disable CS0067 // no page is loaded, so no request is raised
        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;
#pragma warning restore CS0067

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context) => Filters.Add(uri);
    }

    public class CoreWebView2Environment
    {
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers) => new CoreWebView2WebResourceResponse();
    }

    public class CoreWebView2WebResourceResponse { }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        public CoreWebView2WebResourceResponse Response { get; set; }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public Core.CoreWebView2 CoreWebView2 { get; } = new Core.CoreWebView2();
    }
}

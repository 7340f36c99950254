using System.Collections.Generic;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin
{
    public static class WebView2Extensions
    {
        /// <summary>
        /// Blocks the browser's requests to the URLs that the lines name (WebView2 filter patterns).
        /// </summary>
        public static void InitFilterUrl(this WebView2 browser, IEnumerable<string> urls, CoreWebView2WebResourceContext context)
        {
            var core = browser.CoreWebView2;
            foreach (var url in urls)
            {
                if (!string.IsNullOrEmpty(url)) core.AddWebResourceRequestedFilter(url, context);
            }
            core.WebResourceRequested += (s, e) => e.Response = core.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
        }
    }
}

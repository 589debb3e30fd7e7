// Stand-in for Android.Webkit, Android.Views and Android.Net.Http (Mono.Android): a WebView that
// raises its clients' callbacks as Android does, without a renderer or a network, and a cookie
// store kept per host. The site's pages are their addresses; StandIn.Device says whether the
// device is online and whether the site's certificate is good.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Views;
using StandIn;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View
    {
        public ViewStates Visibility { get; set; }
        public bool VerticalScrollBarEnabled { get; set; } = true;
    }
}

namespace Android.Net.Http
{
    public class SslError
    {
    }
}

namespace Android.Webkit
{
    public enum ClientError
    {
        HostLookup = -2,
        Connect = -6
    }

    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class JsResult
    {
        public bool Confirmed { get; private set; }

        public void Confirm() => Confirmed = true;
    }

    /// <summary>The stand-in has no Proceed: a load with a certificate error never goes on.</summary>
    public class SslErrorHandler
    {
        public void Cancel()
        {
        }
    }

    public class WebViewClient
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;

        public virtual void OnPageFinished(WebView view, string url)
        {
        }

        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Net.Http.SslError error) =>
            handler.Cancel();

        public virtual void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description,
            string failingUrl)
        {
        }
    }

    public class WebChromeClient
    {
        public virtual bool OnJsAlert(WebView view, string url, string message, JsResult result) => false;
    }

    public class WebView : View
    {
        private readonly List<string> _history = new List<string>();
        private int _index = -1;

        public WebSettings Settings { get; } = new WebSettings();
        public WebViewClient Client { get; private set; } = new WebViewClient();
        public WebChromeClient ChromeClient { get; private set; } = new WebChromeClient();

        /// <summary>The page shown; null when no load has come through.</summary>
        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client) => Client = client;

        public void SetWebChromeClient(WebChromeClient client) => ChromeClient = client;

        public void LoadUrl(string url) => Device.Post(() => Load(url, true));

        public void Reload() => Device.Post(() => Load(Url, false));

        public bool CanGoBack() => _index > 0;

        public void GoBack() => Device.Post(() => Load(_history[--_index], false));

        /// <summary>The user taps a link; the client may take it over first.</summary>
        public void Tap(string url)
        {
            if (!Client.ShouldOverrideUrlLoading(this, url))
                Load(url, true);
        }

        /// <summary>The page calls alert(message); the page waits until the result is confirmed.</summary>
        public JsResult Alert(string message)
        {
            var result = new JsResult();
            ChromeClient.OnJsAlert(this, Url, message, result);
            return result;
        }

        private void Load(string url, bool addToHistory)
        {
            if (Device.Online && !Device.CertificateGood)
            {
                Client.OnReceivedSslError(this, new SslErrorHandler(), new Net.Http.SslError());
                Url = null;
                return;
            }
            if (addToHistory)
            {
                _history.RemoveRange(_index + 1, _history.Count - _index - 1);
                _history.Add(url);
                _index++;
            }
            Url = url;
            if (!Device.Online)
                Client.OnReceivedError(this, ClientError.HostLookup, "net::ERR_NAME_NOT_RESOLVED", url);
            Client.OnPageFinished(this, url);
        }
    }

    public class CookieManager
    {
        private readonly Dictionary<string, Dictionary<string, string>> _hosts =
            new Dictionary<string, Dictionary<string, string>>();
        private bool _accept = true;

        public static CookieManager Instance { get; internal set; } = new CookieManager();

        public void SetAcceptCookie(bool accept) => _accept = accept;

        /// <summary>Keeps the cookie's name=value under the url's host; its attributes are dropped.</summary>
        public void SetCookie(string url, string value)
        {
            if (!_accept)
                return;
            var pair = value.Split(';')[0].Split('=', 2);
            Cookies(url)[pair[0].Trim()] = pair.Length > 1 ? pair[1].Trim() : "";
        }

        public string GetCookie(string url)
        {
            var cookies = Cookies(url);
            return cookies.Count == 0 ? null : string.Join("; ", cookies.Select(c => c.Key + "=" + c.Value));
        }

        /// <summary>The cookies live in memory as long as the device does, so there is nothing to write.</summary>
        public void Flush()
        {
        }

        private Dictionary<string, string> Cookies(string url)
        {
            var host = url.Contains("://") ? new Uri(url).Host : url.Split('/')[0];
            if (!_hosts.TryGetValue(host, out var cookies))
                _hosts[host] = cookies = new Dictionary<string, string>();
            return cookies;
        }
    }
}

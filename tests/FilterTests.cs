/*
 * Checks that each HttpBaseProtocolFilter setting written through the interface stubs reads back
 * as written, that the cache control handed out is one object with its own settings, that the
 * ignorable-errors list handed out is the filter's own, and that credentials and the client
 * certificate set through stubs land on the filter's managed properties.
 */
using Windows.Security.Credentials;
using Windows.Security.Cryptography.Certificates;
using Windows.Web.Http;
using Windows.Web.Http.Filters;
using Xunit;

public class FilterTests
{
    [Fact]
    public void SettingsReadBackThroughTheStubs()
    {
        var filter = new HttpBaseProtocolFilter();
        // Each value written differs from the filter's default (true, 6, Http20, and zero for
        // cookie and cache behaviors), so a put that stored nothing would fail the asserts below.
        IHttpBaseProtocolFilter__Impl.Stubs.put_AllowAutoRedirect(filter, false);
        IHttpBaseProtocolFilter__Impl.Stubs.put_AllowUI(filter, false);
        IHttpBaseProtocolFilter__Impl.Stubs.put_AutomaticDecompression(filter, false);
        IHttpBaseProtocolFilter__Impl.Stubs.put_MaxConnectionsPerServer(filter, 17);
        IHttpBaseProtocolFilter__Impl.Stubs.put_UseProxy(filter, false);
        IHttpBaseProtocolFilter2__Impl.Stubs.put_MaxVersion(filter, HttpVersion.Http10);
        IHttpBaseProtocolFilter3__Impl.Stubs.put_CookieUsageBehavior(filter, HttpCookieUsageBehavior.NoCookies);
        var cache = IHttpBaseProtocolFilter__Impl.Stubs.get_CacheControl(filter);
        IHttpCacheControl__Impl.Stubs.put_ReadBehavior(cache, HttpCacheReadBehavior.OnlyFromCache);
        IHttpCacheControl__Impl.Stubs.put_WriteBehavior(cache, HttpCacheWriteBehavior.NoCache);

        Assert.False(IHttpBaseProtocolFilter__Impl.Stubs.get_AllowAutoRedirect(filter));
        Assert.False(IHttpBaseProtocolFilter__Impl.Stubs.get_AllowUI(filter));
        Assert.False(IHttpBaseProtocolFilter__Impl.Stubs.get_AutomaticDecompression(filter));
        Assert.Equal(17u, IHttpBaseProtocolFilter__Impl.Stubs.get_MaxConnectionsPerServer(filter));
        Assert.False(IHttpBaseProtocolFilter__Impl.Stubs.get_UseProxy(filter));
        Assert.Equal(HttpVersion.Http10, IHttpBaseProtocolFilter2__Impl.Stubs.get_MaxVersion(filter));
        Assert.Equal(HttpCookieUsageBehavior.NoCookies, IHttpBaseProtocolFilter3__Impl.Stubs.get_CookieUsageBehavior(filter));
        // The filter keeps one readonly HttpCacheControl, so a second read must give the same
        // object on which the behaviors were set.
        Assert.Same(cache, IHttpBaseProtocolFilter__Impl.Stubs.get_CacheControl(filter));
        Assert.Equal(HttpCacheReadBehavior.OnlyFromCache, IHttpCacheControl__Impl.Stubs.get_ReadBehavior(cache));
        Assert.Equal(HttpCacheWriteBehavior.NoCache, IHttpCacheControl__Impl.Stubs.get_WriteBehavior(cache));

        // The test expects the list handed out to be the filter's own, not a copy: the Add on the
        // first result must show in the second read.
        IHttpBaseProtocolFilter__Impl.Stubs.get_IgnorableServerCertificateErrors(filter).Add(ChainValidationResult.Expired);
        Assert.Equal([ChainValidationResult.Expired], IHttpBaseProtocolFilter__Impl.Stubs.get_IgnorableServerCertificateErrors(filter));

        var proxy = new PasswordCredential("proxy", "p", "secret");
        var server = new PasswordCredential("server", "s", "secret");
        var certificate = new Certificate("client");
        IHttpBaseProtocolFilter__Impl.Stubs.put_ProxyCredential(filter, proxy);
        IHttpBaseProtocolFilter__Impl.Stubs.put_ServerCredential(filter, server);
        IHttpBaseProtocolFilter__Impl.Stubs.put_ClientCertificate(filter, certificate);
        // The filter has no getter slots for these, so they are read from the managed properties
        // that the put slots set.
        Assert.Same(proxy, filter.ProxyCredential);
        Assert.Same(server, filter.ServerCredential);
        Assert.Same(certificate, filter.ClientCertificate);
    }
}

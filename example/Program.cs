// The calling application's part: it creates a filter and uses it through the marshalling stubs.
using System;
using Windows.Web.Http;
using Windows.Web.Http.Filters;

// Every later call passes this object as the wrapper. Each interface (IHttpBaseProtocolFilter,
// IHttpBaseProtocolFilter2, IHttpBaseProtocolFilter4, IHttpFilter) is looked up on it separately
// and cached.
var filter = new HttpBaseProtocolFilter();
IHttpBaseProtocolFilter__Impl.Stubs.put_AllowAutoRedirect(filter, false);
IHttpBaseProtocolFilter__Impl.Stubs.put_MaxConnectionsPerServer(filter, 4);
// The same filter is reached through a second interface. Its pointer comes from a separate
// QueryInterface, not from the one used above.
IHttpBaseProtocolFilter2__Impl.Stubs.put_MaxVersion(filter, HttpVersion.Http11);
// CacheControl is a separate object, and ReadBehavior is set on it rather than on the filter.
IHttpCacheControl__Impl.Stubs.put_ReadBehavior(IHttpBaseProtocolFilter__Impl.Stubs.get_CacheControl(filter), HttpCacheReadBehavior.MostRecent);

Console.WriteLine($"AllowAutoRedirect: {IHttpBaseProtocolFilter__Impl.Stubs.get_AllowAutoRedirect(filter)}");
Console.WriteLine($"MaxConnectionsPerServer: {IHttpBaseProtocolFilter__Impl.Stubs.get_MaxConnectionsPerServer(filter)}");
Console.WriteLine($"MaxVersion: {IHttpBaseProtocolFilter2__Impl.Stubs.get_MaxVersion(filter)}");
Console.WriteLine($"CacheControl.ReadBehavior: {IHttpCacheControl__Impl.Stubs.get_ReadBehavior(IHttpBaseProtocolFilter__Impl.Stubs.get_CacheControl(filter))}");

// The handler is registered before the request is sent, so it is in place when the server's
// certificate is checked.
IHttpBaseProtocolFilter4__Impl.Stubs.add_ServerCustomValidationRequested(filter, (sender, args) =>
{
    var certificate = IHttpServerCustomValidationRequestedEventArgs__Impl.Stubs.get_ServerCertificate(args);
    var errors = IHttpServerCustomValidationRequestedEventArgs__Impl.Stubs.get_ServerCertificateErrors(args);
    Console.WriteLine($"Certificate for {certificate.Subject}: errors [{string.Join(", ", errors)}], accepted");
});
var response = IHttpFilter__Impl.Stubs.SendRequestAsync(filter, new HttpRequestMessage(HttpMethod.Get, new Uri("https://example.test/hello"))).GetResults();
// The content stubs take a System.__ComObject as their target, so the result is cast. The cast
// throws if the returned object is not a wrapper.
var content = (System.__ComObject)IHttpResponseMessage__Impl.Stubs.get_Content(response);
IHttpContent__Impl.Stubs.TryComputeLength(content, out ulong length);
// The cast prints the status code as a number, for example 200, rather than the enum's name.
Console.WriteLine($"{(int)IHttpResponseMessage__Impl.Stubs.get_StatusCode(response)} {IHttpResponseMessage__Impl.Stubs.get_ReasonPhrase(response)}, {IHttpResponseMessage__Impl.Stubs.get_Version(response)}");
Console.WriteLine($"Content ({length} bytes): {IHttpContent__Impl.Stubs.ReadAsStringAsync(content).GetResults()}");

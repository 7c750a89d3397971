using System;
using System.IO;
using System.Text;
using Windows.Storage.Streams;
using Windows.Web.Http;
using Windows.Web.Http.Filters;
using Windows.Web.Http.Headers;
using Xunit;

public class HttpTests
{
    /// <summary>
    /// GetResults can be called at once because SendRequest hands back an operation that is already
    /// complete; these tests send only http URIs, so no validation handler runs.
    /// </summary>
    internal static HttpResponseMessage Send(HttpBaseProtocolFilter filter, string uri) =>
        IHttpFilter__Impl.Stubs.SendRequestAsync(filter, new HttpRequestMessage(HttpMethod.Get, new Uri(uri))).GetResults();

    [Fact]
    public void EachResponseAnswersItsRequest()
    {
        var filter = new HttpBaseProtocolFilter();
        // Http11 differs from the default Http20, so the version assert shows that the response
        // takes the filter's MaxVersion.
        IHttpBaseProtocolFilter2__Impl.Stubs.put_MaxVersion(filter, HttpVersion.Http11);
        foreach (string uri in new[] { "http://example.test/a", "http://example.test/b?c=1" })
        {
            HttpResponseMessage response = Send(filter, uri);
            Assert.Equal(HttpStatusCode.Ok, IHttpResponseMessage__Impl.Stubs.get_StatusCode(response));
            Assert.Equal("OK", IHttpResponseMessage__Impl.Stubs.get_ReasonPhrase(response));
            Assert.Equal(HttpVersion.Http11, IHttpResponseMessage__Impl.Stubs.get_Version(response));
            Assert.Same(response.Headers, IHttpResponseMessage__Impl.Stubs.get_Headers(response));
            var content = (System.__ComObject)IHttpResponseMessage__Impl.Stubs.get_Content(response);
            Assert.Equal($"GET {uri}", IHttpContent__Impl.Stubs.ReadAsStringAsync(content).GetResults());
        }
    }

    [Fact]
    public void ContentStubsComputeFromTheText()
    {
        var content = (System.__ComObject)IHttpResponseMessage__Impl.Stubs.get_Content(Send(new HttpBaseProtocolFilter(), "http://example.test/grüße"));
        string text = IHttpContent__Impl.Stubs.ReadAsStringAsync(content).GetResults();
        ulong size = (ulong)Encoding.UTF8.GetByteCount(text);
        // This assert makes sure the text holds characters of more than one UTF-8 byte, so the
        // length checks below tell bytes from chars.
        Assert.NotEqual((ulong)text.Length, size);

        HttpContentHeaderCollection headers = IHttpContent__Impl.Stubs.get_Headers(content);
        Assert.Equal(size, headers.ContentLength);
        Assert.Equal("text/plain; charset=UTF-8", headers["Content-Type"]);
        Assert.Equal(size, IHttpContent__Impl.Stubs.BufferAllAsync(content).GetResults());
        Assert.Equal(size, IHttpContent__Impl.Stubs.ReadAsBufferAsync(content).GetResults().Length);
        Assert.True(IHttpContent__Impl.Stubs.TryComputeLength(content, out ulong length));
        Assert.Equal(size, length);
        Assert.Equal(text, new StreamReader(IHttpContent__Impl.Stubs.ReadAsInputStreamAsync(content).GetResults().AsStreamForRead()).ReadToEnd());
        var stream = new InMemoryRandomAccessStream();
        // The slot's result is the count of bytes written, which must equal the UTF-8 size of the
        // text.
        Assert.Equal(size, IHttpContent__Impl.Stubs.WriteToStreamAsync(content, stream).GetResults());
        Assert.Equal(text, new StreamReader(stream.AsStreamForRead()).ReadToEnd());
    }

    [Fact]
    public void ContentLengthAndHeadersAppendedWithoutValidation()
    {
        var content = new HttpStringContent("body");
        // A number here and null below take both paths of put_ContentLength: a boxed value sets
        // the length and null clears it.
        IHttpContentHeaderCollection__Impl.Stubs.put_ContentLength(content.Headers, 1234);
        Assert.Equal(1234UL, content.Headers.ContentLength);
        IHttpContentHeaderCollection__Impl.Stubs.put_ContentLength(content.Headers, null);
        Assert.Null(content.Headers.ContentLength);

        Assert.True(IHttpContentHeaderCollection__Impl.Stubs.TryAppendWithoutValidation(content.Headers, "X-Trace", "1"));
        // The refused empty name leaves X-Trace at "1"; an append under an existing name would
        // instead have joined the values with ", ".
        Assert.False(IHttpContentHeaderCollection__Impl.Stubs.TryAppendWithoutValidation(content.Headers, "", "2"));
        Assert.Equal("1", content.Headers["X-Trace"]);
        var request = new HttpRequestMessage(HttpMethod.Get, new Uri("http://example.test/"));
        Assert.True(IHttpRequestHeaderCollection__Impl.Stubs.TryAppendWithoutValidation(request.Headers, "Accept", "text/plain"));
        Assert.False(IHttpRequestHeaderCollection__Impl.Stubs.TryAppendWithoutValidation(request.Headers, "", "text/html"));
        Assert.Equal("text/plain", request.Headers["Accept"]);
    }
}

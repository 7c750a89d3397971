/*
 * These tests cover the ServerCustomValidationRequested event of HttpBaseProtocolFilter, called
 * through the generated __Impl.Stubs entry points. They check what the handler sees, that Reject
 * fails the send, and that removing a handler by its token stops further calls.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using Windows.Security.Cryptography.Certificates;
using Windows.Web.Http;
using Windows.Web.Http.Filters;
using Xunit;
using Args = Windows.Web.Http.Filters.IHttpServerCustomValidationRequestedEventArgs__Impl.Stubs;
using Filter4 = Windows.Web.Http.Filters.IHttpBaseProtocolFilter4__Impl.Stubs;

public class ValidationTests
{
    [Fact]
    public void HandlerReadsTheArgsAndAccepts()
    {
        var filter = new HttpBaseProtocolFilter();
        var request = new HttpRequestMessage(HttpMethod.Get, new Uri("https://secure.example.test/x"));
        object sender = null;
        HttpRequestMessage seenRequest = null;
        Certificate certificate = null;
        IReadOnlyList<ChainValidationResult> errors = null;
        IReadOnlyList<Certificate> intermediates = null;
        // The handler stores its arguments in locals so they can be asserted after the send
        // returns.
        Filter4.add_ServerCustomValidationRequested(filter, (s, args) =>
        {
            sender = s;
            seenRequest = Args.get_RequestMessage(args);
            certificate = Args.get_ServerCertificate(args);
            errors = Args.get_ServerCertificateErrors(args);
            intermediates = Args.get_ServerIntermediateCertificates(args);
        });

        // GetResults is read without awaiting, so the result is checked as soon as
        // SendRequestAsync returns.
        HttpResponseMessage response = IHttpFilter__Impl.Stubs.SendRequestAsync(filter, request).GetResults();
        Assert.Equal(HttpStatusCode.Ok, IHttpResponseMessage__Impl.Stubs.get_StatusCode(response));
        Assert.Same(filter, sender);
        Assert.Same(request, seenRequest);
        Assert.Equal("secure.example.test", certificate.Subject);
        Assert.Equal([ChainValidationResult.Untrusted], errors);
        Assert.Empty(intermediates);

        // Once Untrusted is ignorable, the handler still runs on the next send, but with an empty
        // error list that overwrites errors.
        IHttpBaseProtocolFilter__Impl.Stubs.get_IgnorableServerCertificateErrors(filter).Add(ChainValidationResult.Untrusted);
        HttpTests.Send(filter, "https://secure.example.test/y");
        Assert.Empty(errors);
    }

    [Fact]
    public void RejectFailsTheOperation()
    {
        var filter = new HttpBaseProtocolFilter();
        Filter4.add_ServerCustomValidationRequested(filter, (s, args) => Args.Reject(args));
        var operation = IHttpFilter__Impl.Stubs.SendRequestAsync(filter, new HttpRequestMessage(HttpMethod.Get, new Uri("https://example.test/")));
        // The rejection surfaces when GetResults is read, not when SendRequestAsync is called.
        Assert.Throws<AuthenticationException>(() => operation.GetResults());
    }

    [Fact]
    public void RemovedHandlerIsNotCalledAgain()
    {
        var filter = new HttpBaseProtocolFilter();
        int removed = 0, kept = 0;
        var token = Filter4.add_ServerCustomValidationRequested(filter, (s, args) => removed++);
        Filter4.add_ServerCustomValidationRequested(filter, (s, args) => kept++);
        HttpTests.Send(filter, "https://example.test/1");
        Filter4.remove_ServerCustomValidationRequested(filter, token);
        HttpTests.Send(filter, "https://example.test/2");
        // The removed handler ran only for the first send, and the kept handler ran for both.
        Assert.Equal((1, 2), (removed, kept));
        // A null handler is refused with ArgumentException instead of being registered.
        Assert.Throws<ArgumentException>(() => Filter4.add_ServerCustomValidationRequested(filter, null));
    }
}

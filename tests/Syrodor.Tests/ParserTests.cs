/*
 * Feeds literal JSON envelopes to the parsers through an in-memory stream and checks the typed
 * results. A successful envelope yields the mapped Data object. A refused envelope throws
 * FailedApiRequest, which carries the server's Message. The forgot-password parser reports whether
 * one address or several came back.
 */
using System.Text;
using Syrodor.Core.Models;
using Syrodor.Core.Parsers;
using Syrodor.Core.Requests;
using Xunit;

namespace Syrodor.Tests;

public class ParserTests
{
    /// <summary>
    /// Wraps the text as UTF-8 bytes so each parser reads it the same way it reads a response body.
    /// </summary>
    static Stream Json(string text) => new MemoryStream(Encoding.UTF8.GetBytes(text));

    [Fact]
    public void SuccessfulEnvelopeGivesItsData()
    {
        var session = new ApiParser<Session>().Parse(Json(
            "{\"Success\":true,\"Message\":\"\",\"Data\":{\"SessionID\":\"s-1\",\"Member\":{\"PersonID\":7,\"FirstName\":\"Ann\",\"IsSyrodorMember\":true}}}"));

        Assert.Equal("s-1", session.Id);
        // PersonID inside Member becomes the session user's Id, and IsSyrodorMember true becomes
        // CanAccessReferences.
        Assert.Equal(7, session.User.Id);
        Assert.True(session.CanAccessReferences);
    }

    [Fact]
    public void RefusedEnvelopeRaisesFailedApiRequestWithTheServersMessage()
    {
        var error = Assert.Throws<FailedApiRequest>(() =>
            new ApiParser<object>().Parse(Json("{\"Success\":false,\"Message\":\"Unknown user\",\"Data\":null}")));

        Assert.Equal("Unknown user", error.Message);
    }

    [Fact]
    public void ForgotPasswordResponseConfirmsOneAddressAndListsSeveral()
    {
        var one = new ForgotPasswordParser().Parse(Json(
            "{\"Success\":true,\"Message\":\"\",\"Data\":[{\"Email\":\"a@example.com\",\"EmailID\":1,\"Type\":0}]}"));
        var several = new ForgotPasswordParser().Parse(Json(
            "{\"Success\":true,\"Message\":\"\",\"Data\":[{\"Email\":\"a@example.com\",\"EmailID\":1},{\"Email\":\"b@example.com\",\"EmailID\":2}]}"));

        Assert.True(one.IsUnambiguous);
        Assert.Equal("a@example.com", one.DefaultAddress);
        Assert.False(several.IsUnambiguous);
        Assert.Equal(new[] { "a@example.com", "b@example.com" }, several.Emails.Select(e => e.Address));
    }
}

/*
 * Checks how TinyMessengerHub delivers the app's event types. Only subscribers of the published
 * type get a message, a filter can refuse one, and disposing the subscription token stops
 * delivery. The assembly attribute turns off parallel runs for every test class here.
 */
using Syrodor.Core.Events;
using TinyMessenger;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syrodor.Tests;

public class MessengerTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test gets its own hub with no
    /// leftover subscriptions.
    /// </summary>
    readonly TinyMessengerHub hub = new TinyMessengerHub();

    [Fact]
    public void DeliversByMessageTypeWithoutReadingTheSender()
    {
        SignInFailedEvent failed = null;
        var started = 0;
        hub.Subscribe<SignInFailedEvent>(e => failed = e, true);
        hub.Subscribe<SignInStartedEvent>(e => started++, true);

        hub.Publish(new SignInFailedEvent("wrong password"));

        Assert.Equal("wrong password", failed.Message);
        Assert.Equal(0, started);
    }

    [Fact]
    public void FilterDecidesDelivery()
    {
        var received = new List<string>();
        hub.Subscribe<SignInFailedEvent>(e => received.Add(e.Message), e => e.Message.StartsWith("a"), true);

        hub.Publish(new SignInFailedEvent("accepted"));
        hub.Publish(new SignInFailedEvent("refused"));

        Assert.Equal(new[] { "accepted" }, received);
    }

    [Fact]
    public void DisposingTheTokenUnsubscribes()
    {
        var count = 0;
        var token = hub.Subscribe<SyncStartedEvent>(e => count++, true);
        hub.Publish(new SyncStartedEvent());

        token.Dispose();
        hub.Publish(new SyncStartedEvent());

        Assert.Equal(1, count);
    }
}

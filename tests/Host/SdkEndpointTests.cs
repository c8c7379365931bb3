/*
 * Checks DataService calls sent through the running host's TCP SDK endpoint, kept in a collection
 * that runs without parallel tests. The constructor of each test opens a SmartLinkConnection on
 * the fixture's TCP port, which sends the process's DataService calls to the host. Dispose turns
 * the callback off, then aborts and clears DataService.serviceProxy so later tests no longer reach
 * this host. The fixture's WebKey must be set, meaning the host started and answered the login
 * frame.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Pelreria.SmartLinkSDK;
using Pelreria.SmartLinkSDK.DAL;
using Xunit;

namespace Backend.Tests.Host
{
    /// <summary>
    /// While a SmartLinkConnection on the TCP port is open, every DataService call of the process goes
    /// to the host: these tests run alone, after the others.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class SdkEndpointCollection
    {
        public const string Name = "SDK endpoint";
    }

    /// <summary>
    /// DataService through a SmartLinkConnection opened on the running host's TCP SDK endpoint.
    /// </summary>
    [Collection(SdkEndpointCollection.Name)]
    public class SdkEndpointTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly HostFixture host;

        public SdkEndpointTests(HostFixture host)
        {
            this.host = host;
            Assert.NotNull(host.WebKey);
            // The connection is only constructed, never stored; while it is open, DataService
            // calls go to the host.
            new SmartLinkConnection("localhost", host.TcpPort);
        }

        public void Dispose()
        {
            // Callbacks are turned off before the proxy is aborted, and nulling serviceProxy
            // leaves no proxy to this host behind for later tests.
            SmartLinkCall.DisableCallback();
            DataService.serviceProxy.Abort();
            DataService.serviceProxy = null;
        }

        private static SmartLinkDataRow Card(string userName)
        {
            SmartLinkDataRow card = new SmartLinkDataRow();
            // Card number 1 is set and numbers 2 to 5 are empty; CARDACCESSLEVELS is added as an
            // empty table rather than left out.
            foreach (string[] pair in new[] { new[] { "USERNAME", userName }, new[] { "CARDNUMBER1", "00054321" }, new[] { "CARDNUMBER2", "" },
                new[] { "CARDNUMBER3", "" }, new[] { "CARDNUMBER4", "" }, new[] { "CARDNUMBER5", "" }, new[] { "ID", "99" } })
                card.Add(pair[0], new SmartLinkDataValue(pair[1]));
            card.Add("CARDACCESSLEVELS", new SmartLinkDataTable());
            return card;
        }

        [Fact]
        public void CardAddedThroughTheEndpointIsReadBackThroughIt()
        {
            int id = DataService.AddCard(host.WebKey, Card("Evans"));

            Assert.Equal("Evans", ((SmartLinkDataValue)DataService.GetCard(host.WebKey, id, null)["USERNAME"]).Value);
            // The card is in the host's SmartLink library, under the host's session.
            Assert.Equal("Evans", HostFixture.Field(host.SmartLink("WEBKEY=" + host.WebKey, "COMMAND=GETCARDINFO", "CARDID=" + id), "USERNAME"));
        }

        [Fact]
        public void RegisteredClientReceivesTheEventOfAChange()
        {
            List<string> events = new List<string>();
            ManualResetEvent received = new ManualResetEvent(false);
            // The event handler records each event text and signals; the state handler ignores its
            // input. The list is locked both here and in the assertion below.
            SmartLinkCall.EnableCallback("", (length, input) => { lock (events) events.Add(input); received.Set(); }, (length, input) => { });

            int id = DataService.AddCard(host.WebKey, Card("Foster"));

            // Waits up to ten seconds for a first event, then looks for the ADDCARD event whose
            // P1ID is the new card's id, since other events may arrive too.
            Assert.True(received.WaitOne(10000), "no event");
            lock (events)
                Assert.Contains(events, e => HostFixture.Field(e, "ETXT") == "ADDCARD" && HostFixture.Field(e, "P1ID") == id.ToString());
        }
    }
}

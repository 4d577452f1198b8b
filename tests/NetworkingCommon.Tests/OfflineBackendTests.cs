using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;

namespace NetworkingCommon.Tests
{
    public class OfflineBackendTests
    {
        [Fact]
        public async Task NetworkMgrStubAnswersAsOffline()
        {
            INetworkMgrImpl network = new NetworkMgrStub();

            Assert.Equal(ChannelProperty.Unreliable, network.GetChannelProperty(0));
            Assert.Equal(ChannelProperty.ReliableSequenced, network.GetChannelProperty(1));
            List<TemporaryMessageEntry> messages;
            Assert.False(network.GetTemporaryMessage(1, 2, out messages));
            Assert.Null(messages);
            Assert.Equal(IdentityProvider.Unknown, await network.GetIdentityProvider("player"));
        }
    }

    public class TemporaryMessageEntryTests
    {
        [Fact]
        public void SetThenCopyFromCarriesTheMessage()
        {
            var loc = new Common.Vector2 { X = 1.5f, Y = -2f };
            var entry = new TemporaryMessageEntry();
            entry.Set(3, 2, new short[] { 7, 8 }, loc);
            var copy = new TemporaryMessageEntry();
            copy.CopyFrom(entry);

            Assert.Equal(3, copy.map);
            Assert.Equal(loc, copy.loc);
            Assert.Equal(2, copy.messageLength);
            Assert.Equal(new short[] { 7, 8 }, copy.message[0..2]);
        }

        [Fact]
        public void SetAboveMaxWordsThrows()
        {
            var words = new short[TemporaryMessageEntry.MAX_WORDS + 1];
            Assert.Throws<System.Exception>(() => new TemporaryMessageEntry().Set(0, (byte)words.Length, words, new Common.Vector2()));
        }
    }
}

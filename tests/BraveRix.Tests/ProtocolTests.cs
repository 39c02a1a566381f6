/*
 * Serializes a desk-selection reply with protobuf-net and reads it back, checking that its
 * repeated players list keeps order and fields, including a coin total of 5000000000, above the
 * 32-bit range.
 */
using System.IO;
using FishNetMsgProtocol;
using Xunit;

namespace BraveRix.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void SelectDeskReplyKeepsItsPlayers()
        {
            var rsp = new SRspSelectDesk { state = 1, deskid = 3 };
            rsp.players.Add(new SeatPlayer { seatindex = 0, nick = "a", tatolcoin = 5000000000L });
            rsp.players.Add(new SeatPlayer { seatindex = 2, nick = "b" });
            var ms = new MemoryStream();
            ProtoBuf.Serializer.Serialize(ms, rsp);
            // Rewinds the stream so Deserialize reads from its start.
            ms.Position = 0;
            var back = ProtoBuf.Serializer.Deserialize<SRspSelectDesk>(ms);
            Assert.Equal(3, back.deskid);
            Assert.Equal(2, back.players.Count);
            Assert.Equal("b", back.players[1].nick);
            Assert.Equal(2, back.players[1].seatindex);
            Assert.Equal(5000000000L, back.players[0].tatolcoin);
        }
    }
}

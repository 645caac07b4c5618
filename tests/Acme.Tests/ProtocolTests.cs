using System.IO;
using Acme.Protoes;
using ProtoBuf;
using Xunit;

namespace Acme.Tests
{
    public class ProtocolTests
    {
        static T RoundTrip<T>(T msg)
        {
            using (var ms = new MemoryStream())
            {
                Serializer.Serialize(ms, msg);
                ms.Position = 0;
                return Serializer.Deserialize<T>(ms);
            }
        }

        [Fact]
        public void ValidateTokenReplyKeepsItsPlayerInfoList()
        {
            var msg = new SC_User_ValidateToken { ErrCode = 0, RecommondNickName = "nick" };
            msg.PlayerInfoList.Add(new User_PlayerInfo { PlayerId = "p1", NickName = "a", HeadId = 3, PlayerLv = 7 });
            msg.PlayerInfoList.Add(new User_PlayerInfo { PlayerId = "p2" });

            var back = RoundTrip(msg);

            Assert.Equal("nick", back.RecommondNickName);
            Assert.Equal(new[] { "p1", "p2" }, back.PlayerInfoList.ConvertAll(p => p.PlayerId));
            Assert.Equal(3, back.PlayerInfoList[0].HeadId);
            Assert.Equal(7, back.PlayerInfoList[0].PlayerLv);
        }
    }
}

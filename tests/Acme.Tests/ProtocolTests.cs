/*
 * Round-trips two reply messages through protobuf-net's static Serializer. It checks that nested
 * repeated lists keep their order and fields, including an entry left at defaults, a zero count
 * and a mail without attachments.
 */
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
                // Serialize leaves the position at the end. Without the rewind, Deserialize would
                // read nothing and return an empty message.
                ms.Position = 0;
                return Serializer.Deserialize<T>(ms);
            }
        }

        [Fact]
        public void ValidateTokenReplyKeepsItsPlayerInfoList()
        {
            var msg = new SC_User_ValidateToken { ErrCode = 0, RecommondNickName = "nick" };
            msg.PlayerInfoList.Add(new User_PlayerInfo { PlayerId = "p1", NickName = "a", HeadId = 3, PlayerLv = 7 });
            // Only the id is set here; the other fields stay at their defaults.
            msg.PlayerInfoList.Add(new User_PlayerInfo { PlayerId = "p2" });

            var back = RoundTrip(msg);

            Assert.Equal("nick", back.RecommondNickName);
            Assert.Equal(new[] { "p1", "p2" }, back.PlayerInfoList.ConvertAll(p => p.PlayerId));
            Assert.Equal(3, back.PlayerInfoList[0].HeadId);
            Assert.Equal(7, back.PlayerInfoList[0].PlayerLv);
        }

        [Fact]
        public void MailListReplyKeepsEachMailsAttachments()
        {
            var msg = new SC_Mail_GetMailList { ErrCode = 0, CurSeg = 1, MaxSeg = 2 };
            var first = new Mail_MailData { MailId = "m1", MailType = Mail_MailType.MailType_Sys, MailStatus = Mail_MailStatus.Status_UnRead };
            first.TCList.Add(new TC { Tid = 101, Cnt = 5 });
            // The zero count must still keep its element in the list, which the Tid list check
            // covers.
            first.TCList.Add(new TC { Tid = 102, Cnt = 0 });
            msg.MailDataList.Add(first);
            msg.MailDataList.Add(new Mail_MailData { MailId = "m2", Title = "t" });

            var back = RoundTrip(msg);

            Assert.Equal(2, back.MaxSeg);
            Assert.Equal(new[] { "m1", "m2" }, back.MailDataList.ConvertAll(m => m.MailId));
            Assert.Equal(Mail_MailType.MailType_Sys, back.MailDataList[0].MailType);
            Assert.Equal(new[] { 101, 102 }, back.MailDataList[0].TCList.ConvertAll(tc => tc.Tid));
            Assert.Equal(5, back.MailDataList[0].TCList[0].Cnt);
            // Assert.Empty throws on null, so the missing attachments must come back as an empty
            // list, not null.
            Assert.Empty(back.MailDataList[1].TCList);
            Assert.Equal("t", back.MailDataList[1].Title);
        }
    }
}

/*
 * Checks that PbSerializer, used as a protobuf-net TypeModel, writes byte-for-byte the same
 * encoding as the library's default runtime model, and that each model decodes what the other
 * writes. Bytes and Read wrap a model around a MemoryStream. SameOnTheWire uses the runtime output
 * as the reference and re-encodes every decoded message to compare against it. The messages cover
 * repeated nested items, negative signed values and a deeply nested battle record.
 */
using System.IO;
using Acme.Client;
using Acme.Protoes;
using ProtoBuf.Meta;
using Xunit;

namespace Acme.Tests
{
    public class PbSerializerTests
    {
        /// <summary>
        /// Both fields are typed as TypeModel so the same helpers drive either model.
        /// </summary>
        static readonly TypeModel Pb = new PbSerializer();
        static readonly TypeModel Runtime = RuntimeTypeModel.Default;

        static byte[] Bytes(TypeModel model, object msg)
        {
            using (var ms = new MemoryStream())
            {
                model.Serialize(ms, msg);
                // ToArray copies the whole stream regardless of its position, so no rewind is
                // needed here.
                return ms.ToArray();
            }
        }

        static T Read<T>(TypeModel model, byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
                return (T)model.Deserialize(ms, null, typeof(T));
        }

        // Both models write the same bytes, and each reads the other's bytes back to the same message.
        static byte[] SameOnTheWire<T>(T msg)
        {
            var bytes = Bytes(Runtime, msg);
            Assert.Equal(bytes, Bytes(Pb, msg));
            // Re-encoding the decoded message compares every field at once through its bytes.
            Assert.Equal(bytes, Bytes(Runtime, Read<T>(Pb, bytes)));
            Assert.Equal(bytes, Bytes(Pb, Read<T>(Runtime, bytes)));
            return bytes;
        }

        [Fact]
        public void HookDataWithItemListsIsTheSameOnTheWire()
        {
            // 1700000000000 does not fit in 32 bits and -1 is negative, so both 64-bit fields are
            // exercised beyond small positive values.
            var hook = new Hook_HookData { CurHookId = 3, MyMaxHookId = 9, LastSettleTime_ProductItems = 1700000000000, LastSettleTime_DropItems = -1 };
            hook.ProductItems.Add(new TC { Tid = 0x01000001, Cnt = 20 });
            hook.DropItems.Add(new TC { Tid = 0x02000005, Cnt = 1 });
            hook.DropItems.Add(new TC { Tid = 0x04000002, Cnt = 2 });

            SameOnTheWire(hook);
            // Index 1 is the second DropItems entry added, so this also checks that the order of
            // repeated items is kept.
            Assert.Equal(2, Read<Hook_HookData>(Pb, Bytes(Runtime, hook)).DropItems[1].Cnt);
        }

        [Fact]
        public void DisconnectReasonIsZigZagOnTheWire()
        {
            var bytes = SameOnTheWire(new GC_Sys_ReadyToDisconnectClient { DisconnectReason = -3 });
            // The tag byte 0x08 is field 1 with varint wire type. ZigZag maps -3 to (-3 << 1) ^
            // (-3 >> 31) = 5, which fits in the single byte 0x05.
            Assert.Equal(new byte[] { 0x08, 0x05 }, bytes);
        }

        [Fact]
        public void UseRuneReplyReadsZigZagFields()
        {
            var reply = new FC_Fight_UseRune { ErrCode = -3, SeaterId = 2, CabaId = 7, TarChaId = -1, ActiveTime = 150, ToCDTime = 300 };

            // This test checks one direction only: the runtime model writes and Pb reads.
            var back = Read<FC_Fight_UseRune>(Pb, Bytes(Runtime, reply));

            // Negative ErrCode and TarChaId must come back as the same signed values, not as large
            // unsigned ones.
            Assert.Equal(-3, back.ErrCode);
            Assert.Equal(2, back.SeaterId);
            Assert.Equal(-1, back.TarChaId);
            Assert.Equal(300, back.ToCDTime);
        }

        [Fact]
        public void BattleRecordWithNestedFightDataIsTheSameOnTheWire()
        {
            var summoner = new G_Fight_SummonerData { FeeData = new G_Fight_FeeData { FeeVal = 2.5f, LastCalcFeeTime = 40 }, NetStatus = 1 };
            var card = new G_Fight_CardData { AutoId = 1, Tid = 0x02000005, Lv = 3 };
            card.CabaDataList.Add(new G_CabaData { SlotId = 1, CabalaId = 11, CabalaLevel = 2 });
            summoner.OrgCardsInPool.Add(card);
            summoner.ChaList.Add(new G_Fight_ChaData { ChaId = 5, ChaPos = 12, Hp = 30, MaxHp = 40, IsBorn = true, TransferData = new Fight_ChaTransferData { ChaId = 5, TransferToPos = 13 } });
            var result = new SeaterFResult { SeaterId = 1, OverState = 2, SummonerAna = new Ana_Summoner(), OtherData = "" };
            result.SummonerAna.AnaData_UseMonsterCard.Add(new Ana_Summoner.AnaElem_UsedCard { CardId = 9, CardLevel = 2, Fee = 4 });
            result.SummonerAna.DiedEidList.Add(77);
            var awards = new Reason_Awards { Reason = "win" };
            awards.Awards.Add(new TC { Tid = 0x01000001, Cnt = 100 });
            result.ReasonAwardsList.Add(awards);
            // The nesting runs several levels deep: record to result to analysis to used cards,
            // and record to summoner to card to caba data. RdSeed is negative.
            var rec = new G_Fight_BattleRec
            {
                GameData = new G_Fight_GameData { Id = "g1", RandomData = new G_Fight_ManagedRandom { RdSeed = -42 }, MaxGSpeedTime = 9000, LobbyPattern = Lobby_LobbyPattern.JJ },
                EndSpeedTime = 8000,
            };
            rec.FResultList.Add(result);
            rec.SummonerDataList.Add(summoner);

            SameOnTheWire(rec);
        }
    }
}

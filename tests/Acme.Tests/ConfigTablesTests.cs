/*
 * Loads the shipped config tables and checks the lookups that screens make at start. It covers
 * language texts for "zh", the king card's level-1 hit points, function-open rows found by their
 * titles, and the arena level for zero cups.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Xunit;

namespace Acme.Tests
{
    public class ConfigTablesTests
    {
        [Fact]
        public void ShippedTables_LoadThroughResourcesSvc_AndAnswerTheLookupsScreensMakeAtStart()
        {
            TestRun.LoadShippedCfg();

            foreach (var key in new[] { "Pub_OK", "Pub_Cancel", "Pub_LoadServerList", "Pub_LoginSuccess", "Pub_Server_New" })
                Assert.NotEmpty(LangCfgCollection.Instance.GetLangByKey(key).GetContent("zh"));
            Assert.True(MonsterCardLvCfgCollection.Instance.GetLvInfo(CertainItemTid.KingCard, 1).MaxHp > 0);
            foreach (var title in new[] { "竞技场", "挑战赛", "酒馆" })
                Assert.NotNull(FuncOpenCfgCollection.Instance.GetInfoByTitle(title));
            // A player with no cups is at arena level 1.
            Assert.Equal(1, ArenaLvCfgCollection.Instance.GetArenaLvInfoByCupCnt(0).Level);
        }
    }
}

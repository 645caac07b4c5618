using System;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Acme.Blocks;
using Acme.GameServer;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Acme.Tests
{
    public class HostTests
    {
        [Fact]
        public void RunsFromDSceneThroughLoginAndServerChoiceToTheDash()
        {
            using var server = ToTheDash();
            Quit();
        }

        // Before the platform server is up, the version check offers its retry, which goes on to
        // the login once the server answers.
        [Fact]
        public void AFailedVersionCheck_IsRetriedFromItsButton()
        {
            int httpPort = GameServerTests.FreePort();
            StartTheGame(httpPort);
            RunUntil(() => Host.Screen().Contains("CheckVersionPageScript/mLbl_Content: 网络不通畅"));
            var retry = (Button)typeof(CheckVersionPageScript).GetField("mBtn_RecheckVersion", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Host.TopPage);
            Assert.True(retry.gameObject.activeSelf);
            using var server = GameServerHost.Start(httpPort, GameServerTests.FreePort());
            Host.Do("tap CheckVersionPageScript.OnReCheckVersionBtnClicked");
            RunUntil(() => Host.TopPage is UgLoginPageScript);
            Quit();
        }

        [Fact]
        public void ArenaWinThatRaisesTheLevel_EndsBackOnTheArenaPage()
        {
            using var server = ToTheDash();
            WinArena();
            Quit();
        }

        // The EVE page shows the attack case's power as the card tab does; a replay watched at 2x
        // leaves the clock at its rate, so the next live battle keeps pace with the server.
        [Fact]
        public void EveChallengeAtDoubleSpeed_ShowsTheCasePower_AndLeavesTheClockAtItsRate()
        {
            using var server = ToTheDash();
            for (int win = 0; win < 2; win++) // the page opens at level 3
            {
                WinArena();
                Host.Do("tap ArenaBattlePageScript.OnBackPage");
            }
            RunUntil(() => Host.TopPage is DashPageScript);
            var power = Regex.Match(Host.Screen(), @"CardCaseTitleViewScript/mLbl_CaseStrength: \D*(\d+)").Groups[1].Value;
            Host.Do("tap DashTabScript_PK.OnEVERankBtnClicked");
            RunUntil(() => Host.Screen().Contains("tap EVERankPageScript"));
            Assert.Contains("EVERankPageScript/mLbl_Power: 卡强: " + power + "\n", Host.Screen());
            Host.Do("tap EVERankPageScript.OnPKBtnClicked");
            RunUntil(() => Host.Screen().Contains("tap EVERankSelectElemViewScript"));
            Host.Do("tap EVERankSelectElemViewScript.OnPKBtnClicked");
            RunUntil(() => Host.TopPage is BattlePageScript);
            Host.Do("tap BattlePageScript.OnPlaySpeedBtnClicked");
            RunUntil(() => Host.TopPage is BattleSettle4EvEPageScript);
            Host.Do("tap BattleSettle4EvEPageScript.OnOKBtnClicked");
            RunUntil(() => Host.TopPage is EVERankPageScript);
            Assert.Equal(1f, Time.timeScale);
            Quit();
        }

        // Called into the JJ room, the player leaves its page and comes back by the activity tab's button.
        [Fact]
        public void JJRoom_IsEnteredAgainFromTheActivityTab_WithItsRoundAndPlayers()
        {
            using var server = ToTheDash();
            RunUntil(() => JJSvc.Instance.JJData.NextMatchTime > 0);
            RunUntil(() => Host.Screen().Contains("tap DashTabScript_ActivityClone"));
            Host.Do("tap DashTabScript_ActivityClone.OnSignBtnClicked");
            RunUntil(() => JJSvc.Instance.JJData.IsSign);
            World.JJMatchTime = DateTime.Now;
            // This match's room, not one an earlier test's match left in the service.
            RunUntil(() => Host.TopPage is JJRoomPageScript && JJSvc.Instance.JJRoom.GetJJPlayer(PlayerSvc.Instance.Player.PlayerId) != null);
            Host.Do("tap JJRoomPageScript.OnBackPage");
            RunUntil(() => Host.TopPage is DashPageScript);
            Host.Do("tap DashTabScript_ActivityClone.OnEnterJJRoom");
            RunUntil(() => Host.TopPage is JJRoomPageScript);
            Engine.Tick(1f / 30);
            var screen = Host.Screen();
            Assert.Contains("JJPlayerElemViewScript/mLbl_NickName: " + PlayerSvc.Instance.Player.NickName + "\n", screen);
            Assert.Contains("JJRoomPageScript/mLbl_Round: ", screen);
            Quit();
        }

        // A rename and a head pick return to the player's detail page, which shows the new name.
        [Fact]
        public void RenameAndHeadPick_ReturnToThePlayerDetailPage()
        {
            using var server = ToTheDash();
            Host.Do("tap MainBarView.OnPlayerInfoClicked");
            RunUntil(() => Host.TopPage is PlayerDetailPageScript);
            Host.Do("tap PlayerDetailPageScript.OnModiNickNameBtnClicked");
            RunUntil(() => Host.TopPage is ModiNickNamePageScript);
            var name = "renamed" + Environment.ProcessId;
            Host.Do("type ModiNickNamePageScript/mInput_NickName " + name);
            Host.Do("tap ModiNickNamePageScript.OnOKBtnClicked");
            RunUntil(() => PlayerSvc.Instance.Player.NickName == name);
            Engine.Tick(1f / 30);
            Assert.Contains("PlayerDetailPageScript/mLbl_NickName: " + name + "\n", Host.Screen());
            Host.Do("tap PlayerDetailPageScript.OnHeadClicked");
            RunUntil(() => Host.TopPage is ModiHeadIdPageScript);
            Host.Do("tap HeadIdViewScript#5.OnBtnClicked");
            RunUntil(() => PlayerSvc.Instance.Player.HeadId == 5);
            Engine.Tick(1f / 30);
            Assert.IsType<PlayerDetailPageScript>(Host.TopPage);
            Quit();
        }

        // From the dash: an arena win, its level-up pages, back on the arena page.
        static void WinArena()
        {
            World.FightSeconds = 1;
            RunUntil(() => Host.Screen().Contains("tap DashTabScript_PK"));
            Host.Do("tap DashTabScript_PK.OnArenaBtnClicked");
            Host.Do("tap ArenaBattlePageScript.OnBattleBtnClicked");
            RunUntil(() => Host.TopPage is BattleSettle4ArenaPageScript);
            Host.Do("tap BattleSettle4ArenaPageScript.OnOKBtnClicked");
            RunUntil(() => Host.TopPage is PlayerUpgradePageScript);
            Host.Do("tap PlayerUpgradePageScript.OnCloseBtnClicked");
            RunUntil(() => Host.TopPage is FuncOpenPageScript);
            Host.Do("tap FuncOpenPageScript.OnCloseBtnClicked");
            RunUntil(() => Host.TopPage is ArenaBattlePageScript);
        }

        static GameServerHost ToTheDash()
        {
            int httpPort = GameServerTests.FreePort();
            var server = GameServerHost.Start(httpPort, GameServerTests.FreePort());
            StartTheGame(httpPort);
            RunUntil(() => Host.TopPage is UgLoginPageScript);
            Host.Do("tap UgLoginPageScript.OnAutoRegisterClicked");
            // The server's announcement comes up over the server list.
            RunUntil(() => Host.TopPage is AnnouncementPageScript);
            Host.Do("tap AnnouncementPageScript.OnBackPage");
            RunUntil(() => Host.Screen().Contains("tap ServerElemScript"));
            // It comes up over the dash too, the first time in a run.
            bool announced = AnnouncementSvc.Instance.IsAutoShowAnnouncement;
            Host.Do("tap SelectServerPageScript.OnEnterBtnClicked");
            if (announced)
            {
                RunUntil(() => Host.TopPage is AnnouncementPageScript);
                Host.Do("tap AnnouncementPageScript.OnBackPage");
            }
            RunUntil(() => Host.TopPage is DashPageScript);
            return server;
        }

        // For a new player: no saved login that logs in by itself. The scene loads at the end of a
        // frame, which also ends the pages a test before left in PageMgr.
        static void StartTheGame(int httpPort)
        {
            Environment.SetEnvironmentVariable("ACME_U8_URL", "http://127.0.0.1:" + httpPort);
            PlayerPrefs.DeleteKey(typeof(SelfLoginEntity).FullName);
            PlayerPrefs.DeleteKey("LastLoginRst");
            Host.RegisterScenes();
            SceneManager.LoadScene("DScene");
            Engine.Tick(1f / 30);
        }

        static void Quit()
        {
            UnityEngine.Object.Destroy(AppEnv.Instance.transform.root.gameObject);
            UnityEngine.Object.Destroy(SceneBaseScript.S_CurScene.gameObject);
            Engine.Tick(0.1f);
        }

        static void RunUntil(Func<bool> done)
        {
            for (var clock = Stopwatch.StartNew(); !done(); Thread.Sleep(5))
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(30), Host.Screen());
                Engine.Tick(1f / 30);
            }
        }
    }
}

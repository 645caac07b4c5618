using System;
using System.Diagnostics;
using System.Threading;
using Acme.Blocks;
using Acme.GameServer;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.SceneManagement;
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

        [Fact]
        public void ArenaWinThatRaisesTheLevel_EndsBackOnTheArenaPage()
        {
            using var server = ToTheDash();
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
            Quit();
        }

        static GameServerHost ToTheDash()
        {
            int httpPort = GameServerTests.FreePort();
            Environment.SetEnvironmentVariable("ACME_U8_URL", "http://127.0.0.1:" + httpPort);
            var server = GameServerHost.Start(httpPort, GameServerTests.FreePort());
            // A new player: no saved login that logs in by itself.
            PlayerPrefs.DeleteKey(typeof(SelfLoginEntity).FullName);
            PlayerPrefs.DeleteKey("LastLoginRst");

            Host.RegisterScenes();
            SceneManager.LoadScene("DScene");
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

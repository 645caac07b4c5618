using System;
using System.Diagnostics;
using System.Threading;
using Acme.Blocks;
using Acme.GameServer;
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
            int httpPort = GameServerTests.FreePort();
            Environment.SetEnvironmentVariable("ACME_U8_URL", "http://127.0.0.1:" + httpPort);
            using var server = GameServerHost.Start(httpPort, GameServerTests.FreePort());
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
            Host.Do("tap SelectServerPageScript.OnEnterBtnClicked");
            // It comes up over the dash too, once.
            RunUntil(() => Host.TopPage is AnnouncementPageScript);
            Host.Do("tap AnnouncementPageScript.OnBackPage");
            RunUntil(() => Host.TopPage is DashPageScript);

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

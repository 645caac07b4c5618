/*
 * Builds an AppEnv, raises two error codes through SysEventSvc, and reads every Text under the top
 * GUI's toast layer. A code found in the ErrCode table must be toasted with its description in the
 * app's language code, and an unknown code as "err: " followed by its number, such as "err: 999".
 * Half a second of engine ticks follows each raise before the toasts are read.
 */
using System.Linq;
using Acme.Configs.CardMagic.Mgr;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Acme.Tests
{
    public class AppEnvErrorToastTests
    {
        [Fact]
        public void RaisedErrCodeIsToastedWithTheConfigText_AndAnUnknownCodeWithItsNumber()
        {
            TestRun.LoadShippedCfg();
            var go = new GameObject("AppEnv");
            var appEnv = go.AddComponent<AppEnv>();
            Engine.Tick(0.1f);

            SysEventSvc.Instance.RaiseErrEvent(1114113);
            Engine.Tick(0.5f);
            SysEventSvc.Instance.RaiseErrEvent(999);
            Engine.Tick(0.5f);

            var texts = appEnv.TopGUI.ToastLayer.GetComponentsInChildren<Text>().Select(t => t.text).ToList();
            Assert.Contains(ErrCodeCfgCollection.Instance.GetCfgRow(1114113).GetDescByLangId(appEnv.LangCode), texts);
            Assert.Contains("err: 999", texts);
            Object.Destroy(go);
            Engine.Tick(0.1f);
        }
    }
}

// Stands in for the platform server (not part of this repository): the HTTP side the client calls
// through WWW. Version check (no update needed), account register / login / auto-register, the
// server list (this stand-in's game socket), announcements and the update manifest (no files).
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Acme.GameServer
{
    public static class Platform
    {
        static readonly DateTime mStarted = DateTime.Now;

        public static HttpListener Listen(int httpPort, int gamePort)
        {
            var http = new HttpListener();
            http.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", httpPort));
            http.Start();
            new Thread(() =>
            {
                while (http.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = http.GetContext(); }
                    catch (Exception) { return; }
                    JToken body = null;
                    try
                    {
                        // A POST's form fields (login and register send the password so) join the query's.
                        var q = new NameValueCollection(ctx.Request.QueryString);
                        if (ctx.Request.HasEntityBody) q.Add(HttpUtility.ParseQueryString(new StreamReader(ctx.Request.InputStream).ReadToEnd()));
                        lock (World.Sync) body = Answer(ctx.Request.Url.AbsolutePath.ToLowerInvariant(), q, httpPort, gamePort);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("{0} failed: {1}", ctx.Request.Url, e);
                    }
                    var bytes = Encoding.UTF8.GetBytes(body == null ? "" : body.ToString(Formatting.None));
                    ctx.Response.StatusCode = body == null ? 404 : 200;
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return http;
        }

        static JToken Answer(string path, NameValueCollection q, int httpPort, int gamePort)
        {
            switch (path)
            {
                case "/vermgr/checkversion":
                    return new JObject
                    {
                        ["ErrCode"] = 0, ["ErrMsg"] = "", ["NeedUpdate"] = false, ["NewVersionCode"] = int.TryParse(q["verCode"], out var v) ? v : 0,
                        ["NewVersion"] = q["version"] ?? "", ["DownloadUrl"] = "", ["VersionDesc"] = "", ["AppEnvVars"] = "{\"Display_YKLoginBtn\":true,\"Display_WXLoginBtn\":true}",
                        ["MgtUrl"] = string.Format("http://127.0.0.1:{0}", httpPort),
                    };
                case "/user/register":
                    return Register(q["loginid"], q["loginpwd"]);
                case "/user/autoregister":
                    return Register("guest" + (World.Accounts.Count + 1), Guid.NewGuid().ToString("N").Substring(0, 8));
                case "/user/login":
                    var account = World.Accounts.FirstOrDefault(x => x.LoginId == q["loginid"]);
                    if (account == null) return Fail("Account_AccountNotExist");
                    return account.Pwd == q["loginpwd"] ? LoginData(account) : Fail("Account_PasswordIsWrong");
                case "/servermgt/getserverlist_v2":
                    return new JArray(new JObject
                    {
                        ["Id"] = 1, ["Order"] = 1, ["ServerName"] = "127.0.0.1:" + gamePort, ["Ip"] = "127.0.0.1", ["Port"] = gamePort,
                        ["AppId"] = q["appid_v2"], ["SerId"] = "1", ["Mode"] = q["mode"], ["Status"] = 0, ["Flag"] = 0, ["MinVer"] = "", ["MinVerCode"] = 0, ["Desc"] = "",
                    });
                case "/servermgt/getannouncement_v2":
                    var text = string.Format("Stand-in server since {0:yyyy-MM-dd HH:mm}: {1} accounts, {2} battles running.", mStarted, World.Accounts.Count, World.Battles.Count);
                    return new JObject { ["Id"] = 1, ["AppId"] = q["appid_v2"], ["SerId"] = q["serid"], ["Content"] = text, ["Content_EN"] = text, ["ModiTimestamp"] = mStarted.Ticks };
                case "/updpkg/getfile":
                    // The manifest lists no update files, so the client keeps its shipped tables.
                    return q["filename"] == "menifest.json" ? new JObject { ["Head"] = new JObject { ["VersionCode"] = 0 }, ["UpdFileList"] = new JArray() } : null;
            }
            return null;
        }

        static JObject Fail(string err) => new JObject { ["state"] = Cfg.Err(err) };

        static JObject Register(string loginId, string pwd)
        {
            if (string.IsNullOrEmpty(loginId)) return Fail("Account_AccountNameIsEmpty");
            if (string.IsNullOrEmpty(pwd)) return Fail("Account_PasswordIsNotValid");
            if (World.Accounts.Any(x => x.LoginId == loginId)) return Fail("Account_AccountIsExist");
            var account = new Account { Uid = World.Accounts.Count + 1, LoginId = loginId, Pwd = pwd };
            World.Accounts.Add(account);
            return LoginData(account);
        }

        /// <summary>
        /// Every login issues a new token, which the game socket's CS_User_ValidateToken checks.
        /// </summary>
        static JObject LoginData(Account account)
        {
            account.Token = Guid.NewGuid().ToString("N");
            return new JObject
            {
                ["state"] = 0,
                ["data"] = new JObject { ["loginId"] = account.LoginId, ["loginPwd"] = account.Pwd, ["userID"] = account.Uid.ToString(), ["token"] = account.Token },
            };
        }
    }
}

/*
 * Drives the startup page: it checks the app version, brings hot-update resources up to date,
 * loads configs into CfgRepo and then opens MScene. Start asks the SDK for package info. When
 * SysSvc reports that info, a version check runs, and its result either shows the retry button,
 * stops at update text with an optional download button, or goes on to resources. UpdResource
 * compares the server manifest's version with the local one, downloads and unzips each listed file
 * not yet recorded, and writes the manifest only when all succeed. Every failure shows a message
 * and the recheck button, which restarts from the version check.
 */
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// 检查版本页面
/// </summary>
public class CheckVersionPageScript : PageBaseScript
{
    #region Para
    #endregion Para

    #region Struct
    #endregion Struct

    #region Data
    /// <summary>
    /// The last version result, kept so the download button can use its DownloadUrl. It is null
    /// after a check that returned no result.
    /// </summary>
    SysSvc.VerionCheckResult mVersionRst;

    [SerializeField]
    private Button mBtn_Download;

    [SerializeField]
    private Button mBtn_RecheckVersion;

    [SerializeField]
    private Text mLbl_Content;

    [SerializeField]
    private ProgressViewScript mProgressView;

    /// <summary>
    /// Coroutines cannot return values, so DownAndUnZip reports failure through this flag. It is
    /// reset at the start of DownUpdFiles, and callers read it after yielding.
    /// </summary>
    private bool mDownloadFailed;
    #endregion Data

    #region Func
    /// <summary>
    /// Hides every button and the progress view before asking the SDK. What happens next comes from
    /// OnGetPkgInfoFinished.
    /// </summary>
    protected override void Start()
    {
        base.Start();

        mBtn_Download.gameObject.SetActive(false);
        mBtn_RecheckVersion.gameObject.SetActive(false);

        mProgressView.gameObject.SetActive(false);

        mLbl_Content.text = "正在加载包信息...";
        U8SDKInterface.Instance.GetPkgInfo();
    }

    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
       
        base.EnterPage(parent, arg);
        // These subscriptions are paired with the removals in ExitPage, so SysSvc keeps no
        // handlers pointing at a page that has left.
        SysSvc.Instance.CheckVersionFinishedEvent += OnCheckVersionFinished;
        SysSvc.Instance.OnGetPkgInfoFinished += OnGetPkgInfoFinished;
    }

    public override void ExitPage()
    {
        SysSvc.Instance.CheckVersionFinishedEvent -= OnCheckVersionFinished;
        SysSvc.Instance.OnGetPkgInfoFinished -= OnGetPkgInfoFinished;
        base.ExitPage();
    }
    #endregion Func

    #region Event
    private void OnGetPkgInfoFinished()
    {
        // Package info starts the first check through the same method as the retry button.
        this.OnReCheckVersionBtnClicked();
    }

    private void OnCheckVersionFinished(SysSvc.VerionCheckResult rst)
    {
        mVersionRst = rst;

        // The cases are checked in order: no result, a server error code, then a newer version
        // required. Only a result that passes all three reaches LoadCfg.
        if (rst == null)
        {
            mLbl_Content.text = "网络不通畅，请检查网络";
            mBtn_RecheckVersion.gameObject.SetActive(true);
            return;
        }

        if (!Acme.Server.Common.Err.ErrInfo.CheckIsSucc(rst.ErrCode))
        {
            mLbl_Content.text = rst.ErrMsg;
            mBtn_RecheckVersion.gameObject.SetActive(true);
            return;
        }

        if (rst.NeedUpdate)
        {
            string content = rst.VersionDesc;
            if (string.IsNullOrEmpty(content))
            {
                content = "有新版本，请前往下载。";
            }

            mLbl_Content.text = content;
            // Either way the page stops here. Neither the retry button nor config loading follows,
            // so without a DownloadUrl no button is shown at all.
            mBtn_Download.gameObject.SetActive(string.IsNullOrEmpty(rst.DownloadUrl) ? false : true); // 如果有下载地址,则提供此按钮
            return;
        }

        LoadCfg();
    }
    #endregion Event

    #region UI
    public void OnDownloadBtnClicked()
    {
        // Ignores a click when no result has been kept or the result has no URL.
        if (mVersionRst != null && !string.IsNullOrEmpty(mVersionRst.DownloadUrl))
        {
            U8SDKInterface.Instance.Download(mVersionRst.DownloadUrl,
                false, // 直接下载,显示系统浏览器
                true);// 下载完成后立即安装
        }
    }

    public void OnReCheckVersionBtnClicked()
    {
        // The button is hidden while a check runs, and every failure path turns it back on.
        mBtn_RecheckVersion.gameObject.SetActive(false);

        mLbl_Content.text = AppEnv.Instance.GetLangContent("Pub_CheckingVersion");

        U8PkgInfo pkgInfo = SysSvc.Instance.PkgInfo;
        Debug.Log("PkgInfo 版本号:" + string.Format("v{0}({1})", pkgInfo.VersionName, pkgInfo.VersionCode));

        // Runs as a coroutine of this page, so Unity stops it if the page's GameObject is disabled
        // or destroyed. Its result arrives through CheckVersionFinishedEvent.
        StartCoroutine(SysSvc.Instance.ReqCheckVersion(pkgInfo.AppId,
                                                       pkgInfo.VersionCode,
                                                       pkgInfo.VersionName,
                                                       pkgInfo.ChannelId));
    }
    #endregion UI

    #region 加载配置
    private void LoadCfg()
    {
        mLbl_Content.text = "正在处理资源...";
        StartCoroutine(LoadNewestCfg());
    }
    /// <summary>
    /// The callback runs only if UpdResource reaches its end. An early exit on a failed manifest
    /// fetch or download leaves configs unread and the scene unloaded.
    /// </summary>
    IEnumerator LoadNewestCfg()
    {
        yield return StartCoroutine(UpdResource(() =>
        {
            if (ReadLocalCfgToCache())
            {
                OnCfgLoaded();
            }
        }));
    }

    /// <summary>
    /// 读取本地热更新配置到内存
    /// </summary>
    private bool ReadLocalCfgToCache()
    {
        mLbl_Content.text = "正在读取资源...";

        try
        {
            // CfgRepo calls the reader once per config name. Any exception from loading lands in
            // the catch, which leaves the page on its error text with retry shown.
            Acme.Configs.CardMagic.Mgr.CfgRepo.Instance.LoadRepo(new Acme.Configs.CardMagic.Mgr.CfgRepo.CfgRepoCfg()
            {
                CfgReader = (filename) =>
                {

                    return ResourcesSvc.Instance.GetCfg(filename);
                }
            });
            return true;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            mLbl_Content.text = "读取资源出错...";
            mBtn_RecheckVersion.gameObject.SetActive(true);
            return false;
        }

    }

    /// <summary>
    /// 读取Manifest到内存
    /// </summary>
    private void ReadPcCfgToCache()
    {
        string PATH_DEV_ROOT = System.Environment.GetEnvironmentVariable("DEV_ROOT", EnvironmentVariableTarget.User);
        Acme.Configs.CardMagic.Mgr.CfgRepo.Instance.LoadRepo(new Acme.Configs.CardMagic.Mgr.CfgRepo.CfgRepoCfg()
        {
            CfgReader = (cfgName) =>
            {
                string path = PATH_DEV_ROOT + @"\Acme\Acme.Configs\Acme.Configs.CardMagic\Json\";
                return File.ReadAllBytes(path + cfgName + ".bytes");
            }
        });
    }

    /// <summary>
    /// 当配置加载完毕
    /// </summary>
    private void OnCfgLoaded()
    {
        StartCoroutine(LoadMScene());
    }

    IEnumerator LoadMScene()
    {
        yield return new WaitForSeconds(0.1f);

        PageMgr.Instance.ClearAllPages();

        SceneManager.LoadScene("MScene");
    }

    /// <summary>
    /// 更新资源下载，覆盖本地文件。
    /// </summary>
    private IEnumerator UpdResource(Action cb)
    {
        // Creates the update folder before anything is fetched, if it does not exist yet.
        if (!Directory.Exists(ResourcesSvc.Instance.UpdDir))
        {
            Directory.CreateDirectory(ResourcesSvc.Instance.UpdDir);
        }

        // The manifest is fetched first. A fetch error returns before anything local is changed.
        string menifestUrl = SysSvc.Instance.GetUpdUrl("menifest.json");

        WWW getData = new WWW(menifestUrl);
        yield return getData;

        if (!string.IsNullOrEmpty(getData.error))
        {
            Debug.Log(getData.error);
            mLbl_Content.text = "获取配置出现问题....";
            mBtn_RecheckVersion.gameObject.SetActive(true);
            yield break;
        }

        // 本地Manifest中的配置版本号(指向所需读写的资源版本)
        int localVersion = ResourcesSvc.Instance.GetLocalUpdVersionCode(SysSvc.Instance.PkgInfo.VersionCode);
        List<string> needFileList = new List<string>();

        JObject jobj = Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(getData.text);
        // 已更新版本号
        int updVersion = GetUpdVersion(jobj, ref needFileList);


        Debug.Log(string.Format("本地配置版本号{0}, 服务器发来版本号{1}+++++++++++++++++", localVersion, updVersion));

        #region 下载热更配置
        // Updates only when the server version is strictly newer. For example, local 3 and server
        // 5 downloads; local 5 and server 5 or 4 goes straight to the callback.
        if (updVersion > localVersion)
        {
            UnityEngine.Debug.Log("发现本地配置版本号不是最新，需要热更配置+++++++++++++++++");

            mLbl_Content.text = "正在更新资源...";
            mProgressView.gameObject.SetActive(true);

            #region 检查已更新文件列表
            // The stored manifest lists files already unpacked. When none is stored it starts
            // empty, so every listed file is downloaded.
            var curManifest = ResourcesSvc.Instance.ReadManifest();
            if (curManifest == null)
            {
                curManifest = new ResourcesSvc.UpdManifest();
            }

            yield return StartCoroutine(DownUpdFiles(curManifest, needFileList));
            #endregion

            // On failure the manifest is not written, so the stored version keeps its old value
            // and the next check tries again.
            if (mDownloadFailed)
            {
                mLbl_Content.text = "更新资源出现问题....";
                mProgressView.gameObject.SetActive(false);
                mBtn_RecheckVersion.gameObject.SetActive(true);
                yield break;
            }

            // 将热更文件使用的版本号改为最新版
            curManifest.VersionCode = updVersion;
            // Written only after every file succeeded. It carries the server's version and the
            // names DownUpdFiles added.
            ResourcesSvc.Instance.WriteManifest(curManifest);
            UnityEngine.Debug.Log("写入新Manifest完成+++");

            UnityEngine.Debug.Log("热更配置表完成+++++++++++++++++");
            mProgressView.gameObject.SetActive(false);
        }
        #endregion

        cb();
    }

    /// <summary>
    /// 下载热更资源
    /// </summary>
    private IEnumerator DownUpdFiles(ResourcesSvc.UpdManifest manifest, List<string> needList)
    {
        UnityEngine.Debug.Log("开始下载热更文件+++++");
        mDownloadFailed = false;
        // Files already recorded in the manifest are skipped. A new name is added only after it
        // unpacks, and the loop stops at the first failure, leaving later files untouched.
        foreach (var fileName in needList)
        {
            if (manifest.FileNames.Contains(fileName))
            {
                continue;
            }

            yield return StartCoroutine(DownAndUnZip(fileName));

            if (mDownloadFailed)
            {
                yield break;
            }

            manifest.FileNames.Add(fileName);

        }

        UnityEngine.Debug.Log("所有热更文件下载完成+++++");
    }

    private IEnumerator DownAndUnZip(string filName)
    {
        UnityEngine.Debug.Log("下载文件：" + filName + " ++++");
        var url = SysSvc.Instance.GetUpdUrl(filName);
        WWW www = new WWW(url);

        while (!www.isDone)
        {
            // Shows progress as a percentage each frame: a progress of 0.37 shows 37 of 100.
            mProgressView.SetData((int)(www.progress * 100), 100, string.Empty);
            yield return null;
        }

        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            UnityEngine.Debug.Log(www.error);
            mDownloadFailed = true;
            yield break;
        }

        if (www.isDone)
        {
            UnityEngine.Debug.Log("下载完成：" + filName + " ++++");
        }

        ICSharpCode.SharpZipLib.Zip.ZipEntry zip = null;
        // Unpacks in memory from the downloaded bytes. After each GetNextEntry the ZipInputStream
        // reads that entry's data, so the entry and the shared stream are passed together to
        // WriteUpdFile.
        ICSharpCode.SharpZipLib.Zip.ZipInputStream zipInStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(new MemoryStream(www.bytes));
        while ((zip = zipInStream.GetNextEntry()) != null)
        {
            ResourcesSvc.Instance.WriteUpdFile(zip, zipInStream);
        }
        zipInStream.Close();
    }

    /// <summary>
    /// Expects Head.VersionCode and an UpdFileList array in the manifest JSON, and drops empty
    /// names. For example, {"Head":{"VersionCode":5},"UpdFileList":["a.zip",""]} returns 5 and adds
    /// only a.zip to the list.
    /// </summary>
    private int GetUpdVersion(JObject jobj, ref List<string> needDownloadList)
    {
        int updVersion = 0;
        JObject headObj = jobj.Value<JObject>("Head");
        updVersion = headObj.Value<int>("VersionCode");

        JArray fileArray = jobj.Value<JArray>("UpdFileList");
        foreach (var item in fileArray)
        {
            var fileName = item.Value<string>();

            if (!string.IsNullOrEmpty(fileName))
            {
                needDownloadList.Add(fileName);
            }
        }

        return updVersion;
    }
    #endregion 加载配置
}

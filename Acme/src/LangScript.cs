/*
 * Localizes a Text once in Start by looking up mLangKey in LangCfgCollection for the app's
 * language code. An empty key or a missing entry leaves the authored text, and later language
 * changes are not applied.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class LangScript : MonoBehaviour
{
    [SerializeField]
    private string mLangKey = string.Empty;

    public void Start()
    {
        Text _lang = GetComponent<Text>();
        if (!string.IsNullOrEmpty(mLangKey))
        {
            LangInfo _info = Singleton<LangCfgCollection>.Instance.GetLangByKey(mLangKey);
            if (_info != null)
            {
                _lang.text = _info.GetContent(AppEnv.Instance.LangCode);
            }
        }
    }

}

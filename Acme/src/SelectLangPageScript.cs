/// <summary>
/// Each button either goes back, if its language is already active, or saves the new language code,
/// clears all pages and opens the dashboard again.
/// </summary>
public class SelectLangPageScript : TalreRia.PageBaseScript {
    public void OnEnglishBtnClicked() {
        if (AppEnv.Instance.LangCode == "en") {
            OnBackPage();
        }
        else {
            AppEnv.Instance.SaveLangCode("en");
            PageContainer.ClearAllPages();
            PageContainer.ShowPage<DashPageScript>();
        }
    }

    public void OnSimpleChineseBtnClicked() {
        if (AppEnv.Instance.LangCode == "zh") {
            OnBackPage();
        }
        else {
            AppEnv.Instance.SaveLangCode("zh");
            PageContainer.ClearAllPages();
            PageContainer.ShowPage<DashPageScript>();
        }
        
    }
    
}

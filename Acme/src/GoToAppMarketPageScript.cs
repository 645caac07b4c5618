/*
 * Page whose one button opens the app's store listing through U8SDKInterface.
 */
using TalreRia;

public class GoToAppMarketPageScript : PageBaseScript
{


    public GoToAppMarketPageScript()
    {
    }
   
    public void OnOpenAppMarketBtnClicked()
    {
        U8SDKInterface.Instance.OpenInAppMarket();
    }
}

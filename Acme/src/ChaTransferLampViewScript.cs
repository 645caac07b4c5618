/*
 * Shows or hides one lamp's lit image when the lamp container sets its state.
 */
using TalreRia;

using UnityEngine.UI;
public class ChaTransferLampViewScript : CtlCompBaseScript
{
    [UnityEngine.SerializeField]
    private Image mLamp_Light;//light

    public void SetIsLight(bool isLight)
    {
        mLamp_Light.gameObject.SetActive(isLight);
    }


}

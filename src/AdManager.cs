using UnityEngine;

public class AdManager : MonoBehaviour
{
    public void RewardVideo()
    {
        // WarExtras need not sit on the GameManager.
        AdNetwork.ShowRewardedVideo(() => FindObjectOfType<WarExtras>().fullMana = true);
    }
}

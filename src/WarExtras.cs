/*
 * Forwards shop buttons to the object tagged GameManager: full mana goes through AdManager's
 * rewarded video, and the giant and no-ads purchases go through Purchaser.
 */
using UnityEngine;

public class WarExtras : MonoBehaviour
{
    public bool fullMana;

    public void BuyFullMana()
    {
        GameObject.FindGameObjectWithTag("GameManager").GetComponent<AdManager>().RewardVideo();
    }

    public void BuyGiant()
    {
        GameObject.FindGameObjectWithTag("GameManager").GetComponent<Purchaser>().BuyGiant();
    }

    public void BuyNoAds()
    {
        GameObject.FindGameObjectWithTag("GameManager").GetComponent<Purchaser>().BuyNoAds();
    }
}

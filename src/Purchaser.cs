using UnityEngine;

public class Purchaser : MonoBehaviour
{
    public bool giant;
    public bool noAds;

    // Only a paid purchase grants the product.
    public void BuyGiant()
    {
        giant |= AppStore.Buy("giant");
    }

    public void BuyNoAds()
    {
        noAds |= AppStore.Buy("noads");
    }
}

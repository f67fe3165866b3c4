/*
 * Serializable records filled in the inspector for SkinsManager's skins and bows arrays: body-part
 * sprites or a bow sprite, a name key, prices, and owned flags that TryBuySkin sets to true.
 */
using UnityEngine;

[System.Serializable]
public class SkinInfo
{
    [Space(10)]
    [Header("Skin images")]
    public Sprite golova;
    public Sprite telo;
    public Sprite rukaVerh;
    public Sprite rukaNiz;
    public Sprite nogaVerh;
    public Sprite nogaNiz;

    public string name = string.Empty;
    public int priceHead = 50;
    public int priceBody = 50;
    public bool isOpenHead = false;
    public bool isOpenBody = false;
}

[System.Serializable]
public class BowInfo
{
    [Space(10)]
    [Header("Bow image")]
    public Sprite bow;

    public string name = string.Empty;
    public Color colorTeteva = Color.white;
    public int price;
    public bool isOpen = false;
}

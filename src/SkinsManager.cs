/*
 * Holds the shop's catalogue in three inspector-filled arrays plus the coin balance, reached
 * through the static instance set by the last Awake. Lookups go by name with Array.Find and take
 * the first match; a missing name reads as not owned, with price 0. ShopCellButton queries
 * ownership and price, then calls TryBuySkin, which checks coins, sets the owned flag and deducts
 * the price.
 */
using UnityEngine;
using static ShopCellButton.TypeShopCell;

/// <summary>
/// Same fields as SkinInfo, without the sprites.
/// </summary>
[System.Serializable]
public class SkinInfoData
{
    public string name = string.Empty;
    public int priceHead = 50;
    public int priceBody = 50;
    public bool isOpenHead = false;
    public bool isOpenBody = false;
}
/// <summary>
/// Bow fields without the sprite and string colour; the arrows array uses this type.
/// </summary>
[System.Serializable]
public class BowInfoData
{
    public string name = string.Empty;
    public int price;
    public bool isOpen = false;
}

/// <summary>
/// The shop's store: each item's price and ownership, and the player's coins.
/// </summary>
public class SkinsManager : MonoBehaviour
{
    public static SkinsManager instance;
    public int coins;
    /// <summary>
    /// One SkinInfo entry serves two cells, the Head and Body cells with the same name, each with
    /// its own price and owned flag.
    /// </summary>
    public SkinInfo[] skins = new SkinInfo[0];
    public BowInfo[] bows = new BowInfo[0];
    public BowInfoData[] arrows = new BowInfoData[0];

    void Awake()
    {
        instance = this;
    }

    public SkinInfo GetSkin(string nameSkin)
    {
        return System.Array.Find(skins, skin => skin.name == nameSkin);
    }

    public BowInfo GetBow(string nameSkin)
    {
        return System.Array.Find(bows, bow => bow.name == nameSkin);
    }

    public bool IsOpenSkinHead(string nameSkin)
    {
        return GetSkin(nameSkin)?.isOpenHead == true;
    }

    public bool IsOpenSkinBody(string nameSkin)
    {
        return GetSkin(nameSkin)?.isOpenBody == true;
    }

    public bool IsOpenSkinBow(string nameSkin)
    {
        return GetBow(nameSkin)?.isOpen == true;
    }

    public bool IsOpenSkinArrow(string nameSkin)
    {
        return System.Array.Find(arrows, arrow => arrow.name == nameSkin)?.isOpen == true;
    }

    public int GetPrice(ShopCellButton.TypeShopCell typeShopCell, string nameSkin)
    {
        if (typeShopCell == Head)
            return GetSkin(nameSkin)?.priceHead ?? 0;
        if (typeShopCell == Body)
            return GetSkin(nameSkin)?.priceBody ?? 0;
        if (typeShopCell == Bow)
            return GetBow(nameSkin)?.price ?? 0;
        // Every type other than Head, Body and Bow is looked up in arrows.
        return System.Array.Find(arrows, arrow => arrow.name == nameSkin)?.price ?? 0;
    }

    public bool TryBuySkin(ShopCellButton.TypeShopCell typeShopCell, string nameSkin)
    {
        SkinInfo skin = GetSkin(nameSkin);
        BowInfo bow = GetBow(nameSkin);
        BowInfoData arrow = System.Array.Find(arrows, item => item.name == nameSkin);
        int price = GetPrice(typeShopCell, nameSkin);
        // A price equal to coins is enough: with 50 coins, a 50-coin item is bought and coins drop
        // to 0.
        if (price > coins)
            return false;
        // Each branch needs the item to exist and be unowned. For a missing item, null is compared
        // with false, which gives false. So a missing item and an owned item both fall to the
        // final else, and coins stay untouched.
        if (typeShopCell == Head && skin?.isOpenHead == false)
            skin.isOpenHead = true;
        else if (typeShopCell == Body && skin?.isOpenBody == false)
            skin.isOpenBody = true;
        else if (typeShopCell == Bow && bow?.isOpen == false)
            bow.isOpen = true;
        else if (typeShopCell == Arrow && arrow?.isOpen == false)
            arrow.isOpen = true;
        else
            return false;
        coins -= price;
        return true;
    }
}

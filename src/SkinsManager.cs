using UnityEngine;

/// <summary>
/// Per-skin price and ownership, with separate head and body entries.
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
[System.Serializable]
public class BowInfoData
{
    public string name = string.Empty;
    public int price;
    public bool isOpen = false;
}

/*
 * Drives one shop cell: Start asks SkinsManager whether the cell's item is owned, shows the opened
 * or closed panel, and writes the price onto the closed panel. Click tries to buy an unowned item
 * through TryBuySkin, swaps the panels on success, and passes an owned item's name to the scene's
 * HeroSkins. The local isOpen is the cell's only ownership state; it is read once in Start and
 * changed only by a successful buy.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopCellButton : MonoBehaviour
{
    public GameObject openedPanel;          //Опеннд панель
    public GameObject closedPanel;          //Закрыта
    public Image iconImage;                 //ссылка на иконку
    public enum TypeShopCell { Bow, Arrow, Head, Body } 
    public TypeShopCell typeShopCell;       //что это за тип предмета
    public Sprite iconSprite;
    bool isOpen = false;             //открыт?
    /// <summary>
    /// Key matched against the name fields in SkinsManager's arrays; a name with no match reads as
    /// not owned, with price 0.
    /// </summary>
    public string nameSkin = "unknown";     //название


    void Start()
    {
        if (iconSprite && iconImage)        //заполним иконку если она подвязана
            iconImage.sprite = iconSprite;
        
        // Both panels start hidden, so neither is shown if no SkinsManager exists. SkinsManager
        // sets instance in Awake, which Unity runs before Start for objects loaded together.
        openedPanel.SetActive(false);       //выклдчим панели
        closedPanel.SetActive(false);
        if (SkinsManager.instance)          //получим инфу об открытии
        {
            if (typeShopCell == TypeShopCell.Body)
                isOpen = SkinsManager.instance.IsOpenSkinBody(nameSkin);
            else
                if (typeShopCell == TypeShopCell.Head)
                isOpen = SkinsManager.instance.IsOpenSkinHead(nameSkin);
            else
                if (typeShopCell == TypeShopCell.Bow)
                isOpen = SkinsManager.instance.IsOpenSkinBow(nameSkin);
            else
                if (typeShopCell == TypeShopCell.Arrow)
                isOpen = SkinsManager.instance.IsOpenSkinArrow(nameSkin);

            if (isOpen)                     //видимость панелей в зависимости от открытия
                openedPanel.SetActive(true);
            else
                closedPanel.SetActive(true);
        }

        RefreshPrice();                     //выведем цену для закрытых
    }


    void Update()
    {
        
    }


    /// <summary>
    /// Writes the price into the first direct child of closedPanel that has a Text component, then
    /// stops; deeper descendants are not searched.
    /// </summary>
    void RefreshPrice()                     //выведем цену для закрытых
    {
        if (closedPanel && SkinsManager.instance)
            foreach (Transform child in closedPanel.transform)
            {
                Text text = child.GetComponent<Text>();
                if (text)
                {
                    text.text = string.Empty + SkinsManager.instance.GetPrice(typeShopCell, nameSkin);
                    break;
                }
            }
    }



    public void Click()                                 //покупает и применяет скин
    {
        // A buy is tried only for a cell not yet owned. If TryBuySkin returns false (too few
        // coins, no such item, or already owned there), the panels stay as they are.
        if (!isOpen && SkinsManager.instance && SkinsManager.instance.TryBuySkin(typeShopCell, nameSkin))
            {
                isOpen = true;                              //купили - открываем
                openedPanel.SetActive(true);
                closedPanel.SetActive(false);
            }

        // Runs both after a fresh purchase and for an item already owned, so clicking an owned
        // cell applies it again. Only Body, Head and Bow have a HeroSkins call, so an Arrow cell
        // changes nothing here.
        if (isOpen)
        {
            HeroSkins skins = FindObjectOfType<HeroSkins>();        //сообщим живому объекту о скине
            if (skins)
            {
                if (typeShopCell == TypeShopCell.Body)
                    skins.ChangeBody(nameSkin, true);
                else
                    if (typeShopCell == TypeShopCell.Head)
                        skins.ChangeHead(nameSkin, true);
                    else
                       if (typeShopCell == TypeShopCell.Bow)
                        skins.ChangeBow(nameSkin, true);
            }
        }
    }

    public void ClickOkInBuyDialogWindow()                  //покупка подтверждена
    {
    }
}

/*
 * Builds a shop holding 150 coins and one "gold" entry per kind, and a hero with every sprite
 * renderer filled in. It then makes and clicks one tile per TypeShopCell value, printing whether
 * each tile opened and how many coins are left. The tests reuse the builders in Program.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using static ShopCellButton;

SkinsManager shop = Program.Shop();
HeroSkins hero = Program.Hero();
foreach (TypeShopCell typeShopCell in Enum.GetValues<TypeShopCell>())
{
    ShopCellButton tile = Program.Tile(typeShopCell);
    tile.Click();
    Console.WriteLine($"{typeShopCell}: {(tile.openedPanel.activeSelf ? "open" : "locked")}, coins {shop.coins}");
}
// A bow never worn leaves a null sprite, and the shop's bow sprite has no name either, so both
// cases print "none".
Console.WriteLine($"Hero: head {hero.golova.sprite?.name}, body {hero.telo.sprite?.name}, bow {hero.bow.sprite?.name ?? "none"}");

/// <summary>
/// The engine's part: builds the shop scene; above, starts and clicks each tile.
/// </summary>
public partial class Program
{
    public static SkinsManager Shop()
    {
        SkinsManager shop = new GameObject("Shop").AddComponent<SkinsManager>();
        shop.coins = 150;
        shop.skins = new[] { new SkinInfo { name = "gold", priceBody = 60, golova = new Sprite { name = "goldHead" }, telo = new Sprite { name = "goldBody" } } };
        shop.bows = new[] { new BowInfo { name = "gold", price = 200, bow = new Sprite() } };
        shop.arrows = new[] { new BowInfoData { name = "gold", price = 30 } };
        return shop;
    }

    public static HeroSkins Hero()
    {
        HeroSkins hero = new GameObject("Hero").AddComponent<HeroSkins>();
        // Every public SpriteRenderer field, teteva included, gets its own renderer, because
        // HeroSkins uses them without null checks.
        foreach (var field in typeof(HeroSkins).GetFields())
            if (field.FieldType == typeof(SpriteRenderer))
                field.SetValue(hero, new GameObject(field.Name).AddComponent<SpriteRenderer>());
        return hero;
    }

    public static ShopCellButton Tile(TypeShopCell typeShopCell)
    {
        ShopCellButton tile = new GameObject("Tile").AddComponent<ShopCellButton>();
        tile.typeShopCell = typeShopCell;
        tile.nameSkin = "gold";
        tile.openedPanel = new GameObject("Opened");
        tile.closedPanel = new GameObject("Closed");
        new GameObject("Price").AddComponent<Text>().transform.SetParent(tile.closedPanel.transform);
        // Awake already ran inside AddComponent, before these fields were set, so Start is sent by
        // hand only once they are.
        tile.gameObject.SendMessage("Start");
        return tile;
    }
}

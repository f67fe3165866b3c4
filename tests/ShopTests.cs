/*
 * Three facts build a fresh shop through the example's builders, click tiles, and check panels,
 * coins and the hero's sprites.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static ShopCellButton.TypeShopCell;

public class ShopTests
{
    [Fact]
    public void StartShowsOwnedOpenAndLockedPrice()
    {
        Program.Shop().skins[0].isOpenHead = true;
        ShopCellButton head = Program.Tile(Head), body = Program.Tile(Body);
        Assert.True(head.openedPanel.activeSelf && !head.closedPanel.activeSelf && body.closedPanel.activeSelf && !body.openedPanel.activeSelf);
        // The newest active Text should be the Body tile's price label, since that tile is built
        // last, so the 60 body price is expected.
        Assert.Equal("60", Object.FindObjectOfType<Text>().text);
    }

    [Fact]
    public void ClickBuysWhatCoinsCover()
    {
        SkinsManager shop = Program.Shop();
        HeroSkins hero = Program.Hero();
        ShopCellButton bow = Program.Tile(Bow), body = Program.Tile(Body);
        bow.Click();
        body.Click();
        // The 200 bow costs more than the 150 coins and is skipped, and the 60 body leaves 90.
        Assert.Equal(90, shop.coins);
        Assert.True(bow.closedPanel.activeSelf && body.openedPanel.activeSelf && !body.closedPanel.activeSelf);
        Assert.Null(hero.bow.sprite);
        Assert.Same(shop.skins[0].telo, hero.telo.sprite);
    }

    [Fact]
    public void ArrowIsSoldOnce()
    {
        SkinsManager shop = Program.Shop();
        Program.Tile(Arrow).Click();
        Assert.True(Program.Tile(Arrow).openedPanel.activeSelf);
        Assert.False(shop.TryBuySkin(Arrow, "gold"));
        Assert.False(shop.TryBuySkin(Arrow, "silver"));
        // Both refused purchases leave the coins at 150 minus the one 30 arrow.
        Assert.Equal(120, shop.coins);
    }
}

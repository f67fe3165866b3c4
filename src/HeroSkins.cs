/*
 * Copies sprites from a named SkinsManager entry onto the hero's renderers: the head, the five
 * body parts, or the bow together with the color of teteva. Each method does nothing when the name
 * is unknown, or when onlyOpen is set and the entry is not owned.
 */
using UnityEngine;

/// <summary>
/// The hero's sprites; puts on what is owned in SkinsManager.
/// </summary>
public class HeroSkins : MonoBehaviour
{
    public SpriteRenderer golova;
    public SpriteRenderer telo, rukaVerh, rukaNiz, nogaVerh, nogaNiz;
    public SpriteRenderer bow, teteva;              //лук и тетива

    public void ChangeHead(string nameSkin, bool onlyOpen)
    {
        SkinInfo skin = SkinsManager.instance.GetSkin(nameSkin);
        // With onlyOpen false, even an entry that is not owned is put on.
        if (skin != null && (skin.isOpenHead || !onlyOpen))
            golova.sprite = skin.golova;
    }

    public void ChangeBody(string nameSkin, bool onlyOpen)
    {
        SkinInfo skin = SkinsManager.instance.GetSkin(nameSkin);
        if (skin == null || (onlyOpen && !skin.isOpenBody))
            return;
        telo.sprite = skin.telo;
        rukaVerh.sprite = skin.rukaVerh;
        rukaNiz.sprite = skin.rukaNiz;
        nogaVerh.sprite = skin.nogaVerh;
        nogaNiz.sprite = skin.nogaNiz;
    }

    public void ChangeBow(string nameSkin, bool onlyOpen)
    {
        BowInfo info = SkinsManager.instance.GetBow(nameSkin);
        if (info == null || (onlyOpen && !info.isOpen))
            return;
        bow.sprite = info.bow;
        teteva.color = info.colorTeteva;
    }
}

// What a click with the interact key passes through on the player prefab (Klick): the camera the ray starts from
// (tagged MainCamera), the hover text and the window scripts it calls on the way (the crosshair is child 6 of
// the camera's child 0), and the shop script on the hub's "Kaufen" that closing all windows reaches. Each piece is
// added only where it is still missing (these parts run last), so other parts may add it too.
using UnityEngine;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void HubPart_zz_Klicken()
        {
            var kaufen = GameObject.Find("Kaufen");
            if (kaufen.GetComponent<Kaufen>() == null) Add<Kaufen>(kaufen);
        }

        static void PlayerPart_zz_Klicken(GameObject p)
        {
            var kamera = p.transform.GetChild(1).gameObject;
            kamera.tag = "MainCamera";
            var klick = p.GetComponent<Klick>();
            if (klick.Kamera == null) klick.Kamera = kamera;
            if (p.GetComponent<HoverTextSchrift>() == null) Add<HoverTextSchrift>(p);
            var steuerrung = p.GetComponent<Steuerrung>();
            if (steuerrung.JournalBG == null) steuerrung.JournalBG = Obj("JournalBG", kamera, active: false);
            if (steuerrung.AktiveKamera == null) steuerrung.AktiveKamera = kamera;
            var spieler = p.GetComponent<Spieler>();
            if (spieler.Cam == null) spieler.Cam = kamera.GetComponent<Camera>();
            if (spieler.Inventar == null) spieler.Inventar = Obj("Inventar", kamera);
            var hand = kamera.transform.GetChild(0).gameObject;
            while (hand.transform.childCount < 7) Obj("HandTeil" + hand.transform.childCount, hand);
        }
    }
}

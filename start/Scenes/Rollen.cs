// Roles: the role tracker with its page in the journal (points, unlock buttons, role dropdown), the HUD circle of the role
// ability and the role-event line (kept across scenes, as the player's HUD), the medic's workstation in the
// bunker with the kit it hands out, and on the player prefab what the role scripts reach.
using System;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void Register_Rollen()
        {
            Engine.Prefabs["Drops/RollenObjekte/Arztkoffer"] = () =>
            {
                var g = Obj("Arztkoffer", tag: "RollenObjekt_Drop");
                Add<BoxCollider>(g, b => b.size = new Vector3(0.8f, 0.3f, 0.8f));
                Add<PhotonView>(g);
                Add<RollenObjekt_Objekt>(g, r => r.Rolle = 1);
                return g;
            };
        }

        static void HubPart_Rollen()
        {
            if (GameObject.Find("RollenTracker") == null) RollenHUD();
            var platz = Obj("Arbeitsplatz_Arzt");
            platz.transform.position = new Vector3(0, 0, 20);
            Add<RollenObjekt_Arbeitsraum>(platz, a => { a.Rollennummer = 1; a.RollenObjektName = "Arztkoffer"; });
            var koffer = Obj("Rollen_Objekt", platz);
            koffer.transform.localPosition = new Vector3(0, 1.7f, 0);
            Add<BoxCollider>(koffer, b => b.size = new Vector3(0.5f, 0.5f, 0.5f));
        }

        static void RollenHUD()
        {
            var go = Obj("RollenTracker");
            Add<DDOL>(go); Add<deepl_integration>(go);
            var seite = Obj("RollenSeite", JournalSeite(RollenBuchSeite));
            var overlay = Obj("RollenOverlay", seite);
            var tracker = Add<RollenTracker>(go, t =>
            {
                t.DropDown_Rollen = Add<Dropdown>(Obj("RollenAuswahl", seite));
                t.DropDown_Rollen.onValueChanged.AddListener(_ => t.RolleAendern());
                t.TextImBuch = Label("AktiveRolle", seite).gameObject;
                t.VerfuegbarePunkte_TxtObj = Label("VerfuegbarePunkte", seite);
                t.RollenOverlay_Obj = overlay;
                t.TextInMission = Obj("RolleInMission", go, active: false);
                t.SpracheObj = GameObject.Find("Spracheinstellungen");
                (t.Nichts_OR, t.Arzt_OR, t.Medium_OR, t.Jaeger_OR) = ("None", "Doctor", "Medium", "Hunter");
                (t.Prepper_OR, t.Priester_OR, t.Psychologe_OR) = ("Prepper", "Priest", "Psychologist");
            });
            Add<RollenSeite>(seite, s => s.Rollentracker = go);
            var freischalten = new Action[] { tracker.Bool_Arzt, tracker.Bool_Medium, tracker.Bool_Jaeger, tracker.Bool_Prepper, tracker.Bool_Priester, tracker.Bool_Psychologe };
            var namen = new[] { "Arzt", "Medium", "Jaeger", "Prepper", "Priester", "Psychologe" };
            var bg = new GameObject[6];
            Add<RollenOverlay>(overlay, o =>
            {
                o.Rollentracker = go;
                (o.Verfuegbar, o.Freigeschaltet, o.Gesperrt) = (Color.yellow, Color.green, Color.gray);
                for (int i = 0; i < 6; i++)
                {
                    Add<RawImage>(bg[i] = Obj("BG_" + namen[i], overlay));
                    var knopf = Obj("Freischalten_" + namen[i], overlay);
                    Add<Button>(knopf).onClick.AddListener(new UnityEngine.Events.UnityAction(freischalten[i]));
                    o.AlleOverlays.Add(knopf);
                }
                (o.BG_Buch_Arzt, o.BG_Buch_Medium, o.BG_Buch_Jaeger, o.BG_Buch_Prepper, o.BG_Buch_Priester, o.BG_Buch_Psychologe) = (bg[0], bg[1], bg[2], bg[3], bg[4], bg[5]);
            });

            var kreis = Obj("RollenEinblendungenKreisel");
            Add<DDOL>(kreis);
            var laden = Obj("Aufladen", kreis, active: false);
            Add<RollenEinblendungKreis>(kreis, k =>
            {
                k.Kreisel = Obj("Kreisel", laden);
                Add<Image>(k.Kreisel, i => i.fillAmount = 0);
                for (int i = 0; i <= 6; i++) k.RollenLogos.Add(Obj("Logo" + i, kreis, active: false));
            });
            var zeile = Obj("RollenEinblendungen");
            Add<DDOL>(zeile); Add<deepl_integration>(zeile);
            Add<RollenEinblendungen>(zeile, r => r.EinblendungText = Label("Zeile", zeile));
            zeile.transform.GetChild(0).gameObject.SetActive(false);
        }

        static void PlayerPart_Rollen(GameObject p)
        {
            var kamera = p.transform.GetChild(1).gameObject;
            if (kamera.CompareTag("Untagged")) kamera.tag = "MainCamera";
            var ui = Obj("RollenObjektUI", p, active: false);
            for (int i = 1; i <= 6; i++) Obj("RollenObjekt" + i, ui, active: false);
            Komp<RollenSpieler>(p).RollenObjektUI = ui; // one RollenSpieler: other parts (items, mission end) may have added it

            var hand = kamera.transform.Find("Hand").gameObject;
            var st = p.GetComponent<Steuerrung>();
            var arztkoffer = Obj("ArztkofferHand", hand, active: false);
            Add<AudioSource>(arztkoffer);
            st.AlleRollenGegenstände.Add(arztkoffer);
            st.AlleRollenGegenstände.Add(Obj("PendelHand", hand, active: false));
            st.menu ??= kamera.GetComponent<Mausblick>().menu;
            st.Interaktionsmenu ??= Obj("Interaktionsmenu", p, active: false);
            st.VoicemenuGB ??= Obj("VoicemenuGB", p, active: false);
            st.VoicemenuExo ??= Obj("VoicemenuExo", p, active: false);
            st.JournalBG ??= Obj("JournalBG", p, active: false);
            if (st.Outfit == null) // the outfits Steuerrung switches every tenth frame, child i = piece i
            {
                GameObject Kleider(string name, int teile)
                {
                    var g = Obj(name, p.transform.GetChild(0).gameObject);
                    for (int i = 0; i < teile; i++) Obj(name + "_" + i, g, active: false);
                    return g;
                }
                (st.Outfit, st.Outfit_W, st.Outfit_2, st.Outfit_W_2) = (Kleider("Outfit", 4), Kleider("Outfit_W", 4), Kleider("Outfit_2", 4), Kleider("Outfit_W_2", 4));
                (st.Outfit_3, st.Outfit_W_3) = (Kleider("Outfit_3", 4), Kleider("Outfit_W_3", 4));
                (st.Outfit_Dev_Renmero, st.Outfit_Dev_Fensabex) = (Kleider("Outfit_Dev_Renmero", 1), Kleider("Outfit_Dev_Fensabex", 1));
            }

            var inv = p.GetComponent<SteuerungInventar>();
            if (inv.Ego_Weihwasser == null) { inv.Ego_Weihwasser = Obj("WeihwasserInnen", hand, active: false); Add<ObjektFunktion>(inv.Ego_Weihwasser); }
            if (inv.Drop == null) { inv.Drop = Obj("DropPunkt", p); inv.Drop.transform.localPosition = new Vector3(0, 0.15f, 0.5f); }

            // the body the roles' rays hit on another client's player: each client turns off the other players' CharacterControllers
            if (p.GetComponent<CapsuleCollider>() == null)
                Add<CapsuleCollider>(p, c => { c.isTrigger = true; c.height = 1.8f; c.radius = 0.3f; c.center = new Vector3(0, 0.9f, 0); });
            var s = p.GetComponent<Spieler>();
            s.HeilbarObj ??= Obj("Heilbar", p, active: false);
            s.HeilCollider ??= Add<BoxCollider>(Obj("HeilCollider", p), b => b.enabled = false);
            var klick = p.GetComponent<Klick>();
            klick.Kamera ??= kamera;
        }
    }
}

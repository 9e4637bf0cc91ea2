// The mission's end: the mission's progress object "Fortschritt" in the house (fortschritt, kept across
// scenes, so it reaches the hub and makes the summary there; each evidence rightly marked or left earns 10), the summary window "Fazit" with its texts in the
// hub, and the pause menu's "end mission" button with what the pause scripts look up on the way.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void HousePart_Fortschritt()
        {
            // one progress object only: the one kept across scenes (the mission's counter part may have made it in the hub) is completed
            var f = GameObject.Find("Fortschritt");
            if (f == null)
            {
                f = Obj("Fortschritt", Obj("Auftrag"));
                Add<deepl_integration>(f);
                Add<fortschritt>(f);
            }
            if (f.GetComponent<Photon.Pun.PhotonView>() == null) View(f, 501);
            f.GetComponent<fortschritt>().GeldBeweis = 10;
        }

        /// <summary>The summary names the local player's role.</summary>
        static void PlayerPart_Fazit(GameObject player)
        {
            if (player.GetComponent<RollenSpieler>() == null) Add<RollenSpieler>(player);
        }

        static void HubPart_Fazit()
        {
            var fazitObj = GameObject.Find("Fazit");
            var fenster = fazitObj.transform.GetChild(0).gameObject;
            Add<AudioSource>(fazitObj);
            var fazit = fazitObj.GetComponent<Fazit>();
            fazit.SeiteJäger = Obj("SeiteJaeger", fenster);
            fazit.SeiteKreatur = Obj("SeiteKreatur", fenster, active: false);
            foreach (var f in typeof(Fazit).GetFields().Where(f => f.FieldType == typeof(Text)))
                f.SetValue(fazit, Label(f.Name, f.Name.EndsWith("_Kreatur") || f.Name == "Ref_Kill_Kreatur" ? fazit.SeiteKreatur : fazit.SeiteJäger));
            fazit.BillyEventOverlay = Obj("BillyAuftrag", fenster, active: false);
            fazit.BillyEvent_Name_Obj = Label("BillyAuftragName", fazit.BillyEventOverlay).gameObject;
            fazit.BillyEvent_Reward_Obj = Label("BillyAuftragLohn", fazit.BillyEventOverlay).gameObject;
            fazit.BillyStimme = fazitObj.GetComponent<AudioSource>();
            fazit.BillyBelohnung = new AudioClip { name = "BillyBelohnung" };

            // the pause menu (kept across scenes): its button panel, the texts it colours, the "end mission" button
            var pause = GameObject.Find("PauseHUD").GetComponent<Pause>();
            var hud = pause.PauseChild.GetComponent<PauseHUD>();
            if (pause.Menu == null) pause.Menu = Obj("Menu", pause.PauseChild);
            if (hud.SchriftAuftragBeenden == null) hud.SchriftAuftragBeenden = Label("Text", hud.PausenMenu_Button_4, "End mission").gameObject;
            if (pause.SchriftAuftragBeenden == null) pause.SchriftAuftragBeenden = hud.SchriftAuftragBeenden;
            if (hud.SchriftLeaveLobby == null) hud.SchriftLeaveLobby = Label("Text", hud.PausenMenu_Button_5, "Leave lobby").gameObject;
            if (hud.spracherkennung_result_Text == null) hud.spracherkennung_result_Text = Label("Spracherkennung", hud.PausenMenu_Einblendungen_Sonstiges);
            if (hud.EigenerKillCount == null) hud.EigenerKillCount = Label("KillCount", hud.PausenMenu_Einblendungen_Sonstiges);
            if (hud.PausenMenu_Button_4.GetComponent<Button>() == null) Add<Button>(hud.PausenMenu_Button_4).onClick.AddListener(pause.Auftragbeenden);
        }
    }
}

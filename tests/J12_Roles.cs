using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J12_Roles
    {
        static RollenTracker tracker;
        static GameObject ich, bob;

        /// <summary>A start with the saved keys; after a while in the main menu (role names translated, the saved role
        /// back) online in the hub, with Bob, another client's player.</summary>
        static void InDenHub(params string[] gespeichert)
        {
            Game.Boot("MainMenu");
            Engine.Frames(3);
            DataToSave.Save("SpielerName", "Anna");
            for (int i = 0; i < gespeichert.Length; i += 2) DataToSave.Save(gespeichert[i], gespeichert[i + 1]);
            Game.Boot("Start2", web: true, sameFolder: true);
            Game.Until(() => GameObject.Find("PressKey") != null, 300, "the intro asks for a key");
            Input.Tap(KeyCode.Space);
            Game.Until(() => Game.Scene == "MainMenu", 10);
            Engine.Frames(300);
            Laden.OnlineKlicken();
            Game.Until(() => GameObject.FindWithTag("Player") != null, 600, "own player spawned");
            ich = GameObject.FindWithTag("Player");
            PhotonNetwork.CurrentRoom.IsOpen = true;
            var anderer = PhotonNetwork.StandIn.AddRemotePlayer("Bob");
            bob = PhotonNetwork.StandIn.Instantiate(anderer, "EigenePreFabs/Spieler_Alle", Vector3.zero, Quaternion.identity);
            PhotonNetwork.StandIn.RemoteRpc(anderer, bob.GetComponent<PhotonView>().ViewID, "RPC_NamenAnpassen", RpcTarget.AllBufferedViaServer, "Bob");
            tracker = GameObject.Find("RollenTracker").GetComponent<RollenTracker>();
            Engine.Frames(200);
        }

        /// <summary>In the mission (where Bob is downed or frightened: the hub heals and calms everyone) Anna stands at x=5
        /// facing Bob, who is 1.5 m ahead, and holds the ability key until it has fired.</summary>
        static void InDieMissionUndFaehigkeit(System.Action<Spieler> bobInDerMission)
        {
            PhotonNetwork.LoadLevel("Haus1");
            Engine.Frames(10);
            bobInDerMission(bob.GetComponent<Spieler>());
            ich.transform.position = new Vector3(5, 0, 0);
            bob.transform.position = new Vector3(5, 0, 1.5f);
            Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
            Input.Press(KeyCode.F);
            Engine.Frames(230);
            Input.Release(KeyCode.F);
            Engine.Frames(2);
        }

        [Fact]
        public void J12_a_role_unlocked_with_points_and_chosen_lets_the_medic_heal_a_downed_player_and_her_kit_heal_herself()
        {
            InDenHub("XP", "15000"); // level 101: two role points
            Input.Tap(KeyCode.J); // the journal, its bookmark to the roles page
            Engine.Frames(2);
            var fenster = GameObject.Find("Buch").transform.GetChild(0);
            fenster.Find("Lesezeichen/Rollen").GetComponent<Button>().onClick.Invoke();
            var seite = fenster.Find("Seiten").GetComponent<Demo>().pages[50].transform.Find("RollenSeite").gameObject;
            Game.Until(() => seite.activeInHierarchy, 60, "the bookmark turns to the roles page");
            Assert.Equal("2", tracker.VerfuegbarePunkte_TxtObj.text);
            var freischalten = seite.transform.Find("RollenOverlay/Freischalten_Arzt").gameObject;
            freischalten.GetComponent<Button>().onClick.Invoke();
            seite.transform.Find("RollenOverlay/Freischalten_Psychologe").GetComponent<Button>().onClick.Invoke();
            Assert.Equal("0", tracker.VerfuegbarePunkte_TxtObj.text);
            Assert.False(freischalten.activeSelf, "no points left: the unlock buttons are hidden");
            Assert.Equal("1", DataToSave.Load("Rollenfreigeschaltet_Arzt", "0"));
            Assert.Equal(new[] { "None", "Doctor", "Psychologist" }, tracker.DropDown_Rollen.options.ConvertAll(o => o.text));

            tracker.DropDown_Rollen.value = 1;
            Assert.Equal("1", DataToSave.Load("Rolle_Aktiv", null));
            Assert.Equal(1, ich.GetComponent<RollenSpieler>().AktuelleRolle_INT);
            Assert.Same(ich.GetComponent<Steuerrung>().AlleRollenGegenstände[0], ich.GetComponent<Steuerrung>().RollenGegenstand);
            Assert.True(GameObject.Find("RollenEinblendungenKreisel").transform.Find("Logo1").gameObject.activeSelf, "the circle shows the doctor's logo");
            Game.Until(() => ich.GetComponent<RollenSpieler>().Rollen_Buff_Muni == 1, 10, "the doctor has one charge");
            Input.Tap(KeyCode.J); // closes the journal
            Engine.Frame();

            // the medic's kit from her workstation in the bunker
            ich.transform.position = new Vector3(0, 0, 18.5f);
            Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
            Input.Tap(KeyCode.Mouse0);
            Engine.Frames(2);
            Assert.Equal("Arztkoffer", ich.GetComponent<RollenSpieler>().RollenObjekt);

            InDieMissionUndFaehigkeit(b => b.HP = 0);
            Assert.Equal(100, bob.GetComponent<Spieler>().HP);
            Assert.Equal(0, ich.GetComponent<RollenSpieler>().Rollen_Buff_Muni);
            Assert.Equal("Anna heals Bob", GameObject.Find("RollenEinblendungen/Zeile").GetComponent<Text>().text);
            Assert.Equal("1", DataToSave.Load("StatNew_13", "0"));

            bob.GetComponent<Spieler>().HP = 0;
            Input.Press(KeyCode.F);
            Engine.Frames(230);
            Input.Release(KeyCode.F);
            Assert.Equal(0, bob.GetComponent<Spieler>().HP); // no charge left

            Input.Tap(KeyCode.H); // the kit on the ground
            Engine.Frames(2);
            var koffer = GameObject.Find("Arztkoffer");
            Assert.NotNull(koffer);
            ich.GetComponent<Spieler>().HP = 30;
            ich.transform.GetChild(1).GetComponent<Mausblick>().xRotation = 75;
            ich.transform.GetChild(1).localRotation = Quaternion.Euler(75, 0, 0);
            Input.Tap(KeyCode.Mouse0);
            Engine.Frames(3);
            Assert.Equal(100, ich.GetComponent<Spieler>().HP);
            Assert.True(koffer == null, "the kit is used up");
        }

        [Fact]
        public void J12_the_saved_role_comes_back_on_the_next_start_and_the_psychologist_calms_a_frightened_player()
        {
            // the medium, chosen last time
            InDenHub("Rollenfreigeschaltet_Medium", "1", "Rollenfreigeschaltet_Psychologe", "1", "Rolle_Aktiv", "2");
            Assert.Equal(2, ich.GetComponent<RollenSpieler>().AktuelleRolle_INT);

            tracker.DropDown_Rollen.value = 2;
            Assert.Equal("6", DataToSave.Load("Rolle_Aktiv", null));
            Game.Until(() => ich.GetComponent<RollenSpieler>().Rollen_Buff_Muni == 3, 10, "the psychologist has three charges");
            InDieMissionUndFaehigkeit(b => b.Angst = 80);
            Assert.Equal(0, bob.GetComponent<Spieler>().Angst);
            Assert.Equal(2, ich.GetComponent<RollenSpieler>().Rollen_Buff_Muni);
            Assert.Equal("Anna calms Bob", GameObject.Find("RollenEinblendungen/Zeile").GetComponent<Text>().text);
        }
    }
}

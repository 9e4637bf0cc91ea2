/*
 * Builds a ghost's behaviour profile from its type name. One call to GeistEigenschaften finds the
 * block whose string equals Geist_Typ, overwrites a long set of boolean and numeric fields on this
 * Geist instance, and switches the five children of the scene object TP_Ort on or off. After the
 * per-type block, the method rolls the random values that all types share: the evidence trigger,
 * the interaction cooldown and the movement index. It then starts the Arachne web coroutine on one
 * client and fills the wall-text lists for types that write on walls. Only the master client sends
 * the rolled values out, through a buffered Photon RPC that reaches every client, including those
 * that join later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;
using Photon.Pun;
using Photon.Voice;
using Photon;
using UnityEngine.Rendering.HighDefinition;
using ExitGames.Client.Photon;
using PhotonHashtable = ExitGames.Client.Photon.Hashtable;
using Photon.Realtime;
using UnityEngine.SceneManagement;
using Photon.Voice.Unity;
using Photon.Voice.PUN;
using System.Linq;
using System;
using System.Runtime.CompilerServices;

public partial class Geist : MonoBehaviour {



    /// <summary>
    /// Geist_Typ must already hold the type name before this runs. Each block assigns fixed values
    /// rather than adjusting existing ones, so calling the method again for the same type resets
    /// those flags. A field that a block does not write keeps whatever it held before. The if
    /// statements are not chained with else, but their strings all differ, so at most one block
    /// runs per call. When Geist_Typ matches none of them, no per-type field changes, and the
    /// shared tail still runs on whatever BewegungsArten already contains.
    /// </summary>
    public void GeistEigenschaften() {
        // Switches the Außen child object back on if something turned it off earlier, so every
        // ghost leaves this method with that object active, whatever its type.
        if (!Außen.gameObject.activeSelf) {
            Außen.gameObject.SetActive(true);
        }
        // The test is an exact, case-sensitive string comparison, so a name with different
        // spelling, case or spacing selects no block at all. In every block EMF5 is true only
        // where ReagiertAufEMF is also true, and MinusGrade is true only where ReagiertAufTemp is
        // also true. Keep both pairs consistent when adding or editing a type.
        if (Geist_Typ == "Geist") {
            // Each block assigns a different Geist_Typ_Int. The values are not consecutive (1, 3,
            // 8, 5, 6, 9 and so on), so they cannot serve as a dense index into a per-type array.
            Geist_Typ_Int = 1;
            // These two bounds feed the Random.Range call near the end of the method. The integer
            // form of that call excludes the maximum, so this type rolls 0 to 14 before any
            // difficulty bonus.
            MinBeweiseTrigger = 0;
            MaxBeweiseTrigger = 15;
            ReagiertAufEMF = true;
            EMF5 = true;

            ReagiertAufTemp = true;
            MinusGrade = false;

            ReagiertAufBMelder = false;

            ReagiertAufGhostBox = true;



            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = true;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = true;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = false;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = false;

            HatOrb = true;

            GibtFingerabdruck = false;

            HautSpielerAn = true;

            DeaktiviertTL = true;

            ZerstoertLampen = false;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;

            GrabTod = true;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            // With int arguments, UnityEngine.Random.Range excludes the upper bound. This line
            // therefore yields 2, 3 or 4, and the Speed line below yields 3 or 4. Every client
            // that runs this method rolls its own values; only the master client's values are sent
            // in the RPC at the end.
            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            // 100 is the value almost every type uses. Only Shojo and Domowoj set 999 instead.
            AbWannSichtbar = 100;

            // The list is cleared first so it holds only this type's movement options. The tail
            // picks one entry by random index, so with the two entries added here Random.Range(0,
            // 2) returns 0 or 1 with equal chance.
            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            // GameObject.Find only finds active objects by name. If TP_Ort is inactive or missing,
            // Find returns null and the next line throws a NullReferenceException. TP_Ort also
            // needs at least five children, or GetChild fails. This type switches all five off,
            // which also undoes any child that an earlier call for a teleporting type switched on.
            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Dschinn is one of the five types that pick their own TeleportSound and switch on exactly
        // one TP_Ort child; here that is child 0. The others are Nonne, Baba Yaga, Arachne and
        // Wendigo. Its evidence range of 5 to 10 rolls 5 to 9 before the difficulty bonus.
        if (Geist_Typ == "Dschinn") {
            Geist_Typ_Int = 3;
            MinBeweiseTrigger = 5;
            MaxBeweiseTrigger = 10;
            // Both EMF flags are false for this type, which keeps the rule that EMF5 is only true
            // together with ReagiertAufEMF.
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = true;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = false;
            ReagiertAufKreide = false;
            SiehtKreide = true;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = false;

            MitMesserVerletzbar = true;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = false;

            HatOrb = false;

            GibtFingerabdruck = false;

            HautSpielerAn = false;

            DeaktiviertTL = true;

            ZerstoertLampen = true;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;

            GrabTod = false;


            SalzGrab = false;

            // Teleport is true only here and in Nonne, Baba Yaga and Arachne. Those same types
            // assign a TeleportSound further down in their blocks.
            Teleport = true;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            BewegungsArten.Clear();
            // With a single entry, the tail's Random.Range(0, 1) always returns 0, so this type
            // always gets movement value 0.
            BewegungsArten.Add(0);

            // TeleportSound is assigned only in the five teleport-related blocks. Every other type
            // leaves the field unchanged, so a ghost re-initialised from Dschinn to a type without
            // a sound keeps this clip.
            TeleportSound = TeleportSound_Dschinn;

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            // Only child 0 is switched on for this type. The link between type and child is purely
            // positional, so reordering TP_Ort's children in the scene changes which child each
            // type enables.
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(true);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Nachtmahr's bounds of 10 and 15 roll 10 to 14. That is a higher floor than the 0 used by
        // most of the earlier types.
        if (Geist_Typ == "Nachtmahr") {
            Geist_Typ_Int = 8;
            MinBeweiseTrigger = 10;
            MaxBeweiseTrigger = 15;
            ReagiertAufEMF = true;
            EMF5 = true;

            ReagiertAufTemp = true;
            MinusGrade = true;

            ReagiertAufBMelder = false;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = false;




            ReagiertAufKreuz = false;



            // Nachtmahr sets all three switching flags: light, fuse and TV. Only Poltergeist and
            // Formwandler share this exact combination. Banshee, Drak, Buruburu, Domowoj, Arachne
            // and Gargoyle set only some of the three.
            SchaltetLichtAus = true;
            SchaltetSicherungAus = true;
            SchaltetTVan = true;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = false;

            HatOrb = false;

            // GibtFingerabdruck is set per block with no link to any other flag, so each type's
            // value has to be kept in this line alone.
            GibtFingerabdruck = true;

            HautSpielerAn = false;

            DeaktiviertTL = false;

            ZerstoertLampen = false;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = true;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            // Range(2, 4) yields only 2 or 3. That is narrower than the 2 to 4 most types roll and
            // the 3 to 4 of the stricter ones.
            AggroZufallBonus = UnityEngine.Random.Range(2, 4);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            BewegungsArten.Clear();
            // A single entry, so Nachtmahr always gets movement value 0, just as Dschinn does.
            BewegungsArten.Add(0);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Nonne rolls 0 to 4, the lowest evidence range together with Poltergeist. Nonne and Baba
        // Yaga are the only types with ExoNachTeleport true, and both also have Teleport true.
        if (Geist_Typ == "Nonne") {
            Geist_Typ_Int = 5;
            MinBeweiseTrigger = 0;
            MaxBeweiseTrigger = 5;
            ReagiertAufEMF = true;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = true;

            ReagiertAufBMelder = false;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = false;
            ReagiertAufKreide = true;
            SiehtKreide = true;




            ReagiertAufKreuz = true;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = true;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = true;

            Schreit = true;

            HatOrb = false;

            GibtFingerabdruck = false;

            HautSpielerAn = false;

            DeaktiviertTL = true;

            ZerstoertLampen = false;


            KannGegenständeWerfen = true;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = true;

            Exo = true;

            Katana = false;

            Alk = false;

            // ExoNachTeleport is true here alongside Exo and Teleport. Baba Yaga sets it with Exo
            // false, so the three flags are independent and each block must set all of them.
            ExoNachTeleport = true;

            AggroZufallBonus = UnityEngine.Random.Range(3, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            // Nonne's own teleport clip replaces whatever TeleportSound held before.
            TeleportSound = TeleportSound_Nonne;

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            // For Nonne, child 1 is the only TP_Ort child switched on.
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(true);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Dämon rolls 0 to 9 before the difficulty bonus. It is one of the types that set
        // ReagiertAufWand_Blut, which makes the code after the type blocks fill the two wall-text
        // lists.
        if (Geist_Typ == "Dämon") {
            Geist_Typ_Int = 6;
            MinBeweiseTrigger = 0;
            MaxBeweiseTrigger = 10;
            ReagiertAufEMF = true;
            EMF5 = true;

            ReagiertAufTemp = true;
            MinusGrade = true;

            ReagiertAufBMelder = false;

            ReagiertAufGhostBox = true;



            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = true;




            ReagiertAufKreuz = true;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = true;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            // ReagiertAufWand_Blut controls whether the wall-text lists are filled after the type
            // blocks. It is true for Dämon, Poltergeist, Yuki Onna, Banshee, Baba Yaga and
            // Arachne.
            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;

            Schreit = true;

            HatOrb = false;

            GibtFingerabdruck = false;

            HautSpielerAn = false;

            DeaktiviertTL = false;

            ZerstoertLampen = true;


            KannGegenständeWerfen = true;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;

            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = true;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            // Range(3, 5) yields 3 or 4. Nonne, Dämon, Poltergeist, Banshee and Baba Yaga use this
            // range instead of the usual 2 to 4.
            AggroZufallBonus = UnityEngine.Random.Range(3, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Poltergeist rolls 0 to 4. Poltergeist and Buruburu are the only types with SalzGrab
        // true, and both also set GrabTod.
        if (Geist_Typ == "Poltergeist") {
            Geist_Typ_Int = 9;
            MinBeweiseTrigger = 0;
            MaxBeweiseTrigger = 5;
            ReagiertAufEMF = true;
            EMF5 = true;

            ReagiertAufTemp = false;
            MinusGrade = false;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = true;



            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = true;




            ReagiertAufKreuz = true;



            SchaltetLichtAus = true;
            SchaltetSicherungAus = true;
            SchaltetTVan = true;


            MitFlinteVerletzbar = true;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = false;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;

            Schreit = false;

            HatOrb = true;

            GibtFingerabdruck = true;

            HautSpielerAn = true;

            DeaktiviertTL = true;

            ZerstoertLampen = false;


            KannGegenständeWerfen = true;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            // GrabTod is true here and in Geist, Wiedergänger, Buruburu and Phantom; every other
            // type sets it false.
            GrabTod = true;


            SalzGrab = true;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(3, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Wiedergänger has ReagiertAufEMF false but both temperature flags true, and it rolls 0 to
        // 14.
        if (Geist_Typ == "Wiedergänger") {
            Geist_Typ_Int = 11;
            MinBeweiseTrigger = 0;
            MaxBeweiseTrigger = 15;
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = true;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = true;



            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = true;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = true;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = false;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = true;

            HatOrb = true;

            GibtFingerabdruck = false;

            HautSpielerAn = true;

            DeaktiviertTL = false;

            ZerstoertLampen = false;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = true;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Katana is set true only here and in Yuki Onna, and both blocks also set
        // MitKatanaVerletzbar. Alk is true here, in Domowoj and in Krampus.
        if (Geist_Typ == "Shojo") {
            Geist_Typ_Int = 13;
            MinBeweiseTrigger = 0;
            MaxBeweiseTrigger = 15;
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = false;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = true;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = true;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = false;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = true;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = false;

            HatOrb = false;

            GibtFingerabdruck = true;

            HautSpielerAn = true;

            DeaktiviertTL = true;

            ZerstoertLampen = false;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = true;

            Alk = true;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            // 999 replaces the usual 100. Only Shojo and Domowoj use this value.
            AbWannSichtbar = 999;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Yuki Onna rolls 0 to 14. It has EMF flags on and temperature flags off, the reverse of
        // Wiedergänger.
        if (Geist_Typ == "Yuki Onna") {
            Geist_Typ_Int = 14;
            MinBeweiseTrigger = 0;
            MaxBeweiseTrigger = 15;
            ReagiertAufEMF = true;
            EMF5 = true;

            ReagiertAufTemp = false;
            MinusGrade = false;

            ReagiertAufBMelder = false;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = true;




            ReagiertAufKreuz = true;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = false;

            MitMesserVerletzbar = false;
            // Together with Katana below, this keeps Yuki Onna in line with Shojo: the only two
            // types that set both katana flags.
            MitKatanaVerletzbar = true;

            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;

            Schreit = false;

            HatOrb = false;

            GibtFingerabdruck = false;

            HautSpielerAn = true;

            DeaktiviertTL = false;

            ZerstoertLampen = true;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = true;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Banshee rolls 5 to 9. It switches lights and fuses but not the TV.
        if (Geist_Typ == "Banshee") {
            Geist_Typ_Int = 15;
            MinBeweiseTrigger = 5;
            MaxBeweiseTrigger = 10;
            ReagiertAufEMF = true;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = false;

            ReagiertAufBMelder = false;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = false;
            ReagiertAufKreide = true;
            SiehtKreide = false;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = true;
            SchaltetSicherungAus = true;
            SchaltetTVan = false;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;

            // Schreit is set independently in every block. Here it is on together with the
            // wall-writing and knocking flags.
            Schreit = true;

            HatOrb = true;

            GibtFingerabdruck = false;

            HautSpielerAn = false;

            DeaktiviertTL = false;

            ZerstoertLampen = false;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = true;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(3, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Buruburu rolls 0 to 14. It switches only the TV on, and together with Poltergeist it is
        // one of the two SalzGrab types.
        if (Geist_Typ == "Buruburu") {
            Geist_Typ_Int = 17;
            MinBeweiseTrigger = 0;
            MaxBeweiseTrigger = 15;
            ReagiertAufEMF = true;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = true;

            ReagiertAufBMelder = false;

            ReagiertAufGhostBox = true;



            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = true;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            // TV switching without light or fuse switching is shared only with Arachne.
            SchaltetTVan = true;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = true;

            Schreit = true;

            HatOrb = true;

            GibtFingerabdruck = true;

            HautSpielerAn = true;

            DeaktiviertTL = false;

            ZerstoertLampen = false;


            KannGegenständeWerfen = true;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = true;


            SalzGrab = true;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Domowoj has the widest range before difficulty: 15 to 49.
        if (Geist_Typ == "Domowoj") {
            Geist_Typ_Int = 20;
            MinBeweiseTrigger = 15;
            MaxBeweiseTrigger = 50;
            ReagiertAufEMF = true;
            EMF5 = false;

            ReagiertAufTemp = false;
            MinusGrade = false;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = false;
            ReagiertAufKreide = false;
            SiehtKreide = false;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = false;
            // Domowoj switches only the fuse. Gargoyle shares that pattern.
            SchaltetSicherungAus = true;
            SchaltetTVan = false;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = true;

            MitMesserVerletzbar = true;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = true;

            Schreit = true;

            HatOrb = false;

            GibtFingerabdruck = false;

            HautSpielerAn = true;

            DeaktiviertTL = false;

            ZerstoertLampen = false;


            KannGegenständeWerfen = true;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = true;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            // The second of the two types that use 999 here.
            AbWannSichtbar = 999;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Baba Yaga rolls 10 to 14, teleports, and is one of the two types with ExoNachTeleport
        // true.
        if (Geist_Typ == "Baba Yaga") {
            Geist_Typ_Int = 22;
            MinBeweiseTrigger = 10;
            MaxBeweiseTrigger = 15;
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = false;

            ReagiertAufBMelder = false;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = false;
            ReagiertAufKreide = true;
            SiehtKreide = true;




            ReagiertAufKreuz = true;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;

            Schreit = true;

            HatOrb = true;

            GibtFingerabdruck = true;

            HautSpielerAn = false;

            DeaktiviertTL = true;

            ZerstoertLampen = true;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = true;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = true;

            AggroZufallBonus = UnityEngine.Random.Range(3, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            // Baba Yaga's own clip goes into the shared TeleportSound field.
            TeleportSound = TeleportSound_BabaYaga;

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            // For Baba Yaga, child 2 is the only TP_Ort child switched on.
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(true);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Drak rolls 0 to 14. It switches lights and the TV but not the fuse.
        if (Geist_Typ == "Drak") {
            Geist_Typ_Int = 24;
            MinBeweiseTrigger = 0;
            MaxBeweiseTrigger = 15;
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = false;
            MinusGrade = false;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = true;



            ReagiertAufSalz = false;
            ReagiertAufKreide = true;
            SiehtKreide = false;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = true;
            SchaltetSicherungAus = false;
            SchaltetTVan = true;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = true;

            MitMesserVerletzbar = true;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = true;

            Schreit = false;

            HatOrb = false;

            GibtFingerabdruck = true;

            HautSpielerAn = false;

            DeaktiviertTL = false;

            ZerstoertLampen = false;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            // From Drak onward every block also writes AlternativeBewegungsArtenIgnorieren. The
            // earlier blocks leave it untouched, so those types keep whatever value the field held
            // before this call.
            AlternativeBewegungsArtenIgnorieren = false;

            BewegungsArten.Clear();
            // A single entry, so Drak always gets movement value 0.
            BewegungsArten.Add(0);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Phantom rolls 40 to 59. From this block onward every type uses the 40 to 60 bounds.
        if (Geist_Typ == "Phantom") {
            Geist_Typ_Int = 26;
            MinBeweiseTrigger = 40;
            MaxBeweiseTrigger = 60;
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = false;

            ReagiertAufBMelder = false;

            ReagiertAufGhostBox = true;



            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = false;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = false;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = false;

            HatOrb = true;

            GibtFingerabdruck = false;

            HautSpielerAn = false;

            DeaktiviertTL = false;

            ZerstoertLampen = false;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            // Phantom is the last type in the list that sets GrabTod true.
            GrabTod = true;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            AlternativeBewegungsArtenIgnorieren = false;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Formwandler rolls 40 to 59 and is the only type with both shotgun flags true.
        if (Geist_Typ == "Formwandler") {
            Geist_Typ_Int = 28;
            MinBeweiseTrigger = 40;
            MaxBeweiseTrigger = 60;
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = false;
            MinusGrade = false;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = false;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = true;
            SchaltetSicherungAus = true;
            SchaltetTVan = true;


            MitFlinteVerletzbar = true;
            // The silver variant is also true for Arachne, Ghul and Werwolf, but those three set
            // the plain shotgun flag false.
            MitFlinteVerletzbar_Silber = true;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = false;

            HatOrb = false;

            GibtFingerabdruck = true;

            HautSpielerAn = false;

            DeaktiviertTL = false;

            ZerstoertLampen = false;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            AlternativeBewegungsArtenIgnorieren = false;

            BewegungsArten.Clear();
            // A single entry, so Formwandler always gets movement value 0.
            BewegungsArten.Add(0);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Arachne rolls 40 to 59. It is the only type with ÄndertFormNachTeleport and
        // TodFlinteNachTeleport set, and the only type that starts a coroutine later in this
        // method.
        if (Geist_Typ == "Arachne") {
            Geist_Typ_Int = 30;
            MinBeweiseTrigger = 40;
            MaxBeweiseTrigger = 60;
            ReagiertAufEMF = true;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = false;

            ReagiertAufBMelder = false;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = true;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = true;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = true;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;

            Schreit = true;

            HatOrb = false;

            GibtFingerabdruck = false;

            HautSpielerAn = false;

            DeaktiviertTL = true;

            ZerstoertLampen = true;


            KannGegenständeWerfen = true;


            // Both after-teleport flags are true only here, and Arachne also has Teleport true.
            ÄndertFormNachTeleport = true;
            TodFlinteNachTeleport = true;



            GrabTod = false;


            SalzGrab = false;

            Teleport = true;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            // This assignment comes before the random rolls rather than after them as in the other
            // teleport types. Nothing in between reads TeleportSound, so the order makes no
            // difference.
            TeleportSound = TeleportSound_Arachne;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            AlternativeBewegungsArtenIgnorieren = false;

            BewegungsArten.Clear();
            BewegungsArten.Add(0);
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            // For Arachne, child 3 is the only TP_Ort child switched on.
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(true);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Ghul rolls 40 to 59 and reacts to salt, chalk and the cross, but does not see chalk.
        if (Geist_Typ == "Ghul") {
            Geist_Typ_Int = 32;
            MinBeweiseTrigger = 40;
            MaxBeweiseTrigger = 60;
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = false;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = false;




            ReagiertAufKreuz = true;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = true;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = false;

            HatOrb = false;

            GibtFingerabdruck = true;

            HautSpielerAn = false;

            DeaktiviertTL = true;

            ZerstoertLampen = false;


            KannGegenständeWerfen = true;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            AlternativeBewegungsArtenIgnorieren = false;

            BewegungsArten.Clear();
            // Only value 1 is offered, so the tail's random index is always 0 and BewegungsArt is
            // always 1. Sirene, Gargoyle, Wendigo and Werwolf do the same.
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Krampus rolls 40 to 59 and is one of the three types with Alk true.
        if (Geist_Typ == "Krampus") {
            Geist_Typ_Int = 34;
            MinBeweiseTrigger = 40;
            MaxBeweiseTrigger = 60;
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = true;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = true;




            ReagiertAufKreuz = true;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = true;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = false;

            HatOrb = false;

            GibtFingerabdruck = true;

            HautSpielerAn = false;

            DeaktiviertTL = true;

            ZerstoertLampen = true;


            KannGegenständeWerfen = true;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = true;

            Katana = false;

            Alk = true;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            // Krampus is the first type in the list to set this flag true. Sirene, Gargoyle,
            // Wendigo and Werwolf set it true as well.
            AlternativeBewegungsArtenIgnorieren = true;

            BewegungsArten.Clear();
            // A single entry, so Krampus always gets movement value 0.
            BewegungsArten.Add(0);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Sirene rolls 40 to 59 and is the last of the four types with MitMesserVerletzbar true.
        if (Geist_Typ == "Sirene") {
            Geist_Typ_Int = 36;
            MinBeweiseTrigger = 40;
            MaxBeweiseTrigger = 60;
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = false;
            MinusGrade = false;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = true;



            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = false;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = false;

            MitMesserVerletzbar = true;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = true;

            HatOrb = false;

            GibtFingerabdruck = true;

            HautSpielerAn = false;

            DeaktiviertTL = false;

            ZerstoertLampen = false;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            // AlkhöreGesang is written only in this block. Every other type leaves it unchanged,
            // so a ghost re-initialised from Sirene to another type keeps it true.
            AlkhöreGesang = true;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            AlternativeBewegungsArtenIgnorieren = true;

            BewegungsArten.Clear();
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Gargoyle rolls 40 to 59. It sets the fuse flag alone, as Domowoj does.
        if (Geist_Typ == "Gargoyle") {
            Geist_Typ_Int = 38;
            MinBeweiseTrigger = 40;
            MaxBeweiseTrigger = 60;
            ReagiertAufEMF = true;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = true;

            ReagiertAufBMelder = false;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = true;




            ReagiertAufKreuz = true;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = true;
            SchaltetTVan = false;


            MitFlinteVerletzbar = true;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = false;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = false;

            HatOrb = false;

            GibtFingerabdruck = false;

            HautSpielerAn = false;

            DeaktiviertTL = true;

            ZerstoertLampen = false;


            KannGegenständeWerfen = false;


            ÄndertFormNachTeleport = false;
            // FreezeBeimLicht and TodBeiLichtAn are written only in this block. Other types keep
            // whatever values these fields held before.
            FreezeBeimLicht = true;
            TodBeiLichtAn = true;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            AlternativeBewegungsArtenIgnorieren = true;

            BewegungsArten.Clear();
            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Wendigo rolls 40 to 59. Teleport stays false, but it still gets a TeleportSound and
        // TP_Ort child 4.
        if (Geist_Typ == "Wendigo") {
            Geist_Typ_Int = 40;
            MinBeweiseTrigger = 40;
            MaxBeweiseTrigger = 60;
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = false;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = false;
            ReagiertAufKreide = true;
            SiehtKreide = true;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = false;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = true;

            HatOrb = false;

            GibtFingerabdruck = true;

            HautSpielerAn = true;

            DeaktiviertTL = false;

            ZerstoertLampen = false;


            KannGegenständeWerfen = true;


            ÄndertFormNachTeleport = false;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;
            // TeleportEntführung is written only here. Because it is a separate flag from
            // Teleport, setting it does not turn on the normal teleport behaviour that Teleport
            // controls.
            TeleportEntführung = true;

            Exo = true;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            // Grabschwächung is also written only in this block and otherwise keeps its earlier
            // value.
            Grabschwächung = true;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            Speed = UnityEngine.Random.Range(3, 5);
            AbWannSichtbar = 100;

            AlternativeBewegungsArtenIgnorieren = true;

            BewegungsArten.Clear();

            // This assignment sits between Clear and Add. It does not touch the list, so the order
            // has no effect.
            TeleportSound = TeleportSound_Wendigo;

            BewegungsArten.Add(1);

            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            // For Wendigo, child 4 is the only TP_Ort child switched on. That completes the
            // mapping: children 0 to 4 go to Dschinn, Nonne, Baba Yaga, Arachne and Wendigo.
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(true);
        }

        // Werwolf rolls 40 to 59 and is one of the types with only the silver shotgun flag true.
        if (Geist_Typ == "Werwolf") {
            Geist_Typ_Int = 42;
            MinBeweiseTrigger = 40;
            MaxBeweiseTrigger = 60;
            ReagiertAufEMF = false;
            EMF5 = false;

            ReagiertAufTemp = true;
            MinusGrade = false;

            ReagiertAufBMelder = true;

            ReagiertAufGhostBox = false;



            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = false;




            ReagiertAufKreuz = false;



            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;


            MitFlinteVerletzbar = false;
            MitFlinteVerletzbar_Silber = true;


            ReagiertAufWW = true;

            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;

            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;

            Schreit = false;

            HatOrb = false;

            GibtFingerabdruck = true;

            HautSpielerAn = false;

            DeaktiviertTL = true;

            ZerstoertLampen = false;


            KannGegenständeWerfen = true;


            ÄndertFormNachTeleport = false;
            // StartetJagdNurBeiLichtAus is written only in this block. Other types keep the
            // field's previous value.
            StartetJagdNurBeiLichtAus = true;
            TodFlinteNachTeleport = false;



            GrabTod = false;


            SalzGrab = false;

            Teleport = false;

            Exo = false;

            Katana = false;

            Alk = false;

            ExoNachTeleport = false;

            AggroZufallBonus = UnityEngine.Random.Range(2, 5);
            // Range(5, 6) can only return 5. Werwolf's speed is therefore fixed at 5, while every
            // other type rolls 3 or 4.
            Speed = UnityEngine.Random.Range(5, 6);
            AbWannSichtbar = 100;

            AlternativeBewegungsArtenIgnorieren = true;

            BewegungsArten.Clear();
            BewegungsArten.Add(1);


            Teleport_Manager_obj = GameObject.Find("TP_Ort");
            Teleport_Manager_obj.transform.GetChild(0).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(1).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(2).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(3).gameObject.SetActive(false);
            Teleport_Manager_obj.transform.GetChild(4).gameObject.SetActive(false);
        }

        // The Arachne web coroutine is started on one client only. For a player-controlled ghost,
        // that is the client that owns the PhotonView. Otherwise it is the master client. Without
        // this check, every client would start its own copy.
        if (GesteuertVonSpieler) {
            if (transform.GetComponent<PhotonView>().IsMine) {




                if (Geist_Typ == "Arachne") {
                    StartCoroutine(Fkt_Arachne_Spinnennetze());
                }

            }
        }
        else {
            // In this branch the master client starts the Arachne coroutine for ghosts that no
            // player controls.
            if (PhotonNetwork.IsMasterClient) {
                if (Geist_Typ == "Arachne") {
                    StartCoroutine(Fkt_Arachne_Spinnennetze());
                }

            }
        }


        // Wall texts are loaded only for the six types with ReagiertAufWand_Blut true.
        if (ReagiertAufWand_Blut) {

            GameObject.Find("Spracheinstellungen");


            // Entries are appended without clearing the list first. Each further call with the
            // flag set adds the full set again, so repeated initialisation leaves duplicate
            // entries.
            Wand_Texte_1.Add("Stirb,");
            Wand_Texte_1.Add("Verschwinde");
            Wand_Texte_1.Add("");
            Wand_Texte_1.Add("Stirb!");
            Wand_Texte_1.Add("Ich kann dich sehen!");
            Wand_Texte_1.Add("Ich kann dich hören!");
            Wand_Texte_1.Add("Ich weiss wer du bist");
            Wand_Texte_1.Add("Du bist hier verloren");
            Wand_Texte_1.Add("Heute ist der Tag, an dem du stirbst");
            Wand_Texte_1.Add("Renn weg, solange du noch kannst");
            Wand_Texte_1.Add("Willst du mit mir spielen?");
            Wand_Texte_1.Add("Deine Augen werden meine Trophäe sein");
            Wand_Texte_1.Add("Kannst du mich hören?");
            Wand_Texte_1.Add("Siehst du den Schatten? Das bin ich.");

            // The second list is filled the same way: appended without a clear, and only when
            // ReagiertAufWand_Blut is true.
            Wand_Texte_2.Add("ich werde dich umbringen!");
            Wand_Texte_2.Add("du wirst hier sterben!");
            Wand_Texte_2.Add("Stirb! Stirb! Stirb! Stirb! Stirb!");
            Wand_Texte_2.Add("verrecke!");
            Wand_Texte_2.Add("kein Gott kann dir helfen!");
            Wand_Texte_2.Add("dreh dich um");
            Wand_Texte_2.Add("komm in die Dunkelheit");
            Wand_Texte_2.Add("Du wirst mein nächstes Opfer");
            Wand_Texte_2.Add("Du nennst dich Jäger?");
            Wand_Texte_2.Add("Ich spüre deine Angst");
            Wand_Texte_2.Add("Du bist schwach");
            Wand_Texte_2.Add("Ich werde deiner Leiche die Haut abziehen");
            Wand_Texte_2.Add("Ich reisse dir die Gedärme raus");
            Wand_Texte_2.Add("Ich werde dein erbärmliches Leben beenden, du Fotze");
            Wand_Texte_2.Add("Ich verfluche dich und deine Nachfahren");
            Wand_Texte_2.Add("Du wirst um Gnade winseln");
            Wand_Texte_2.Add("Du wirst aus den Augen bluten");
            Wand_Texte_2.Add("Du bist mein neuer Freund");
            Wand_Texte_2.Add("Wurdest du schon mal gefoltert?");
            Wand_Texte_2.Add("Du wirst bei mir bleiben. Für immer.");
            Wand_Texte_2.Add("Weisst du wie Menschenfleisch schmeckt?");


        }

        // This uses the bounds chosen in the type block, and the integer Range excludes the
        // maximum. For example, Geist's 0 and 15 give 0 to 14, and Domowoj's 15 and 50 give 15 to
        // 49. If no block matched, the previous bounds are reused.
        BeweiseTrigger = UnityEngine.Random.Range(MinBeweiseTrigger, MaxBeweiseTrigger);

        // Schwierigkeitsgrad is read here as it stood when the method was entered. The field is
        // refreshed from GeistCreator only further down, so this bonus uses the value from before
        // this call. Example: Phantom rolls 40 to 59, and at level 3 it adds 40, giving 80 to 99.
        // A level other than 1, 2 or 3 adds nothing.
        if (Schwierigkeitsgrad == 1) {
            BeweiseTrigger += 10;
        }
        if (Schwierigkeitsgrad == 2) {
            BeweiseTrigger += 20;
        }
        if (Schwierigkeitsgrad == 3) {
            BeweiseTrigger += 40;
        }

        // Caps the trigger at 100 so the bonus cannot push it above that value.
        if (BeweiseTrigger > 100) {
            BeweiseTrigger = 100;
        }


        // All three interaction timers start at 0. The TV and fuse timers copy the light timer, so
        // they stay in step after each initialisation.
        InteraktionsDistanzSchalter = 3;
        InteraktionsTimerLicht = 0;
        InteraktionsTimerTV = InteraktionsTimerLicht;
        InteraktionsTimerSicherung = InteraktionsTimerLicht;

        // A single roll of 10 to 29 is shared by the light, TV and fuse cooldowns, so all three
        // start equal. Only the light value is included in the RPC.
        InteraktionsCoolDownLicht = UnityEngine.Random.Range(10, 30);
        InteraktionsCoolDownTV = InteraktionsCoolDownLicht;
        InteraktionsCoolDownSicherung = InteraktionsCoolDownLicht;

        // This cooldown is the same 60 for every type, whether or not ZerstoertLampen is set.
        Dauer_CoolDown_ZerstoertLampen = 60;

        // Range(0, Count) excludes Count, so the result is a valid index whenever the list has
        // entries; two entries give 0 or 1. If the list were empty, Range would return 0 and the
        // indexing on the next line would throw. Every type block adds at least one entry.
        ZufallBewegung = UnityEngine.Random.Range(0, BewegungsArten.Count);
        BewegungsArt = BewegungsArten[ZufallBewegung];

        // GameObject.Find needs an active object named GeistCreator that carries a GeistCreator
        // component; otherwise this line throws. The value read here is the one the RPC below
        // sends.
        Schwierigkeitsgrad = GameObject.Find("GeistCreator").transform.GetComponent<GeistCreator>().SchwierigkeitsGrad;

        // Only the master client sends the RPC. AllBufferedViaServer routes the call through the
        // server to every client, including this one, and keeps it in the room's buffer so that
        // clients who join later also receive it. The RPC sends the movement index ZufallBewegung,
        // not BewegungsArt itself.
        if (PhotonNetwork.IsMasterClient) {
            transform.GetComponent<PhotonView>().RPC("RPC_SyncSonstigeGeistEigenschaften", RpcTarget.AllBufferedViaServer, AggroZufallBonus, BeweiseTrigger, InteraktionsCoolDownLicht, ZufallBewegung, Speed, Schwierigkeitsgrad);
        }

        // Set at the end for every client and every type, including when Geist_Typ matched no
        // block.
        ForceAggroLevel = 1;

    }

}

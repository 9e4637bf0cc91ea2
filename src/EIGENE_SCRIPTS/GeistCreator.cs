/*
 * Keeps one networked component alive across scenes. On the Photon master client it picks a gender
 * code, draws five first-name/surname pairs, marks one pair as real and another as fake, and sends
 * them to every client through buffered RPCs. Update drives the flow: in menu scenes it builds new
 * properties once, and in play scenes it spawns the creature prefab when none exists, syncs its
 * type and controlling player, and hands it the gender and real name. Non-master clients ask the
 * master for the names once. Every client copies the shared names each frame into the Grab objects
 * under "Gräber" and the ZettelMaster on "AlleZettel".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using Photon.Pun;
using UnityEngine.SceneManagement;

/// <summary>
/// Needs a PhotonView on the same GameObject, because every RPC send and every CleanRpcBufferIfMine
/// call here looks it up with GetComponent. Start makes the object survive scene loads, so its
/// fields carry over from menu to play scene and back.
/// </summary>
public class GeistCreator : MonoBehaviour
{
    /// <summary>
    /// Player object whose PhotonView ID Update copies into SpielerDerKreaturSpielt_INT on the
    /// master each frame; this class only reads it.
    /// </summary>
    public GameObject SpielerDerKreaturSpielt;
    /// <summary>
    /// Sent as the ViewID argument of the type RPC when Update spawns a creature. Update sets it to
    /// 0 while the object field is null, and the RPC only treats values above 0 as a controlling
    /// player, so 0 means nobody controls the creature.
    /// </summary>
    public int SpielerDerKreaturSpielt_INT;
    /// <summary>
    /// Player objects hidden by RPC_DeaktiviereSpieler; Update re-activates them and empties the
    /// list while the scene named "MainMenuAfterStart" is active.
    /// </summary>
    public List<GameObject> DeaktivierteSpieler;
    /// <summary>
    /// Spawn marker found by name in play scenes; its position sets both where the creature appears
    /// and which way it faces.
    /// </summary>
    public GameObject SpawnGhost;
    /// <summary>
    /// The spawned creature. Update spawns a new one whenever this is null in a play scene, so it
    /// is set right after PhotonNetwork.Instantiate to stop a second spawn on the next frame.
    /// Clients that did not spawn it find it by tag inside the type RPC.
    /// </summary>
    public GameObject Geist;
    /// <summary>
    /// Creature type code. Update spawns only for the codes in its if chain. GeschlechtFestlegen,
    /// WarteDannNeuesGeschlecht and the end of Update's master branch force the gender code for
    /// some of them.
    /// </summary>
    public int Typ;
    /// <summary>
    /// Gender code: 0 makes ChooseNames draw first names from W_Vornamen_Liste_Original and 1 from
    /// M_Vornamen_Liste_Original. Any other value draws no first names, so the previous ones stay.
    /// </summary>
    public int ZufallGeschlecht;
    /// <summary>
    /// Value of ZufallGeschlecht when the current names were made. Update calls NeueKreatur on the
    /// master when the two differ. GeschlechtFestlegen, WarteDannNeuesGeschlecht and RPC_SaveNames
    /// write both together, which keeps that check from firing after their own changes.
    /// </summary>
    public int ZufallGeschlecht_Buffer;
    public string Level;

    /// <summary>
    /// Lets menu scenes call NeueKreatur only once. Play scenes reset it to false, so the next menu
    /// visit builds a new creature.
    /// </summary>
    public bool NeueKreaturEigenschaftenErstellt;

    /// <summary>
    /// Source lists rebuilt by Fill_Original. ChooseNames draws from copies of them.
    /// KorrigiereNamenNachGeschlecht checks the two first-name lists to tell which gender list a
    /// drawn name came from.
    /// </summary>
    public List<string> M_Vornamen_Liste_Original;
    public List<string> W_Vornamen_Liste_Original;
    public List<string> Nachnamen_Liste_Original;

    public int M_Vornamen_Liste_Original_Count;
    public int W_Vornamen_Liste_Original_Count;
    public int Nachnamen_Liste_Original_Count;
    
    /// <summary>
    /// Working copies that ChooseNames removes each drawn name from, so no name is drawn twice in
    /// one call. ChooseNames replaces them with fresh copies each time.
    /// </summary>
    public List<string> M_Vornamen_Liste_Strip;
    public List<string> W_Vornamen_Liste_Strip;
    public List<string> Nachnamen_Liste_Strip;

    /// <summary>
    /// Filled only when RPC_SaveNames arrives, in the order the master drew the five pairs;
    /// ChooseNames uses its own local lists instead.
    /// </summary>
    public List<string> Auswahl_Vorname;
    public List<string> Auswahl_Nachname;

    /// <summary>
    /// The five drawn first names, matched by number with Random_Nachname_1 to 5. Pair k is
    /// Random_Vorname_k with Random_Nachname_k, and Update writes pair k to Grab_k.
    /// </summary>
    public string Random_Vorname_1;
    public string Random_Vorname_2;
    public string Random_Vorname_3;
    public string Random_Vorname_4;
    public string Random_Vorname_5;

    /// <summary>
    /// Surnames drawn in the same call, forming pairs with Random_Vorname_1 to 5 by number.
    /// </summary>
    public string Random_Nachname_1;
    public string Random_Nachname_2;
    public string Random_Nachname_3;
    public string Random_Nachname_4;
    public string Random_Nachname_5;
       

    /// <summary>
    /// First name of the pair chosen as real. Spawning passes it to the creature's NamenFestlegen,
    /// and Update pushes it to ZettelMaster.Vorname.
    /// </summary>
    public string RichtigerVorname;
    /// <summary>
    /// First name of a second pair, always at a different position than the real pair; Update
    /// pushes it to ZettelMaster.Fake_Vorname.
    /// </summary>
    public string FakeVorname;

    /// <summary>
    /// Surnames belonging to the real and fake pairs; ChooseNames picks them at the same positions
    /// as RichtigerVorname and FakeVorname.
    /// </summary>
    public string RichtigerNachname;
    public string FakeNachname;

    /// <summary>
    /// Set once a non-master client has sent RPC_FrageHost, so Update does not send the request
    /// again each frame. It is set when the request is sent, not when the reply arrives.
    /// </summary>
    public bool NamenVomHostGeholt;
    /// <summary>
    /// Object named "Gräber", found by name. Its NamenSammlung component holds the five Grab
    /// objects that receive the drawn pairs.
    /// </summary>
    public GameObject GrabMaster;
    /// <summary>
    /// Object named "AlleZettel", found by name. Its ZettelMaster component receives the real and
    /// fake names.
    /// </summary>
    public GameObject ZettelMaster;
    /// <summary>
    /// Sent as Diff in the type RPC when Update spawns a creature.
    /// </summary>
    public int SchwierigkeitsGrad;
    /// <summary>
    /// Only cleared in this class, by KorrigiereNamenNachGeschlecht.
    /// </summary>
    public bool KorrigiereNamen;

    /// <summary>
    /// Event name and reward sent with the type RPC at spawn. The RPC then resets both to "" and 0
    /// on each client that runs it, so a value set before one spawn is not sent with the next.
    /// </summary>
    public string BillyEventName;
    public int BillyEventReward;

    /// <summary>
    /// Rebuilds the three source name lists from fixed entries. NeueKreatur runs it on the master
    /// before every new draw.
    /// </summary>
    public void Fill_Original()
    {
        // Clearing first matters because this runs once per NeueKreatur. Without it, each call
        // would append the names again, and ChooseNames could then draw the same name twice in one
        // call.
        M_Vornamen_Liste_Original.Clear();
        W_Vornamen_Liste_Original.Clear();
        Nachnamen_Liste_Original.Clear();

        //männliche Vornamen
        M_Vornamen_Liste_Original.Add("Andre");
        M_Vornamen_Liste_Original.Add("Dennis");
        M_Vornamen_Liste_Original.Add("Alexander");
        M_Vornamen_Liste_Original.Add("Marcel");
        M_Vornamen_Liste_Original.Add("Eduard");
        M_Vornamen_Liste_Original.Add("Tim");
        M_Vornamen_Liste_Original.Add("Enrico");
        M_Vornamen_Liste_Original.Add("Timo");
        M_Vornamen_Liste_Original.Add("Jonas");
        M_Vornamen_Liste_Original.Add("Dieter");
        M_Vornamen_Liste_Original.Add("Georg");
        M_Vornamen_Liste_Original.Add("Friedrich");
        M_Vornamen_Liste_Original.Add("Theodor");
        M_Vornamen_Liste_Original.Add("Sascha");
        M_Vornamen_Liste_Original.Add("Heinrich");
        M_Vornamen_Liste_Original.Add("Paul");
        M_Vornamen_Liste_Original.Add("Max");
        M_Vornamen_Liste_Original.Add("Arthur");
        M_Vornamen_Liste_Original.Add("Chris");
        M_Vornamen_Liste_Original.Add("John");
        M_Vornamen_Liste_Original.Add("Jack");
        M_Vornamen_Liste_Original.Add("Dean");
        M_Vornamen_Liste_Original.Add("Luke");
        M_Vornamen_Liste_Original.Add("Aaron");
        M_Vornamen_Liste_Original.Add("Julian");
        M_Vornamen_Liste_Original.Add("Keanu");
        M_Vornamen_Liste_Original.Add("Jeff");
        M_Vornamen_Liste_Original.Add("Tom");
        M_Vornamen_Liste_Original.Add("Jerry");
        M_Vornamen_Liste_Original.Add("Thomas");
        M_Vornamen_Liste_Original.Add("Conor");
        M_Vornamen_Liste_Original.Add("Peter");
        M_Vornamen_Liste_Original.Add("Charles");
        M_Vornamen_Liste_Original.Add("Jim");
        M_Vornamen_Liste_Original.Add("Jake");
        M_Vornamen_Liste_Original.Add("David");
        M_Vornamen_Liste_Original.Add("William");
        M_Vornamen_Liste_Original.Add("Felix");

        //weibliche Vornamen
        W_Vornamen_Liste_Original.Add("Marie");
        W_Vornamen_Liste_Original.Add("Lisa");
        W_Vornamen_Liste_Original.Add("Katharina");
        W_Vornamen_Liste_Original.Add("Kristina");
        W_Vornamen_Liste_Original.Add("Laura");
        W_Vornamen_Liste_Original.Add("Anna");
        W_Vornamen_Liste_Original.Add("Angela");
        W_Vornamen_Liste_Original.Add("Valentina");
        W_Vornamen_Liste_Original.Add("Vera");
        W_Vornamen_Liste_Original.Add("Susanne");
        W_Vornamen_Liste_Original.Add("Julia");
        W_Vornamen_Liste_Original.Add("Lena");
        W_Vornamen_Liste_Original.Add("Paula");
        W_Vornamen_Liste_Original.Add("Sonja");
        W_Vornamen_Liste_Original.Add("Claudia");
        W_Vornamen_Liste_Original.Add("Christine");
        W_Vornamen_Liste_Original.Add("Tanja");
        W_Vornamen_Liste_Original.Add("Anja");
        W_Vornamen_Liste_Original.Add("Nicole");
        W_Vornamen_Liste_Original.Add("Mandy");
        W_Vornamen_Liste_Original.Add("Christa");
        W_Vornamen_Liste_Original.Add("Samantha");
        W_Vornamen_Liste_Original.Add("Erin");
        W_Vornamen_Liste_Original.Add("Riley");
        W_Vornamen_Liste_Original.Add("Carol");
        W_Vornamen_Liste_Original.Add("Olga");
        W_Vornamen_Liste_Original.Add("Corinna");
        W_Vornamen_Liste_Original.Add("Olivia");
        W_Vornamen_Liste_Original.Add("Bella");
        W_Vornamen_Liste_Original.Add("Libbie");
        W_Vornamen_Liste_Original.Add("Tara");
        W_Vornamen_Liste_Original.Add("Lara");
        W_Vornamen_Liste_Original.Add("Sarah");
        W_Vornamen_Liste_Original.Add("Amelia");
        W_Vornamen_Liste_Original.Add("Isabella");
        W_Vornamen_Liste_Original.Add("Mia");
        W_Vornamen_Liste_Original.Add("Evelyn");
        W_Vornamen_Liste_Original.Add("Angelique");
        W_Vornamen_Liste_Original.Add("Emma");
        W_Vornamen_Liste_Original.Add("Camila");
        W_Vornamen_Liste_Original.Add("Elizabeth");
        W_Vornamen_Liste_Original.Add("Sofia");
        W_Vornamen_Liste_Original.Add("Grace");
        W_Vornamen_Liste_Original.Add("Hannah");
        W_Vornamen_Liste_Original.Add("Naomi");
        W_Vornamen_Liste_Original.Add("Elena");
        W_Vornamen_Liste_Original.Add("Alice");

        //Nachnamen
        Nachnamen_Liste_Original.Add("Henne");
        Nachnamen_Liste_Original.Add("Kelbach");
        Nachnamen_Liste_Original.Add("Schmidt");
        Nachnamen_Liste_Original.Add("Rossius");
        Nachnamen_Liste_Original.Add("Kellermann");
        Nachnamen_Liste_Original.Add("Schuster");
        Nachnamen_Liste_Original.Add("Weidinger");
        Nachnamen_Liste_Original.Add("Vogt");
        Nachnamen_Liste_Original.Add("Meier");
        Nachnamen_Liste_Original.Add("Hartwig");
        Nachnamen_Liste_Original.Add("Lehnert");
        Nachnamen_Liste_Original.Add("Sievers");
        Nachnamen_Liste_Original.Add("Rauch");
        Nachnamen_Liste_Original.Add("Quast");
        Nachnamen_Liste_Original.Add("Rhode");
        Nachnamen_Liste_Original.Add("Brock");
        Nachnamen_Liste_Original.Add("Reuss");
        Nachnamen_Liste_Original.Add("Enkelmann");
        Nachnamen_Liste_Original.Add("Wagner");
        Nachnamen_Liste_Original.Add("Arens");
        Nachnamen_Liste_Original.Add("Teichert");
        Nachnamen_Liste_Original.Add("Liebich");
        Nachnamen_Liste_Original.Add("Heck");
        Nachnamen_Liste_Original.Add("Hiller");
        Nachnamen_Liste_Original.Add("Nowack");
        Nachnamen_Liste_Original.Add("Lessing");
        Nachnamen_Liste_Original.Add("Bader");
        Nachnamen_Liste_Original.Add("Meinhof");
        Nachnamen_Liste_Original.Add("O’Brian");
        Nachnamen_Liste_Original.Add("MacFarlane");
        Nachnamen_Liste_Original.Add("Michaels");
        Nachnamen_Liste_Original.Add("English");
        Nachnamen_Liste_Original.Add("York");
        Nachnamen_Liste_Original.Add("Fleming");
        Nachnamen_Liste_Original.Add("Presley");
        Nachnamen_Liste_Original.Add("Maddison");
        Nachnamen_Liste_Original.Add("Gardner");
        Nachnamen_Liste_Original.Add("Thatcher");
        Nachnamen_Liste_Original.Add("Newman");
        Nachnamen_Liste_Original.Add("Edwards");
        Nachnamen_Liste_Original.Add("Wolf");
        Nachnamen_Liste_Original.Add("Clarke");
        Nachnamen_Liste_Original.Add("Newton");
        Nachnamen_Liste_Original.Add("Green");
        Nachnamen_Liste_Original.Add("Warren");
        Nachnamen_Liste_Original.Add("Moore");
        Nachnamen_Liste_Original.Add("Garrett");
        Nachnamen_Liste_Original.Add("Addington");
        Nachnamen_Liste_Original.Add("Averett");
        Nachnamen_Liste_Original.Add("Barrows");
        Nachnamen_Liste_Original.Add("Wood");
        Nachnamen_Liste_Original.Add("Westcott");
        Nachnamen_Liste_Original.Add("Trone");
        Nachnamen_Liste_Original.Add("Garrett");

        // These assignments make each Strip list the same object as its Original list, not a copy.
        // ChooseNames swaps in real copies before removing anything, which keeps the Original
        // lists whole for later calls and for KorrigiereNamenNachGeschlecht.
        M_Vornamen_Liste_Strip = M_Vornamen_Liste_Original;
        W_Vornamen_Liste_Strip = W_Vornamen_Liste_Original;
        Nachnamen_Liste_Strip = Nachnamen_Liste_Original;

        // Counts taken after all entries are added.
        M_Vornamen_Liste_Original_Count = M_Vornamen_Liste_Original.Count;
        W_Vornamen_Liste_Original_Count = W_Vornamen_Liste_Original.Count;
        Nachnamen_Liste_Original_Count = Nachnamen_Liste_Original.Count;
    }

    /// <summary>
    /// Draws five distinct first names from the list chosen by ZufallGeschlecht and five distinct
    /// surname slots, then picks one pair as real and another as fake. Each draw takes a random
    /// index in the working copy and removes it. Each list it draws from needs at least five
    /// entries; with fewer, Random.Range(0, 0) gives 0 and the list access throws
    /// ArgumentOutOfRangeException. It only writes fields; broadcasting is left to
    /// SyncGeschlechtUndName.
    /// </summary>
    public void ChooseNames()
    {
        //Listen wieder bis zum originalen Stand zurücksetzen. Wichtig, sonst sind die Namen nach den vorherigen Namen vorausgesucht.
        M_Vornamen_Liste_Strip = new List<string>(M_Vornamen_Liste_Original);
        W_Vornamen_Liste_Strip = new List<string>(W_Vornamen_Liste_Original);
        Nachnamen_Liste_Strip = new List<string>(Nachnamen_Liste_Original);
        
        // Gender code 0 draws from the W list.
        if (ZufallGeschlecht == 0)
        {
            // Random.Range with int arguments excludes the upper bound, so with n entries A lies
            // in 0 to n-1. After RemoveAt the next draw uses 0 to n-2, which is what keeps the
            // five names distinct.
            int A = Random.Range(0, W_Vornamen_Liste_Strip.Count);
            Random_Vorname_1 = W_Vornamen_Liste_Strip[A];
            W_Vornamen_Liste_Strip.RemoveAt(A);

            int B = Random.Range(0, W_Vornamen_Liste_Strip.Count);
            Random_Vorname_2 = W_Vornamen_Liste_Strip[B];
            W_Vornamen_Liste_Strip.RemoveAt(B);

            int C = Random.Range(0, W_Vornamen_Liste_Strip.Count);
            Random_Vorname_3 = W_Vornamen_Liste_Strip[C];
            W_Vornamen_Liste_Strip.RemoveAt(C);

            int D = Random.Range(0, W_Vornamen_Liste_Strip.Count);
            Random_Vorname_4 = W_Vornamen_Liste_Strip[D];
            W_Vornamen_Liste_Strip.RemoveAt(D);

            int E = Random.Range(0, W_Vornamen_Liste_Strip.Count);
            Random_Vorname_5 = W_Vornamen_Liste_Strip[E];
            W_Vornamen_Liste_Strip.RemoveAt(E);
            
        }
        // Both ifs are tested separately; only one can match, since the code is a single value.
        if (ZufallGeschlecht == 1)
        {
            int A = Random.Range(0, M_Vornamen_Liste_Strip.Count);
            Random_Vorname_1 = M_Vornamen_Liste_Strip[A];
            M_Vornamen_Liste_Strip.RemoveAt(A);

            int B = Random.Range(0, M_Vornamen_Liste_Strip.Count);
            Random_Vorname_2 = M_Vornamen_Liste_Strip[B];
            M_Vornamen_Liste_Strip.RemoveAt(B);

            int C = Random.Range(0, M_Vornamen_Liste_Strip.Count);
            Random_Vorname_3 = M_Vornamen_Liste_Strip[C];
            M_Vornamen_Liste_Strip.RemoveAt(C);

            int D = Random.Range(0, M_Vornamen_Liste_Strip.Count);
            Random_Vorname_4 = M_Vornamen_Liste_Strip[D];
            M_Vornamen_Liste_Strip.RemoveAt(D);

            int E = Random.Range(0, M_Vornamen_Liste_Strip.Count);
            Random_Vorname_5 = M_Vornamen_Liste_Strip[E];
            M_Vornamen_Liste_Strip.RemoveAt(E);
        }


        // Surnames come from one shared list, whatever the gender code.
        int F = Random.Range(0, Nachnamen_Liste_Strip.Count);
        Random_Nachname_1 = Nachnamen_Liste_Strip[F];
        Nachnamen_Liste_Strip.RemoveAt(F);

        int G = Random.Range(0, Nachnamen_Liste_Strip.Count);
        Random_Nachname_2 = Nachnamen_Liste_Strip[G];
        Nachnamen_Liste_Strip.RemoveAt(G);

        int H = Random.Range(0, Nachnamen_Liste_Strip.Count);
        Random_Nachname_3 = Nachnamen_Liste_Strip[H];
        Nachnamen_Liste_Strip.RemoveAt(H);

        int I = Random.Range(0, Nachnamen_Liste_Strip.Count);
        Random_Nachname_4 = Nachnamen_Liste_Strip[I];
        Nachnamen_Liste_Strip.RemoveAt(I);



        int J = Random.Range(0, Nachnamen_Liste_Strip.Count);
        Random_Nachname_5 = Nachnamen_Liste_Strip[J];
        Nachnamen_Liste_Strip.RemoveAt(J);


        // Local lists, separate from the Auswahl_Vorname and Auswahl_Nachname fields, so this
        // method leaves those fields untouched.
        List<string> AuswahlVorname = new List<string>();
        AuswahlVorname.Add(Random_Vorname_1);
        AuswahlVorname.Add(Random_Vorname_2);
        AuswahlVorname.Add(Random_Vorname_3);
        AuswahlVorname.Add(Random_Vorname_4);
        AuswahlVorname.Add(Random_Vorname_5);

        List<string> AuswahlNachname = new List<string>();
        AuswahlNachname.Add(Random_Nachname_1);
        AuswahlNachname.Add(Random_Nachname_2);
        AuswahlNachname.Add(Random_Nachname_3);
        AuswahlNachname.Add(Random_Nachname_4);
        AuswahlNachname.Add(Random_Nachname_5);

        // The real first name is one of the five. I_1 records its position, and the same position
        // then picks the surname, so the real name is always a drawn pair k, never a mixed one.
        // IndexOf finds the right slot because the five first names are distinct.
        RichtigerVorname = AuswahlVorname[Random.Range(0, AuswahlVorname.Count)];
        int I_1 = AuswahlVorname.IndexOf(RichtigerVorname);
        // Removing slot I_1 keeps the other four in their original order, so the fake draw below
        // cannot repeat the real first name.
        AuswahlVorname.RemoveAt(AuswahlVorname.IndexOf(RichtigerVorname));
        FakeVorname = AuswahlVorname[Random.Range(0, AuswahlVorname.Count)];
        // O_1 is a position in the shortened four-entry list, which has the same shape as the
        // surname list after its own removal below.
        int O_1 = AuswahlVorname.IndexOf(FakeVorname);
        AuswahlVorname.RemoveAt(AuswahlVorname.IndexOf(FakeVorname));

        // Example: I_1 = 2 gives Random_Vorname_3 with Random_Nachname_3 as the real name. Both
        // lists then hold pairs 1, 2, 4, 5, and O_1 = 2 gives Random_Vorname_4 with
        // Random_Nachname_4 as the fake name. This works only because the surname removal comes
        // before reading index O_1.
        RichtigerNachname = AuswahlNachname[I_1];
        AuswahlNachname.RemoveAt(AuswahlNachname.IndexOf(RichtigerNachname));
        FakeNachname = AuswahlNachname[O_1];
        AuswahlNachname.RemoveAt(AuswahlNachname.IndexOf(FakeNachname));
    }

    /// <summary>
    /// Sent by a non-master client. The RPC goes through the server to every client, this one
    /// included, but only the master acts on it. Outside a room nothing is sent and the flag stays
    /// false, so Update tries again on later frames.
    /// </summary>
    public void HostNachNamenFragen()
    {
        if (PhotonNetwork.InRoom)
        {
            PhotonView photonView = transform.GetComponent<PhotonView>();
            photonView.RPC("RPC_FrageHost", RpcTarget.AllViaServer, new object[] { });
            NamenVomHostGeholt = true;
        }
    }

    [PunRPC]
    public void RPC_FrageHost()
    {
        // Only the master answers, and it answers by re-sending its current names as a buffered
        // RPC_SaveNames to everyone.
        if (PhotonNetwork.IsMasterClient)
        {
            SyncGeschlechtUndName();
        }
    }

    /// <summary>
    /// Runs on every client, the master included, and overwrites the local gender code, the ten
    /// drawn names and the real and fake pair with the master's values. The next Update then copies
    /// them into the Grab and ZettelMaster objects.
    /// </summary>
    [PunRPC]
    public void RPC_SaveNames(int Geschlecht, string Vorname_1, string Vorname_2, string Vorname_3, string Vorname_4, string Vorname_5, string Nachname_1, string Nachname_2, string Nachname_3, string Nachname_4, string Nachname_5, string RichtigerVornameRPC, string FakeVornameRPC, string RichtigerNachnameRPC, string FakeNachnameRPC)
    {
        // Both gender fields get the same value, so the master's mismatch check in Update does not
        // fire because of this RPC.
        ZufallGeschlecht = Geschlecht;
        ZufallGeschlecht_Buffer = Geschlecht;

        // Clearing first makes each field list hold exactly the five received values. The index
        // reads 0 to 4 below rely on that count.
        Auswahl_Vorname.Clear();
        Auswahl_Vorname.Add(Vorname_1);
        Auswahl_Vorname.Add(Vorname_2);
        Auswahl_Vorname.Add(Vorname_3);
        Auswahl_Vorname.Add(Vorname_4);
        Auswahl_Vorname.Add(Vorname_5);
        Auswahl_Nachname.Clear();
        Auswahl_Nachname.Add(Nachname_1);
        Auswahl_Nachname.Add(Nachname_2);
        Auswahl_Nachname.Add(Nachname_3);
        Auswahl_Nachname.Add(Nachname_4);
        Auswahl_Nachname.Add(Nachname_5);

        Random_Vorname_1 = Auswahl_Vorname[0];
        Random_Vorname_2 = Auswahl_Vorname[1];
        Random_Vorname_3 = Auswahl_Vorname[2];
        Random_Vorname_4 = Auswahl_Vorname[3];
        Random_Vorname_5 = Auswahl_Vorname[4];
        Random_Nachname_1 = Auswahl_Nachname[0];
        Random_Nachname_2 = Auswahl_Nachname[1];
        Random_Nachname_3 = Auswahl_Nachname[2];
        Random_Nachname_4 = Auswahl_Nachname[3];
        Random_Nachname_5 = Auswahl_Nachname[4];

        RichtigerVorname = RichtigerVornameRPC;
        FakeVorname = FakeVornameRPC;
        RichtigerNachname = RichtigerNachnameRPC;
        FakeNachname = FakeNachnameRPC;
    }

    // Use this for initialization
    void Start()
    {
        
        // Keeps this object and its gender, names and flags across scene loads. After a load,
        // scene references such as SpawnGhost, Geist, GrabMaster and ZettelMaster compare equal to
        // null in Unity, which is what makes Update find or spawn them again.
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Builds and broadcasts a new set of properties; only the master does anything here. The order
    /// matters: ChooseNames reads the lists from Fill_Original and the gender code from
    /// GeschlechtFestlegen, and SyncGeschlechtUndName then sends what ChooseNames produced.
    /// </summary>
    public void NeueKreatur()
    {
        if (PhotonNetwork.IsMasterClient)
        {
            Fill_Original();
            GeschlechtFestlegen();
            ChooseNames();
            SyncGeschlechtUndName();
        }       
    }

    /// <summary>
    /// Sends gender, the five pairs and the real and fake names as a buffered RPC, so clients
    /// joining later also receive them. Outside a room nothing is sent. Each call adds another
    /// buffered entry until Update clears this view's buffer before the next spawn.
    /// </summary>
    public void SyncGeschlechtUndName()
    {
        if (PhotonNetwork.InRoom)
        {
            PhotonView photonView = transform.GetComponent<PhotonView>();
            photonView.RPC("RPC_SaveNames", RpcTarget.AllBufferedViaServer, new object[] { ZufallGeschlecht, Random_Vorname_1, Random_Vorname_2, Random_Vorname_3, Random_Vorname_4, Random_Vorname_5, Random_Nachname_1, Random_Nachname_2, Random_Nachname_3,
        Random_Nachname_4, Random_Nachname_5, RichtigerVorname, FakeVorname, RichtigerNachname, FakeNachname });
        }
    }

    /// <summary>
    /// Master only. Typ 22, 14, 5 and 30 force code 0, Typ 32, 26, 24, 20 and 8 force code 1, and
    /// every other code gets a coin flip. A value already matching is left as is.
    /// </summary>
    public void GeschlechtFestlegen()
    {
        if (PhotonNetwork.IsMasterClient)
        {
            if ((Typ == 22 || Typ == 14 || Typ == 5 || Typ == 30))
            { //weibliche Geister
                if (ZufallGeschlecht != 0)
                {
                    ZufallGeschlecht = 0;
                }
            }
            else if (Typ == 32 || Typ == 26 || Typ == 24 || Typ == 20 || Typ == 8)
            {// männliche Geister
                if (ZufallGeschlecht != 1)
                {
                    ZufallGeschlecht = 1;
                }
            }
            else
            {
                // Random.value lies in [0, 1], so values above 0.5 give 1 and the rest, 0.5
                // included, give 0.
                if (Random.value > .5)
                {
                    ZufallGeschlecht = 1;
                }
                else
                {
                    ZufallGeschlecht = 0;
                }
            }
            // Recording the code here stops Update's mismatch check from calling NeueKreatur again
            // for the same change.
            ZufallGeschlecht_Buffer = ZufallGeschlecht;
        }
    }

    /// <summary>
    /// Broadcasts the creature type string, difficulty, event name, event reward and controlling
    /// player view ID as a buffered RPC, so late joiners also apply them. A ViewID of 0 or below
    /// means no player controls the creature.
    /// </summary>
    public void SyncGeistTypUndSchwierigkeit(string GeistTyp, int Diff, string BillyEvent, int BillyReward, int ViewID)
    {
        PhotonView photonView = transform.GetComponent<PhotonView>();
        photonView.RPC("RPC_SyncGeistTypUndSchwierigkeit", RpcTarget.AllBufferedViaServer, new object[] { GeistTyp, Diff, BillyEvent, BillyReward, ViewID });
    }

    /// <summary>
    /// Sent as a buffered RPC to all clients, so players who join later also hide the same object.
    /// </summary>
    public void DeaktiviereSpieler(int ViewID)
    {

        //Dieses RPC wird von dem Spieler, welcher die Kreatur dreht aufgerufen
        PhotonView photonView = transform.GetComponent<PhotonView>();
        photonView.RPC("RPC_DeaktiviereSpieler", RpcTarget.AllBufferedViaServer, new object[] { ViewID });
    }

    [PunRPC]
    public void RPC_DeaktiviereSpieler(int ViewID)
    {
        // Hides the player's object and records it, so Update can show it again once
        // "MainMenuAfterStart" is active. The same ViewID sent twice adds the object twice;
        // Update's activeSelf test makes the second re-activation do nothing.
        PhotonNetwork.GetPhotonView(ViewID).transform.gameObject.SetActive(false);
        DeaktivierteSpieler.Add(PhotonNetwork.GetPhotonView(ViewID).transform.gameObject);
    }

    [PunRPC]
    public void RPC_SyncGeistTypUndSchwierigkeit(string GeistTyp, int Diff, string BillyEvent, int BillyReward, int ViewID)
    {
        // Clients that did not spawn the creature have no reference yet, so they look it up by the
        // "Geist" tag. That needs an active object with that tag to exist when the RPC runs.
        if(Geist == null)
        {
            Geist = GameObject.FindGameObjectWithTag("Geist").transform.gameObject;
        }
        // Type and difficulty are written before BefehlZu_RPC_GeistEigenschaften, so that call
        // runs with the new values. The event fields below are set only after it.
        Geist.transform.GetComponent<Geist>().Geist_Typ = GeistTyp;
        Geist.transform.GetComponent<Geist>().Schwierigkeitsgrad = Diff;
        Geist.transform.GetComponent<Geist>().BefehlZu_RPC_GeistEigenschaften(); //Aufruf einer Methode im Geist-Skript, die RPCs die für die Ausgabe der Informationen direkt davor (und ggf. die Fähigkeit) zuständig sind.

        Geist.transform.GetComponent<Geist>().BillyEventName = BillyEvent;
        Geist.transform.GetComponent<Geist>().BillyEventReward = BillyReward;
        // A positive view ID means a player controls the creature. That player's object is
        // recorded on the creature and on the "Fortschritt" object, and ownership is handed to the
        // owner of that player's view.
        if (ViewID > 0)
        {
            Geist.transform.GetComponent<Geist>().GesteuertVonSpieler = true;
            Geist.transform.GetComponent<Geist>().GesteuertVonSpieler_Spieler = PhotonNetwork.GetPhotonView(ViewID).transform.gameObject;
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().viewIDOfPlayerPlayingCeature = ViewID;
            Debug.Log("FazitAusblendung: viewIDOfPlayerPlayingCeature geändert zu: " + ViewID + ". Ergebnis: " + GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().viewIDOfPlayerPlayingCeature);
            // Takeover lets TransferOwnership switch owners without the current owner approving
            // the request.
            Geist.transform.GetComponent<PhotonView>().OwnershipTransfer = OwnershipOption.Takeover;
            Geist.transform.GetComponent<PhotonView>().TransferOwnership(PhotonNetwork.GetPhotonView(ViewID).Owner);

            //Anchor Control
            foreach (Transform target in Geist.transform.GetComponentsInChildren<Transform>(true))
            {
                if (target.GetComponent<PhotonView>())
                {
                    target.GetComponent<PhotonView>().OwnershipTransfer = OwnershipOption.Takeover;
                    target.GetComponent<PhotonView>().TransferOwnership(PhotonNetwork.GetPhotonView(ViewID).Owner);
                }
            }
        }

        // Reset on each client that runs this RPC, so the event values go with one spawn only.
        BillyEventName = "";
        BillyEventReward = 0;
    }

    /// <summary>
    /// Coroutine, started with StartCoroutine. After Sekunden seconds the master applies the same
    /// gender rule as GeschlechtFestlegen. It does not redraw names, and because it sets both
    /// gender fields, Update's mismatch check does not redraw them either.
    /// </summary>
    public IEnumerator WarteDannNeuesGeschlecht(int Sekunden)
    {
        
        yield return new WaitForSeconds(Sekunden);

        if (PhotonNetwork.IsMasterClient)
        {
            if ((Typ == 22 || Typ == 14 || Typ == 5 || Typ == 30))
            { //weibliche Geister
                if (ZufallGeschlecht != 0)
                {
                    ZufallGeschlecht = 0;
                }
            }
            else if (Typ == 32 || Typ == 26 || Typ == 24 || Typ == 20 || Typ == 8)
            {// männliche Geister
                if (ZufallGeschlecht != 1)
                {
                    ZufallGeschlecht = 1;
                }
            }
            else
            {
                if (Random.value > .5)
                {
                    ZufallGeschlecht = 1;
                }
                else
                {
                    ZufallGeschlecht = 0;
                }
            }
            ZufallGeschlecht_Buffer = ZufallGeschlecht;
        }
        // Holds the coroutine for one more frame before it ends.
        yield return null;
    }

    /// <summary>
    /// Makes the drawn names fit the gender code before they go to a new creature, then broadcasts
    /// them. It redraws when nothing has been drawn yet, or when the first drawn name or the real
    /// first name is in the other gender's Original list. Each check reads the names left by any
    /// redraw above it.
    /// </summary>
    public void KorrigiereNamenNachGeschlecht()
    {
        // An empty or null first slot means no names were drawn or received yet.
        if(Random_Vorname_1 == "" || Random_Vorname_1 == null)
        {
            ChooseNames();
        }

        // All five first names come from one list in a single draw, so checking slot 1 tests the
        // whole set.
        if(M_Vornamen_Liste_Original.Contains(Random_Vorname_1) && ZufallGeschlecht == 0)
        {
            ChooseNames();
        }
        if (W_Vornamen_Liste_Original.Contains(Random_Vorname_1) && ZufallGeschlecht == 1)
        {
            ChooseNames();
        }
        // The real first name is checked separately, since it is the one handed to the creature.
        if (M_Vornamen_Liste_Original.Contains(RichtigerVorname) && ZufallGeschlecht == 0)
        {
            ChooseNames();
        }
        if (W_Vornamen_Liste_Original.Contains(RichtigerVorname) && ZufallGeschlecht == 1)
        {
            ChooseNames();
        }
        if (KorrigiereNamen)
        {
            KorrigiereNamen = false;
        }
        // Always broadcast, even when nothing was redrawn. The buffer was just cleared before the
        // spawn, so this puts the names for this spawn back into it.
        SyncGeschlechtUndName();
    }

    /// <summary>
    /// Runs every frame on every client. It re-activates hidden players in "MainMenuAfterStart". On
    /// the master it handles the controlling player's view ID, creature spawning, property creation
    /// and gender forcing; other clients ask the master for the names once. All clients then copy
    /// the names into the Grab and ZettelMaster objects.
    /// </summary>
    void Update()
    {
        // Players hidden during a round are shown again on the post-round menu. The null test
        // skips objects destroyed since they were hidden.
        if (SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (DeaktivierteSpieler.Count > 0)
            {
                foreach (GameObject target in DeaktivierteSpieler)
                {
                    if (target != null && target.activeSelf == false)
                    {
                        target.SetActive(true);
                    }
                }
                DeaktivierteSpieler.Clear();
            }
            
        }

        // Only the master spawns creatures and makes new names; other clients get both through
        // RPCs.
        if (PhotonNetwork.IsMasterClient)
        {
            if (SpielerDerKreaturSpielt != null)
            {
                // Copies the player's current view ID, writing only when it changed; 0 when no
                // player object is set.
                if (SpielerDerKreaturSpielt_INT != SpielerDerKreaturSpielt.transform.GetComponent<PhotonView>().ViewID)
                {
                    SpielerDerKreaturSpielt_INT = SpielerDerKreaturSpielt.transform.GetComponent<PhotonView>().ViewID;
                }
            }
            else
            {
                if (SpielerDerKreaturSpielt_INT != 0)
                {
                    SpielerDerKreaturSpielt_INT = 0;
                }
            }

            // Any scene other than the two menus counts as a play scene.
            if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
            {
                // GameObject.Find only finds active objects. Until the marker turns up, the lookup
                // repeats every frame, and spawning starts on the frame after it is found.
                if (SpawnGhost == null)
                {
                    SpawnGhost = GameObject.Find("SpawnGhost");
                }
                else
                {
                    // Only Typ codes named in this chain spawn anything. For any other code Geist
                    // stays null and the check repeats every frame.
                    if (Geist == null)
                    {
                        // Each branch runs the same steps. It clears this view's buffered RPCs so
                        // late joiners do not replay the last round's names, type or hidden
                        // players. It then spawns the "EigenePreFabs/Kreatur" prefab for everyone,
                        // keeps the reference, sends the type string, gives the creature its
                        // gender, corrects and rebroadcasts the names, and passes the real name.
                        // KorrigiereNamenNachGeschlecht must come before NamenFestlegen so the
                        // creature gets the corrected name.
                        if (Typ == 1)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            // LookRotation of the spawn position turns the creature along the
                            // direction from the world origin to the spawn point. The last
                            // argument is the Photon group, here 0.
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Geist", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);

                            // Codes without a fixed gender pass the current ZufallGeschlecht;
                            // several later branches pass a fixed 0 or 1 instead.
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(ZufallGeschlecht);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 3)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Dschinn", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(ZufallGeschlecht);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 5)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Nonne", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            // Typ 5 passes 0 directly, matching the code GeschlechtFestlegen
                            // forces for it.
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(0);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 6)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Dämon", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(ZufallGeschlecht);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 8)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Nachtmahr", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            // Typ 8 passes 1 directly, matching the code GeschlechtFestlegen
                            // forces for it.
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(1);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 9)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            // Typ 9 and Typ 10 send the same type string.
                            SyncGeistTypUndSchwierigkeit("Poltergeist", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(ZufallGeschlecht);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 10)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Poltergeist", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(ZufallGeschlecht);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 11)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Wiedergänger", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(ZufallGeschlecht);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 13)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Shojo", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(ZufallGeschlecht);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 14)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Yuki Onna", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            // Typ 14 passes 0 directly, matching the forced gender code.
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(0);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 15)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Banshee", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(ZufallGeschlecht);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 17)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Buruburu", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(ZufallGeschlecht);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 20)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Domowoj", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            // Typ 20, like 24, 26 and 32 below, passes 1 directly, matching the
                            // forced gender code.
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(1);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 22)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Baba Yaga", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            // Typ 22 passes 0 directly, matching the forced gender code.
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(0);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 24)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Drak", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(1);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 26)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Phantom", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(1);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 28)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Formwandler", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(ZufallGeschlecht);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 30)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Arachne", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(0);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 32)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Ghul", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(1);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 34)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Krampus", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            // Typ 34 passes 1 directly; only the forcing block at the end of this
                            // master branch includes it.
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(1);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 36)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Sirene", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(0);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 38)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Gargoyle", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(1);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 40)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Wendigo", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(1);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                        if (Typ == 42)
                        {
                            PhotonNetwork.CleanRpcBufferIfMine(transform.GetComponent<PhotonView>());
                            GameObject GeistHase_go = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Kreatur"), new Vector3(SpawnGhost.transform.position.x, SpawnGhost.transform.position.y, SpawnGhost.transform.position.z), Quaternion.LookRotation(SpawnGhost.transform.position), 0);
                            Geist = GeistHase_go;
                            SyncGeistTypUndSchwierigkeit("Werwolf", SchwierigkeitsGrad, BillyEventName, BillyEventReward, SpielerDerKreaturSpielt_INT);
                            GeistHase_go.transform.GetComponent<Geist>().GeschlechtFestlegen(1);
                            KorrigiereNamenNachGeschlecht();
                            GeistHase_go.transform.GetComponent<Geist>().NamenFestlegen(RichtigerVorname, RichtigerNachname);
                        }
                    }
                }
                // Reset in play scenes, so returning to a menu makes a new creature through the
                // branch below.
                if (NeueKreaturEigenschaftenErstellt)
                {
                    NeueKreaturEigenschaftenErstellt = false;
                }
            }
            else if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
            {
                if (NeueKreaturEigenschaftenErstellt == false)
                {
                    NeueKreatur();
                    NeueKreaturEigenschaftenErstellt = true;
                }
            }

            // Forcing the gender code every frame catches Typ changes made elsewhere. This list
            // also contains Typ 34, which GeschlechtFestlegen does not force.
            if ((Typ == 22 || Typ == 14 || Typ == 5 || Typ == 30))
            { //weibliche Geister
                if (ZufallGeschlecht != 0)
                {
                    ZufallGeschlecht = 0;
                }
            }
            else if (Typ == 32 || Typ == 26 || Typ == 24 || Typ == 20 || Typ == 8 || Typ == 34)
            {// männliche Geister
                if (ZufallGeschlecht != 1)
                {
                    ZufallGeschlecht = 1;
                }
            }
            // Example: Typ 22 with code 1 left from an earlier flip is forced to 0 above. The
            // recorded code is still 1, so NeueKreatur runs, sets both to 0 and draws new first
            // names from the W list. For Typ 34, GeschlechtFestlegen flips a coin, so this repeats
            // on later frames until the flip gives 1.
            if (ZufallGeschlecht_Buffer != ZufallGeschlecht)
            {
                NeueKreatur();
            }
        }
        else
        {
            // A non-master client asks once, after connecting, for names the master made before it
            // joined.
            if (PhotonNetwork.IsConnectedAndReady && !PhotonNetwork.IsMasterClient && !NamenVomHostGeholt)
            {
                HostNachNamenFragen();
            }
        }

        // Runs on every client, so each local Grab object shows the names this client holds. The
        // lookup repeats every frame until an active "Gräber" object exists.
        if (GrabMaster == null)
        {
            GrabMaster = GameObject.Find("Gräber");
        }
        else
        {
            // Grab_k gets pair k. A write happens only when the first or last name differs, so
            // unchanged frames write nothing.
            if (GrabMaster.transform.GetComponent<NamenSammlung>().Grab_1.transform.GetComponent<Grab>().Vorname != Random_Vorname_1 || GrabMaster.transform.GetComponent<NamenSammlung>().Grab_1.transform.GetComponent<Grab>().Nachname != Random_Nachname_1)
            {
                GrabMaster.transform.GetComponent<NamenSammlung>().Grab_1.transform.GetComponent<Grab>().Vorname = Random_Vorname_1;
                GrabMaster.transform.GetComponent<NamenSammlung>().Grab_1.transform.GetComponent<Grab>().Nachname = Random_Nachname_1;
            }
            if (GrabMaster.transform.GetComponent<NamenSammlung>().Grab_2.transform.GetComponent<Grab>().Vorname != Random_Vorname_2 || GrabMaster.transform.GetComponent<NamenSammlung>().Grab_2.transform.GetComponent<Grab>().Nachname != Random_Nachname_2)
            {
                GrabMaster.transform.GetComponent<NamenSammlung>().Grab_2.transform.GetComponent<Grab>().Vorname = Random_Vorname_2;
                GrabMaster.transform.GetComponent<NamenSammlung>().Grab_2.transform.GetComponent<Grab>().Nachname = Random_Nachname_2;
            }
            if (GrabMaster.transform.GetComponent<NamenSammlung>().Grab_3.transform.GetComponent<Grab>().Vorname != Random_Vorname_3 || GrabMaster.transform.GetComponent<NamenSammlung>().Grab_3.transform.GetComponent<Grab>().Nachname != Random_Nachname_3)
            {
                GrabMaster.transform.GetComponent<NamenSammlung>().Grab_3.transform.GetComponent<Grab>().Vorname = Random_Vorname_3;
                GrabMaster.transform.GetComponent<NamenSammlung>().Grab_3.transform.GetComponent<Grab>().Nachname = Random_Nachname_3;
            }
            if (GrabMaster.transform.GetComponent<NamenSammlung>().Grab_4.transform.GetComponent<Grab>().Vorname != Random_Vorname_4 || GrabMaster.transform.GetComponent<NamenSammlung>().Grab_4.transform.GetComponent<Grab>().Nachname != Random_Nachname_4)
            {
                GrabMaster.transform.GetComponent<NamenSammlung>().Grab_4.transform.GetComponent<Grab>().Vorname = Random_Vorname_4;
                GrabMaster.transform.GetComponent<NamenSammlung>().Grab_4.transform.GetComponent<Grab>().Nachname = Random_Nachname_4;
            }
            if (GrabMaster.transform.GetComponent<NamenSammlung>().Grab_5.transform.GetComponent<Grab>().Vorname != Random_Vorname_5 || GrabMaster.transform.GetComponent<NamenSammlung>().Grab_5.transform.GetComponent<Grab>().Nachname != Random_Nachname_5)
            {
                GrabMaster.transform.GetComponent<NamenSammlung>().Grab_5.transform.GetComponent<Grab>().Vorname = Random_Vorname_5;
                GrabMaster.transform.GetComponent<NamenSammlung>().Grab_5.transform.GetComponent<Grab>().Nachname = Random_Nachname_5;
            }


           
        }
        // Same pattern for the note object. The lookup repeats until an active "AlleZettel"
        // exists, and after a scene load it starts again.
        if (ZettelMaster == null)
        {
            ZettelMaster = GameObject.Find("AlleZettel");
        }
        else
        {
            // Writes all four names together whenever any of them differs, so the real and fake
            // names on ZettelMaster always come from the same draw.
            if (ZettelMaster.transform.GetComponent<ZettelMaster>().Vorname != RichtigerVorname || ZettelMaster.transform.GetComponent<ZettelMaster>().Nachname != RichtigerNachname || ZettelMaster.transform.GetComponent<ZettelMaster>().Fake_Vorname != FakeVorname || ZettelMaster.transform.GetComponent<ZettelMaster>().Fake_Nachname != FakeNachname)
            {
                ZettelMaster.transform.GetComponent<ZettelMaster>().Vorname = RichtigerVorname;
                ZettelMaster.transform.GetComponent<ZettelMaster>().Nachname = RichtigerNachname;
                ZettelMaster.transform.GetComponent<ZettelMaster>().Fake_Vorname = FakeVorname;
                ZettelMaster.transform.GetComponent<ZettelMaster>().Fake_Nachname = FakeNachname;
            }
        }
    }

   
}

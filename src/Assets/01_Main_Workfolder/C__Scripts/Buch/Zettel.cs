/*
 * Places a letter on the map, fills it with a greeting and body text that both go through the
 * translator, and handles the close-up reading view. On the master, Start picks a text index and a
 * free position and shares them through RPCs; other clients resolve the same position from their
 * own ZettelMaster list. DisplayText builds the shown text from the translated parts and the
 * synced first and last name. Closing the reading view records a statistic the first time and
 * marks the letter as read on every client.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using TMPro;

public class Zettel : MonoBehaviour
{
    public string Vorname;
    public string Nachname;
    /// <summary>
    /// Index into both AlleTexte_Vorne and AlleTexte_Hinten, so a greeting and a body are always
    /// picked as a pair.
    /// </summary>
    public int Zufall;
    public GameObject ZettelMaster;
    public GameObject[] AlleZettel;

    public Camera Kamera;

    public bool NameGesendet;

    public bool KameraAn;

    public bool aggroadd;

    /// <summary>
    /// The ZettelPosition slot this letter claimed in SuchePos.
    /// </summary>
    public GameObject GewähltePos;

    public GameObject Parent;

    public int ZufallsNummerPositionZettel;

    public string Zettel_Text;

    public List<string> AlleTexte_DE;
    public List<string> AlleTexte_EN;
    public List<string> AlleTexte_RU;
    public List<string> AlleTexte_ES;
    public List<string> AlleTexte_Vorne;
    public List<string> AlleTexte_Hinten;

    public string OR_Text_Vorne;
    public string OR_Text_Hinten;

    public string TR_Text_Vorne;
    public string TR_Text_Hinten;

    public string ChosenText_Vorne;
    public string ChosenText_Hinten;

    public string Vorne_CodierteForm;
    public string Hinten_CodierteForm;


    public TMP_FontAsset Font_Latin;
    public TMP_FontAsset Font_RU;

    public GameObject NutzenderSpieler;

    public Material[] Zettel_Done;

    public bool Schliessbar;

    public bool ZettelBereitsGelesen;

    /// <summary>
    /// KameraAn is set one frame after the camera is enabled, and closing is allowed 0.5 s after
    /// that. Update closes only when both flags are true, so input in the first half second is
    /// ignored.
    /// </summary>
    public IEnumerator KameraAktivieren()
    {
        Kamera.enabled = true;
        yield return new WaitForEndOfFrame();
        KameraAn = true;

        StartCoroutine(WarteDannSchliessbar());
    }

    public IEnumerator WarteDannSchliessbar()
    {
        yield return new WaitForSeconds(0.5f);
        Schliessbar = true;
    }


    /// <summary>
    /// Only the master broadcasts the name, 2.2 s after the call, by which time the name fields are
    /// expected to be filled.
    /// </summary>
    public IEnumerator NameEinfügen()
    {
        yield return new WaitForSeconds(2.2f);

        if (PhotonNetwork.IsMasterClient)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_SyncName", RpcTarget.AllViaServer, Vorname, Nachname);
        }
    }


    /// <summary>
    /// Fills both lists in matching order, 13 greetings and 13 bodies, so each Zufall index pairs
    /// entry i with entry i. The entries are appended, so a second call would double both lists.
    /// </summary>
    public void TexteBereitstellen()
    {
        
        // Greetings end in a space because DisplayText appends a space and the name right after
        // them.
        AlleTexte_Vorne.Add("Good day ");
        AlleTexte_Vorne.Add("Dear ");
        AlleTexte_Vorne.Add("Good day ");
        AlleTexte_Vorne.Add("Good day ");
        AlleTexte_Vorne.Add("Hello ");
        AlleTexte_Vorne.Add("Hello ");
        AlleTexte_Vorne.Add("Good day ");
        AlleTexte_Vorne.Add("Hi ");
        AlleTexte_Vorne.Add("Hello ");
        AlleTexte_Vorne.Add("Hello ");
        AlleTexte_Vorne.Add("Greetings ");
        AlleTexte_Vorne.Add("Hello ");
        AlleTexte_Vorne.Add("Hello friend ");

        // Bodies begin with line breaks so the text starts on a new line below the greeting and
        // name.
        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" + "please forgive me for not visiting you more often. " + "\n" +
        "Your house is a bit creepy and all the graves " + "\n" +
        "in the garden ? " + "\n" +
        "Seriously : You really need a new " + "\n" +
        "landscaper. The one who put the " + "\n" +
        "graves in should be stoned. " + "\n" +
        "And what kind of people are they anyway " + "\n" +
        "who were buried there ? " + "\n" +
        "I just don't want anything more to do with you. " + "\n" +
        "I hope you're not mad at me," + "\n" +
        " " + "\n" +
        "Love, " + "\n" +
        "Mom");


        AlleTexte_Hinten.Add("\n" + @"have you ever thought of donating money to us? " + "\n" +
        "If so, what are you waiting for? " + "\n" +
        "If not: You are a selfish asshole! " + "\n" + " " + "\n" +
        "Donate now to those in need in your area " + "\n" +
        "so that society as a whole does not have " + "\n" +
        "to worry and the elite can continue " + "\n" +
        "to make money from labour exploitation." + "\n" +
        "Thank you! " + "\n" + " " + "\n" +
        "Your XY fundraising organisation.");

        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" +
        "You are a disgrace to our family. " + "\n" + " " + "\n" +
        "The next time I see you, " + "\n" +
        "I will strangle you myself. " + "\n" + " " + "\n" +
        "Love " + "\n" +
        "Papa");
        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" +
        "ufortunately you have not " + "\n" +
        "paid your electricity bill. " + "\n" +
        "We set you a deadline of " + "\n" +
        "14 days after receipt of this letter. " + "\n" +
        "If no payment is received, we will cut off " + "\n" +
        "your electricity supply. " + "\n" + " " + "\n" +
        "Sincerely yours," + "\n" +
        "your electricity provider");
        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" +
        "I saw you stealing my letters! " + "\n" + " " + "\n" +
        "You are violating my rights! " + "\n" +
        "Put all the letters back in my mailbox, " + "\n" +
        "you psycho! " + "\n" + " " + "\n" +
        "You need help real bad! " + "\n" +
        "Why are you reading other people's letters " + "\n" +
        "anyway? " + "\n" +
        "Is your TV broken? " + "\n" + " " + "\n" +
        "I'm going to get my lawyer involved. " + "\n" +
        "Kind regards, " + "\n" +
        "your neighbour, Herbert.");
        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" +
        "I hate you and you should finally " + "\n" +
        "kill yourself. " + "\n" + " " + "\n" +
        "You are a waste of space and " + "\n" +
        "time! Stop using up oxygen. " + "\n" + " " + "\n" +
        "ash to ash, " + "\n" +
        "dust to dust. " + "\n" + " " + "\n" +
        "Your sister, " + "\n" +
        "Angela");
        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" +
        "You still owe us money. " + "\n" + " " + "\n" +
        "We will not ask you again. " + "\n" + " " + "\n" +
        "Remit the broadcasting fee to us " + "\n" + " " + "\n" +
        "---" + "\n" + "as soon as possible " + "\n" + "--- " + "\n" + "otherwise, it's going to be something! " + "\n" + " " + "\n" +
        "Best regards " + "\n" +
        "Your state contribution service");

        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" +
        "you wanted to have my phone number so we could meet again. " + "\n" +
        "\n" +
        "My number is: " + "\n" +
        "123 - 456 - 666 - 666 " + "\n" + " " + "\n" +
        "I know the number doesn't look real but it is real! " + "\n" +
        "\n" + "Call me!" + "\n" + "Yours," + "\n" + "Luzi");

        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" +
        "I wonder all the time why you don't answer the phone." + "\n" + "You know I'm too fat to leave the house through the door. Call me as soon as you read this!" + "\n" +
        "\n" +
        "xx," + "\n" + "Santa");


        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" +
        "I told you that you met with her for the last time!" + "\n" + "Yes, I killed her. And I will kill you soon as well. You homewrecker!" + "\n" +
        "\n" +
        "with not so friendly greetings," + "\n" + "her husband");

        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" +
        "overdue church tax!" + "\n" + "we wanted to remind you again about the long overdue church tax. Please remit the amount mentioned below to the account details in the enclosed note: " + "\n" +
        "\n" +
        " 5798 ,-" + "\n" + "\n" + "Jesus loves you. The church loves you when you pay. So save your soul." + "\n" +
        "With Christian greetings. " + "\n" + "\n" + " Signed, your local priest");

        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" +
        "Wifi?" + "\n" + "I can't log into your wifi anymore. You seem to have changed your password. And what's with the new wifi name? Not my wifi? This is a big mess.Undo that, or I'll undo your birth!" + "\n" +
        "\n" +
        "With kind regards, " + "\n" + "\n" + " your friendly neighbor. You know who.");


        AlleTexte_Hinten.Add("" + "\n" + " " + "\n" +
        "Where money?" + "\n" + "I lent you money. I am relatively upset that you haven't given it back to me yet." + "\n" +
        "Let's meet. Then we can talk about everything calmly." + "\n" +
        "I suggest the dark and lonely side street next to the milk bar." + "\n" +
        "Seriously.I just want to talk." + "\n" +
        "\n" +
        "If I don't get the money back, my wife will shave my balls. With a unsharp blade" + "\n" +
        "\n" +
        "Greetings," + "\n" + "your best friend from high school days");
    }

    void Start()
    {
        // The texts must be loaded before Random.Range reads AlleTexte_Vorne.Count.
        TexteBereitstellen();
        this.ZettelMaster = GameObject.Find("AlleZettel");
        if (PhotonNetwork.IsMasterClient)
        {
            // The integer overload excludes the upper bound, so with 13 entries Zufall is 0 to 12
            // and valid for both lists.
            Zufall = Random.Range(0, AlleTexte_Vorne.Count);
            // The RPC also comes back to the master, so every client, master included, ends with
            // the same index.
            transform.GetComponent<PhotonView>().RPC("RPC_Text", RpcTarget.AllViaServer, Zufall);
        }

        if (PhotonNetwork.IsMasterClient)
        {
            SuchePos();
        }
    }

    public void SuchePos()
    {
        // A random slot is drawn; if it is taken, SuchePos calls itself and draws again until it
        // finds a free one.
        ZufallsNummerPositionZettel = Random.Range(0, ZettelMaster.transform.GetComponent<ZettelMaster>().Positionen.Length);

        if (ZettelMaster.transform.GetComponent<ZettelMaster>().Positionen[ZufallsNummerPositionZettel].transform.GetComponent<ZettelPosition>().besetzt == false)
        {
            GewähltePos = ZettelMaster.transform.GetComponent<ZettelMaster>().Positionen[ZufallsNummerPositionZettel];
            // The slot is marked as taken before anything else, so other letters placing later on
            // the master skip it.
            GewähltePos.transform.GetComponent<ZettelPosition>().besetzt = true;
            transform.position = GewähltePos.transform.position;
            transform.rotation = GewähltePos.transform.rotation;
            if (GewähltePos.transform.GetComponent<ZettelPosition>().Parent != null)
            {
                // The slot index is sent, not the object, so each client looks up the parent in
                // its own Positionen array. This needs the same order on every client.
                transform.GetComponent<PhotonView>().RPC("RPC_SetParent", RpcTarget.AllViaServer, ZufallsNummerPositionZettel);
            }
        }
        else
        {
            SuchePos();
        }
    }

    public IEnumerator SynchName()
    {
        // After 6 s the name is sent once. NameGesendet stops repeat sends from this instance, and
        // the call is not limited to the master.
        yield return new WaitForSeconds(6.0f);
        if (NameGesendet == false)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_SyncName", RpcTarget.AllViaServer,Vorname,Nachname);
            NameGesendet = true;
        }
    }

    public IEnumerator DisplayText()
    {
        // Two frames are waited before Zufall is read, giving the RPC_Text call time to set the
        // shared index.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        

        OR_Text_Vorne = AlleTexte_Vorne[Zufall];
        OR_Text_Hinten = AlleTexte_Hinten[Zufall];

        // The keys name the field the translation belongs to. The greeting and body requests are 2
        // s apart.
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringZettel(OR_Text_Vorne, "OR_Text_Vorne"));
        yield return new WaitForSeconds(2.0f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringZettel(OR_Text_Hinten, "OR_Text_Hinten"));
        yield return new WaitForEndOfFrame();

        // After these fixed waits, about 5 s in total, TR_Text_Vorne and TR_Text_Hinten are read
        // as they stand; nothing here checks that they were filled.
        yield return new WaitForSeconds(3.0f);
        // Example: greeting "Hello " with names A and B gives "Hello  A B", with two spaces,
        // because the greeting already ends in a space.
        string Vorne = TR_Text_Vorne + " " + Vorname + " " + Nachname;
        string Hinten = TR_Text_Hinten;

        string Fertiger_Text =  Vorne + Hinten;

        // Turns literal backslash-n sequences in the combined text into real line breaks, so text
        // that comes back with escaped breaks still wraps correctly.
        string Korrigiert = Fertiger_Text.Replace(@"\n", "\n");

        transform.GetChild(0).transform.GetComponent<TextMeshPro>().text = Korrigiert;
        transform.GetChild(0).transform.GetComponent<TextMeshPro>().color = Color.black;
    }


    [PunRPC]
    public void RPC_SetParent(int RPC_ZufallsNummerPositionZettel)
    {
        // Uses the receiving client's ZettelMaster, which Start found by name, to resolve the slot
        // index to a position object.
        GameObject UsedPos = ZettelMaster.transform.GetComponent<ZettelMaster>().Positionen[RPC_ZufallsNummerPositionZettel];
        transform.SetParent(UsedPos.transform.GetComponent<ZettelPosition>().Parent.transform);
    }

    [PunRPC]
    public void RPC_Text(int ZufallsNummer)
    {
        Zufall = ZufallsNummer;
    }

    [PunRPC]
    public void RPC_SyncName(string RPC_Vorname, string RPC_Nachame)
    {
        Vorname = RPC_Vorname;
        Nachname = RPC_Nachame;
    }

    /// <summary>
    /// Any client can call this through FrageHostNachNamen. Because the RPC goes to all clients,
    /// only the master answers with a RPC_SyncName broadcast.
    /// </summary>
    [PunRPC]
    public void RPC_FrageHostNachNamen()
    {
        if (PhotonNetwork.IsMasterClient)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_SyncName", RpcTarget.AllViaServer, Vorname, Nachname);
        }
    }

    public void FrageHostNachNamen()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_FrageHostNachNamen", RpcTarget.AllViaServer);
    }

    // Update is called once per frame
    void Update()
    {
        // Closing needs both flags from KameraAktivieren. Any mouse click, a new or held key, or
        // any gamepad update ends the view.
        if(KameraAn == true)
        {
            if (Schliessbar == true)
            {
                if (UnityEngine.InputSystem.Mouse.current.leftButton.wasPressedThisFrame == true)
                {
                    Debug.Log("ZettelAnsicht Mouse leftButton was pressed this Frame!");
                    BeendeKameraSicht();
                }

                if (UnityEngine.InputSystem.Mouse.current.rightButton.wasPressedThisFrame == true)
                {
                    Debug.Log("ZettelAnsicht Mouse rightButton was pressed this Frame!");
                    BeendeKameraSicht();
                }

                if (UnityEngine.InputSystem.Keyboard.current.anyKey.wasPressedThisFrame == true)
                {
                    Debug.Log("ZettelAnsicht Keyboard anyKey was pressed this Frame!");
                    BeendeKameraSicht();
                }

                if(UnityEngine.InputSystem.Keyboard.current.anyKey.isPressed == true)
                {
                    Debug.Log("ZettelAnsicht Keyboard anyKey is pressed!");
                    BeendeKameraSicht();
                }

                if (UnityEngine.InputSystem.Gamepad.current != null && UnityEngine.InputSystem.Gamepad.current.wasUpdatedThisFrame == true)
                {
                    Debug.Log("ZettelAnsicht Gamepad was Updated this Frame!");
                    BeendeKameraSicht();
                }
            }
        }     
    }

    public void BeendeKameraSicht()
    {
        // The statistic is saved only on the client whose own player (IsMine) is the reader, and
        // only while the letter is still unread.
        if (ZettelBereitsGelesen == false)
        {
            GameObject[] alle = GameObject.FindGameObjectsWithTag("Player");

            foreach (GameObject go in alle)
            {
                if (go.transform.GetComponent<PhotonView>().IsMine)
                {
                    if (go == NutzenderSpieler)
                    {
                        StatsLogger.SaveStatsZahlen("StatNew_25", "0");
                    }
                }
            }
        }

        if (transform.GetComponent<MeshRenderer>().materials != Zettel_Done)
        {
            MarkiereZettel();
            
        }
        
        

        // The camera is turned off and KameraAn cleared together, so Update stops checking input
        // from the next frame.
        Kamera.enabled = false;
        KameraAn = false;

        if (NutzenderSpieler != null)
        {
            // Tells the reader's Klick component the letter is no longer being read, then clears
            // the reference so a later close does not touch that player.
            NutzenderSpieler.transform.GetComponent<Klick>().SpielerSiehtGeradeZettelAn = false;
            NutzenderSpieler = null; 
        }

        // The cursor is locked again for normal play after the reading view.
        if (Cursor.lockState != CursorLockMode.Locked)
        {
            Cursor.lockState = CursorLockMode.Locked;
        }

        Schliessbar = false;
    }

    public void MarkiereZettel()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_MarkiereZettel",RpcTarget.AllViaServer);
    }

    [PunRPC]
    public void RPC_MarkiereZettel()
    {
        if (transform.GetComponent<MeshRenderer>().materials != Zettel_Done)
        {
            // Runs on every client through the RPC, so after the first close ZettelBereitsGelesen
            // is true everywhere and later closes by any player record no statistic.
            transform.GetComponent<MeshRenderer>().materials = Zettel_Done;
            ZettelBereitsGelesen = true;
        }
    }
}

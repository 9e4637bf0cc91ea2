/*
 * Keeps a six-slot player list in step with the networked players in the scene. Each scan finds
 * every object tagged Player and shows one slot per player. It writes each player's name into that
 * slot's Text and gives the player's name, object and voice AudioSource to the matching
 * SprachChatSlider. Scans run when the component is enabled, on every tenth frame, and after each
 * kick request, and KickPlayer uses the SpielerN fields filled by the last scan to find its
 * target. The local player's row shows ping instead of a volume slider. Only the master client in
 * the two menu scenes sees the per-slot button, and not on its own row.
 */
using Photon.Pun;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MitspielerKick : MonoBehaviour
{
    /// <summary>
    /// Refilled on every scan by FindGameObjectsWithTag. The player at index i of this array is put
    /// into slot i, so the slot order follows whatever order that search returns.
    /// </summary>
    public GameObject[] AlleSpieler;

    /// <summary>
    /// Needs at least six entries, because the button step reads Slots[0] through Slots[5] on every
    /// online scan whatever the player count, and a shorter list throws
    /// ArgumentOutOfRangeException. Each entry needs a Text component and at least one child, which
    /// is the button toggled per slot.
    /// </summary>
    public List<GameObject> Slots;

    public GameObject LokalerSpieler;
    /// <summary>
    /// Player objects by slot, written during a scan and read by KickPlayer and by the local-player
    /// checks. A field is only written when its slot is filled, so after a drop from three players
    /// to two, Spieler3 still holds the object from the earlier scan.
    /// </summary>
    public GameObject Spieler1;
    public GameObject Spieler2;
    public GameObject Spieler3;
    public GameObject Spieler4;
    public GameObject Spieler5;
    public GameObject Spieler6;

    /// <summary>
    /// Volume controls for slots 1 to 6. Each needs a SprachChatSlider, which is given the slot
    /// player's name, object and AudioSource on every scan.
    /// </summary>
    public GameObject LautstärkeVoice1;
    public GameObject LautstärkeVoice2;
    public GameObject LautstärkeVoice3;
    public GameObject LautstärkeVoice4;
    public GameObject LautstärkeVoice5;
    public GameObject LautstärkeVoice6;

    /// <summary>
    /// Scans once as soon as the component becomes active, so the list is filled before the first
    /// periodic refresh.
    /// </summary>
    void OnEnable()
    {
        ScanNachSpielern();
    }

    void Update()
    {
        // Limits rescans to frames whose count is a multiple of ten, such as frames 10, 20 and 30.
        // At 60 frames per second that is about six full scans a second instead of sixty.
        if (Time.frameCount % 10 == 0)
        {
            UpdateNachXFrames();
        }
    }

    /// <summary>
    /// The periodic refresh simply runs a full scan.
    /// </summary>
    void UpdateNachXFrames()
    {
        ScanNachSpielern();
    }

    /// <summary>
    /// Rebuilds the list from the current scene on each call. Between calls nothing carries over
    /// except the SpielerN fields, the slot and button states, and what the SprachChatSliders were
    /// given.
    /// </summary>
    public void ScanNachSpielern()
    {
        // In offline mode the list root, the first child of this object, is hidden and the method
        // returns at once, so slots and fields stay as the last online scan left them.
        if(PhotonNetwork.OfflineMode == true)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            return;
        }

        // Shows the root again in case an earlier offline scan hid it.
        transform.GetChild(0).gameObject.SetActive(true);

        // Every object tagged Player counts, local and remote alike. Such an object needs a
        // Spieler, a PhotonView and an AudioSource on child 13, or the steps below throw.
        AlleSpieler = GameObject.FindGameObjectsWithTag("Player");

        //Die Slots in der Lobby aktivieren
        if (AlleSpieler.Length == 1)
        {
            // This block and the five below show exactly as many slots as there are players,
            // counting from the top. With four players, slots 0 to 3 are shown and 4 and 5 hidden.
            // With zero or more than six players none of the six blocks matches, and the slots
            // keep their state from the previous scan.
            Slots[0].gameObject.SetActive(true);
            Slots[1].gameObject.SetActive(false);
            Slots[2].gameObject.SetActive(false);
            Slots[3].gameObject.SetActive(false);
            Slots[4].gameObject.SetActive(false);
            Slots[5].gameObject.SetActive(false);
        }
        if (AlleSpieler.Length == 2)
        {
            Slots[0].gameObject.SetActive(true);
            Slots[1].gameObject.SetActive(true);
            Slots[2].gameObject.SetActive(false);
            Slots[3].gameObject.SetActive(false);
            Slots[4].gameObject.SetActive(false);
            Slots[5].gameObject.SetActive(false);
        }
        if (AlleSpieler.Length == 3)
        {
            Slots[0].gameObject.SetActive(true);
            Slots[1].gameObject.SetActive(true);
            Slots[2].gameObject.SetActive(true);
            Slots[3].gameObject.SetActive(false);
            Slots[4].gameObject.SetActive(false);
            Slots[5].gameObject.SetActive(false);
        }
        if (AlleSpieler.Length == 4)
        {
            Slots[0].gameObject.SetActive(true);
            Slots[1].gameObject.SetActive(true);
            Slots[2].gameObject.SetActive(true);
            Slots[3].gameObject.SetActive(true);
            Slots[4].gameObject.SetActive(false);
            Slots[5].gameObject.SetActive(false);
        }
        if (AlleSpieler.Length == 5)
        {
            Slots[0].gameObject.SetActive(true);
            Slots[1].gameObject.SetActive(true);
            Slots[2].gameObject.SetActive(true);
            Slots[3].gameObject.SetActive(true);
            Slots[4].gameObject.SetActive(true);
            Slots[5].gameObject.SetActive(false);
        }
        if (AlleSpieler.Length == 6)
        {
            Slots[0].gameObject.SetActive(true);
            Slots[1].gameObject.SetActive(true);
            Slots[2].gameObject.SetActive(true);
            Slots[3].gameObject.SetActive(true);
            Slots[4].gameObject.SetActive(true);
            Slots[5].gameObject.SetActive(true);
        }

        //Andere Buttons jenachdem ob du Master oder nicht Master bist
        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            // In the two menu scenes the master client gets the button on every slot, and other
            // clients there get none. The master's own row is hidden again at the end of the loop,
            // once the scan knows which slot holds the local player.
            if (PhotonNetwork.IsMasterClient)
            {
                Slots[0].transform.GetChild(0).gameObject.SetActive(true);
                Slots[1].transform.GetChild(0).gameObject.SetActive(true);
                Slots[2].transform.GetChild(0).gameObject.SetActive(true);
                Slots[3].transform.GetChild(0).gameObject.SetActive(true);
                Slots[4].transform.GetChild(0).gameObject.SetActive(true);
                Slots[5].transform.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                Slots[0].transform.GetChild(0).gameObject.SetActive(false);
                Slots[1].transform.GetChild(0).gameObject.SetActive(false);
                Slots[2].transform.GetChild(0).gameObject.SetActive(false);
                Slots[3].transform.GetChild(0).gameObject.SetActive(false);
                Slots[4].transform.GetChild(0).gameObject.SetActive(false);
                Slots[5].transform.GetChild(0).gameObject.SetActive(false);
            }
        }else{
            // In any other scene the buttons stay hidden for every client, master included.
            Slots[0].transform.GetChild(0).gameObject.SetActive(false);
            Slots[1].transform.GetChild(0).gameObject.SetActive(false);
            Slots[2].transform.GetChild(0).gameObject.SetActive(false);
            Slots[3].transform.GetChild(0).gameObject.SetActive(false);
            Slots[4].transform.GetChild(0).gameObject.SetActive(false);
            Slots[5].transform.GetChild(0).gameObject.SetActive(false);
        }




        // den Namen aller Spieler aus der Liste auslesen
        foreach (var item in AlleSpieler)
        {
            //Für Singleplayer ganz rechts
            if (AlleSpieler.Length == 1)
            {
                // Lone-player case. The slot text gets the round-trip time from
                // PhotonNetwork.GetPing and the send rate, placed straight after the closing
                // bracket. With 45 ms and a send rate of 30 it reads "name (45 ms)30". If this
                // player is the local one, the IsMine step below replaces the text with the form
                // that has no send rate.
                if (AlleSpieler[0] == item)
                {
                    Spieler1 = item;

                    Slots[0].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername + " (" + PhotonNetwork.GetPing().ToString() + " ms)" + PhotonNetwork.SendRate.ToString();

                    // The slider gets the name, the object and the voice source anew on every
                    // scan. So when a player moves to another slot after someone joins or leaves,
                    // the next scan updates it.
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    // Child index 13 of the player object must hold the voice AudioSource.
                    // GetChild throws if the object has fewer than fourteen children, and the
                    // slider gets null if that child has no AudioSource.
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();
                }
            }



            // From here on, AlleSpieler[i] goes to Spieler(i+1), Slots[i] and
            // LautstärkeVoice(i+1). Only the block for the current count runs, and within it just
            // the one comparison that matches the current item takes effect. With three players,
            // for example, the item at index 2 fills Spieler3, Slots[2] and LautstärkeVoice3.
            if (AlleSpieler.Length == 2)
            {
                if (AlleSpieler[0] == item)
                {
                    Spieler1 = item;

                    // With two or more players the slot shows the bare name. The local player's
                    // row gets its ping added in the IsMine step below.
                    Slots[0].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();
                }
                if (AlleSpieler[1] == item)
                {
                    Spieler2 = item;

                    Slots[1].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
            }

            if (AlleSpieler.Length == 3)
            {
                if (AlleSpieler[0] == item)
                {
                    Spieler1 = item;

                    Slots[0].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[1] == item)
                {
                    Spieler2 = item;

                    Slots[1].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[2] == item)
                {
                    Spieler3 = item;

                    Slots[2].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
            }
            if (AlleSpieler.Length == 4)
            {
                if (AlleSpieler[0] == item)
                {
                    Spieler1 = item;

                    Slots[0].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[1] == item)
                {
                    Spieler2 = item;

                    Slots[1].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[2] == item)
                {
                    Spieler3 = item;

                    Slots[2].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[3] == item)
                {
                    Spieler4 = item;

                    Slots[3].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice4.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice4.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice4.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
            }
            if (AlleSpieler.Length == 5)
            {
                if (AlleSpieler[0] == item)
                {
                    Spieler1 = item;

                    Slots[0].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[1] == item)
                {
                    Spieler2 = item;

                    Slots[1].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[2] == item)
                {
                    Spieler3 = item;

                    Slots[2].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[3] == item)
                {
                    Spieler4 = item;

                    Slots[3].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice4.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice4.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice4.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[4] == item)
                {
                    Spieler5 = item;

                    Slots[4].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice5.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice5.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice5.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
            }
            // Six is the largest count handled here. With seven or more players no block in this
            // loop runs and no slot or slider is updated. Only the two local-player steps below
            // still act, using fields from earlier scans.
            if (AlleSpieler.Length == 6)
            {
                if (AlleSpieler[0] == item)
                {
                    Spieler1 = item;

                    Slots[0].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice1.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[1] == item)
                {
                    Spieler2 = item;

                    Slots[1].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice2.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[2] == item)
                {
                    Spieler3 = item;

                    Slots[2].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice3.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[3] == item)
                {
                    Spieler4 = item;

                    Slots[3].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice4.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice4.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice4.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[4] == item)
                {
                    Spieler5 = item;

                    Slots[4].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice5.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice5.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice5.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();

                }
                if (AlleSpieler[5] == item)
                {
                    Spieler6 = item;

                    Slots[5].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername;

                    LautstärkeVoice6.transform.GetComponent<SprachChatSlider>().Spielername = item.transform.GetComponent<Spieler>().Spielername;
                    LautstärkeVoice6.transform.GetComponent<SprachChatSlider>().Spieler = item;
                    LautstärkeVoice6.transform.GetComponent<SprachChatSlider>().SpielerAudioSource = item.transform.GetChild(13).GetComponent<AudioSource>();


                }
            }

            // Runs only for the object this client owns, and after that object's slot field was
            // set earlier in the same pass. Every volume slider is shown except the one whose slot
            // holds the local player, so a client has no volume control for its own voice.
            if (item.transform.GetComponent<PhotonView>().IsMine)
            {
                LautstärkeVoice1.transform.gameObject.SetActive(Spieler1 != item);
                LautstärkeVoice2.transform.gameObject.SetActive(Spieler2 != item);
                LautstärkeVoice3.transform.gameObject.SetActive(Spieler3 != item);
                LautstärkeVoice4.transform.gameObject.SetActive(Spieler4 != item);
                LautstärkeVoice5.transform.gameObject.SetActive(Spieler5 != item);
                LautstärkeVoice6.transform.gameObject.SetActive(Spieler6 != item);
                if (Spieler1 == item)
                {
                    // The local row shows the name and ping, for example "name (45 ms)". In the
                    // lone-player case this also replaces the text with the send rate written
                    // above.
                    Slots[0].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername + " (" + PhotonNetwork.GetPing().ToString() + " ms)";
                    LautstärkeVoice1.transform.gameObject.SetActive(false);
                }
                if (Spieler2 == item)
                {
                    Slots[1].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername + " (" + PhotonNetwork.GetPing().ToString() + " ms)";
                    LautstärkeVoice2.transform.gameObject.SetActive(false);

                }
                if (Spieler3 == item)
                {
                    Slots[2].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername + " (" + PhotonNetwork.GetPing().ToString() + " ms)";
                    LautstärkeVoice3.transform.gameObject.SetActive(false);

                }
                if (Spieler4 == item)
                {
                    Slots[3].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername + " (" + PhotonNetwork.GetPing().ToString() + " ms)";
                    LautstärkeVoice4.transform.gameObject.SetActive(false);

                }
                if (Spieler5 == item)
                {
                    Slots[4].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername + " (" + PhotonNetwork.GetPing().ToString() + " ms)";
                    LautstärkeVoice5.transform.gameObject.SetActive(false);

                }
                if (Spieler6 == item)
                {
                    Slots[5].gameObject.transform.GetComponent<Text>().text = item.transform.GetComponent<Spieler>().Spielername + " (" + PhotonNetwork.GetPing().ToString() + " ms)";
                    LautstärkeVoice6.transform.gameObject.SetActive(false);

                }
            }

            
            // Only for the master client's own object, this hides the button on the master's own
            // slot. It relies on order: the scene step has already turned all six buttons on in
            // this scan, and this later step turns one back off.
            if (PhotonNetwork.IsMasterClient && item.transform.GetComponent<PhotonView>().IsMine)
            {
                if (Spieler1 == item)
                {
                    // Slots index 0 is the row paired with Spieler1, so the offsets here match the
                    // fields one to one.
                    Slots[0].transform.GetChild(0).gameObject.SetActive(false);
                }
                if (Spieler2 == item)
                {
                    Slots[1].transform.GetChild(0).gameObject.SetActive(false);
                }
                if (Spieler3 == item)
                {
                    Slots[2].transform.GetChild(0).gameObject.SetActive(false);
                }
                if (Spieler4 == item)
                {
                    Slots[3].transform.GetChild(0).gameObject.SetActive(false);
                }
                if (Spieler5 == item)
                {
                    Slots[4].transform.GetChild(0).gameObject.SetActive(false);
                }
                if (Spieler6 == item)
                {
                    Slots[5].transform.GetChild(0).gameObject.SetActive(false);
                }
            }

        }
    }

    /// <summary>
    /// Only the name of the passed object is read, and it must be exactly "Spieler1" to "Spieler6".
    /// The player acted on is the object the last scan stored in the matching field, so the name
    /// for slot n reaches whoever that scan put in slot n. Any other name skips straight to the
    /// rescan.
    /// </summary>
    public void KickPlayer(GameObject PlayerToBeKicked)
    {
        if (PlayerToBeKicked.name == "Spieler1")
        {
            // Calls LeaveLobby_Kick_Remote on the Spieler component of the stored player and
            // passes that player's PhotonView ViewID. Throws if the matching field was never
            // filled by a scan.
            Spieler1.transform.GetComponent<Spieler>().LeaveLobby_Kick_Remote(Spieler1.transform.GetComponent<PhotonView>().ViewID);
        }
        if (PlayerToBeKicked.name == "Spieler2")
        {
            Spieler2.transform.GetComponent<Spieler>().LeaveLobby_Kick_Remote(Spieler2.transform.GetComponent<PhotonView>().ViewID);
        }
        if (PlayerToBeKicked.name == "Spieler3")
        {
            Spieler3.transform.GetComponent<Spieler>().LeaveLobby_Kick_Remote(Spieler3.transform.GetComponent<PhotonView>().ViewID);
        }
        if (PlayerToBeKicked.name == "Spieler4")
        {
            Spieler4.transform.GetComponent<Spieler>().LeaveLobby_Kick_Remote(Spieler4.transform.GetComponent<PhotonView>().ViewID);
        }
        if (PlayerToBeKicked.name == "Spieler5")
        {
            Spieler5.transform.GetComponent<Spieler>().LeaveLobby_Kick_Remote(Spieler5.transform.GetComponent<PhotonView>().ViewID);
        }
        if (PlayerToBeKicked.name == "Spieler6")
        {
            Spieler6.transform.GetComponent<Spieler>().LeaveLobby_Kick_Remote(Spieler6.transform.GetComponent<PhotonView>().ViewID);
        }
        
        // Rescans right away so the list is updated without waiting for the next tenth frame.
        ScanNachSpielern();
    }

}

/*
 * Listens for a fixed set of German, English and Spanish spoken phrases and turns each recognised
 * one into a networked aggro increase for the ghost on the same object. Start fills the phrase
 * table, builds the recognizer from its keys and starts it. The local player is found by
 * PhotonView ownership and looked up again each frame while missing. A recognised phrase only
 * counts while the ghost is not destroyed and the local player is alive and inside a named room.
 * It is then sent as an RPC to all clients, and only the master client applies the increase.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Windows.Speech;
using System;
using System.Linq;
using Photon.Pun;

public class GeistStimmErkennung : MonoBehaviour
{
    public KeywordRecognizer keywordRecognizerGeist;

    /// <summary>
    /// Maps each phrase to the action run when it is heard; AddOneWord maps every entry to
    /// AggroSteigerung, so all phrases have the same effect.
    /// </summary>
    Dictionary<string, Action> actionsGeist = new Dictionary<string, Action>();

    public GameObject LokalerSpieler;

    public bool AggroSteigern;

    void Start()
    {
        // Words must be registered first because KeywordRecognizer takes its keyword array at
        // construction, so phrases added later are never listened for.
        AddWords();
        keywordRecognizerGeist = new KeywordRecognizer(actionsGeist.Keys.ToArray(), ConfidenceLevel.Low);
        keywordRecognizerGeist.OnPhraseRecognized += WortErkannt;
        FindeLokalenSpieler();

        keywordRecognizerGeist.Start();

        

    }



    public void FindeLokalenSpieler()
    {
        // Scans every object tagged "Player" and keeps the one whose PhotonView belongs to this
        // client. If several match, the last one wins; if none match, LokalerSpieler keeps its
        // earlier value.
        GameObject[] SpielerListe = GameObject.FindGameObjectsWithTag("Player");

        List<GameObject> SpListe = new List<GameObject>(SpielerListe);

        foreach (GameObject Sp in SpListe)
        {
            if (Sp.transform.GetComponent<PhotonView>().IsMine == true)
            {
                LokalerSpieler = Sp;
            }
        }
    }

    public void WortErkannt(PhraseRecognizedEventArgs Sprache)
    {
        if(!transform.GetComponent<Geist>().Zerstört)
        {
            if(LokalerSpieler.transform.GetComponent<Spieler>().gestorben == false)
            {
                // An empty room name or "Draußen" means the player is not inside a room, so speech
                // there has no effect.
                if (LokalerSpieler.transform.GetComponent<Spieler>().Raum != "" && LokalerSpieler.transform.GetComponent<Spieler>().Raum != "Draußen")
                {
                    // The recognised text is always a key here, since the recognizer was built
                    // from this dictionary's keys.
                    actionsGeist[Sprache.text].Invoke();
                }
            }
        }
    }

    [PunRPC]
    public void RPC_AggroSteigerung()
    {
        // The RPC reaches every client, but only the master client applies the increase of 4, so
        // one phrase raises aggro once rather than once per connected player.
        if(PhotonNetwork.IsMasterClient == true)
        {
            transform.GetComponent<Geist>().GeistAggroSteigerungRadio(4);
        }
        
    }


    public void AggroSteigerung()
    {
        // AllViaServer routes the call through the server and back to every client including the
        // sender, so the master client receives it even when it is the speaker.
        transform.GetComponent<PhotonView>().RPC("RPC_AggroSteigerung", RpcTarget.AllViaServer);
    }

    public void AddOneWord(string Word)
    {
        // Dictionary.Add throws on a key that is already present, so repeated phrases are skipped
        // instead.
        if (!actionsGeist.ContainsKey(Word))
        {
            actionsGeist.Add(Word, AggroSteigerung);
        }
    }

    public void AddWords()
    {
        AddOneWord("wo bist du");

        AddOneWord("zeige dich");
        AddOneWord("zeige dich mir");
        AddOneWord("zeige dich uns");

        AddOneWord("wie alt bist du");

        AddOneWord("wie ist dein name");

        AddOneWord("bist du ein mann");
        AddOneWord("bist du eine frau");

        AddOneWord("bist du eine frau oder ein mann");
        AddOneWord("bist du ein mann oder eine frau");

        AddOneWord("hallo");

        AddOneWord("guten tag");
        AddOneWord("guten morgen");
        AddOneWord("guten abend");

        AddOneWord("hi");

        AddOneWord("hai");

        AddOneWord("o mein gott");

        AddOneWord("gib uns ein zeichen");
        AddOneWord("gib mir ein zeichen");

        AddOneWord("ist hier jemand");
        AddOneWord("ist jemand hier");



        // ENGLISCH 

        AddOneWord("where are you");

        AddOneWord("show yourself");
        AddOneWord("show yourself to me");
        AddOneWord("show yourself to us");

        AddOneWord("how old are you");

        AddOneWord("what is your name");
        AddOneWord("whats your name");

        AddOneWord("are you a men");
        AddOneWord("are you male");
        AddOneWord("are you a woman");
        AddOneWord("are you female");

        AddOneWord("are you a woman or a man");
        AddOneWord("are you a men or a woman");

        AddOneWord("are you male or female");
        AddOneWord("are you female or male");

        AddOneWord("hello");

        AddOneWord("good day");
        AddOneWord("good morning");
        AddOneWord("good evening");

        AddOneWord("o my god");

        AddOneWord("give us a sign");
        AddOneWord("give me a sign");

        AddOneWord("is anyone here");
        AddOneWord("is someone  here");

        AddOneWord("dónde estás");
        AddOneWord("donde estas");
        AddOneWord("Dónde está usted");
        AddOneWord("donde esta usted");
        AddOneWord("muéstrate");
        AddOneWord("muestrate");
        AddOneWord("muéstrate ante mí");
        AddOneWord("muestrate ante mi");
        AddOneWord("muéstrate ante nosotros");
        AddOneWord("muestrate ante nosotros");
        AddOneWord("cuántos años tienes");
        AddOneWord("cuantos anos tienes");
        AddOneWord("cuántos años tiene");
        AddOneWord("cuantos anos tiene");
        AddOneWord("Cómo te llamas");
        AddOneWord("Como te llamas");
        AddOneWord("Cómo se llama");
        AddOneWord("Como se llama");
        AddOneWord("Es usted un hombre");
        AddOneWord("Es usted hombre");
        AddOneWord("Es usted una mujer");
        AddOneWord("Es usted mujer");
        AddOneWord("Eres una mujer o un hombre");
        AddOneWord("Es usted hombre o mujer");
        AddOneWord("Es usted mujer o hombre");
        AddOneWord("Hola");
        AddOneWord("Buenos días");
        AddOneWord("Buenos dias");
        AddOneWord("Buenas noches");
        AddOneWord("O Dios mío");
        AddOneWord("O Dios mio");
        AddOneWord("Dios mio");
        AddOneWord("Danos una señal");
        AddOneWord("Danos una senal");
        AddOneWord("Dame una señal");
        AddOneWord("Dame una senal");
        AddOneWord("Hay alguien aquí");
        AddOneWord("Hay alguien aqui");
    }

    // Update is called once per frame
    void Update()
    {
        // Retries each frame until the local player object exists, for example when it spawns
        // after this component's Start has already run.
        if(LokalerSpieler == null)
        {
            FindeLokalenSpieler();
        }
    }
}

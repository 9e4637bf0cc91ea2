/*
 * Submits the player's Steam ID, saved name and an integer value to a ranking endpoint when
 * another script calls MetaEvent_EintragVornehmen. Start resolves the ID and stores "null" when
 * Steamworks fails to initialise, and submissions are skipped while the ID is "null".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;
using UnityEngine;
using Steamworks;
using UnityEngine.UI;

public class MetaEvents_RankingEintrag : MonoBehaviour
{
    //website
    public string URL = "https://ranking-server.example/MetaEvents/ConnEvents_Ranking.php";

    //vars
    public string Var_SteamID;
    public string Var_SpielerName;
    public int Var_Wert_Int_1;

    // Start is called before the first frame update
    void Start()
    {
        //steam

        if (SteamAPI.Init())
        {
            Var_SteamID = SteamUser.GetSteamID().m_SteamID.ToString();
        }
        else
        {
            Var_SteamID = "null";
        }

        string MeinSteamName = SteamFriends.GetPersonaName();

        // A saved player name takes precedence over the Steam persona name.
        Var_SpielerName = DataToSave.Load("SpielerName", MeinSteamName);
       
    }

    //externe scripte können die funktion aufrufen um das ranking zu hosten.
    public void MetaEvent_EintragVornehmen(int Var_Wert_Int_1x)
    {
        if(Var_SteamID != "null")
        {
            StartCoroutine(EintragInsRanking(Var_SteamID,
                                                    Var_SpielerName,
                                                    Var_Wert_Int_1x));
        }
        
    }

    /// <summary>
    /// Keeps the value last sent in Var_Wert_Int_1 and posts three form fields; the reply is not
    /// read.
    /// </summary>
    public IEnumerator EintragInsRanking(string Var_SteamIDX, string Var_SpielerNameX, int Var_Wert_Int_1x)
    {
        Var_Wert_Int_1 = Var_Wert_Int_1x;

        // Create a download object
        WWWForm form = new WWWForm();
        form.AddField("SteamID_Post", Var_SteamIDX);
        form.AddField("SpielerName_Post", Var_SpielerNameX);
        form.AddField ("Wert_Int_1_Post", Var_Wert_Int_1x);

        var www = new WWW(URL, form);

        // Wait until the download is done
        yield return www;
    }

}

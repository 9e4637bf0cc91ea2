/*
 * Listens for four fixed Latin phrases through Unity's Windows KeywordRecognizer and turns each
 * one into a step of an exorcism on the object tagged "Geist". Beginn builds the phrase-to-handler
 * map and starts the recognizer. Each recognition goes through WortErkannt into StimmerkennungExo,
 * which checks the player's state and then calls the matching handler from the map. ZeileErfolg1,
 * ZeileErfolg2, ZeileErfolg3 and Ende flash their line of the exorcism book red for three seconds
 * and advance the ghost's Exorzismus_Stufe one step, from 0 up to 4. Each step is accepted only
 * when the stage before it has been reached, and each accepted step adds saved experience points
 * for the ghost's type. In the scene "MainMenuAfterStart" the same phrases update a bunker display
 * instead, and Update fills in the book and ghost references that the handlers read.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Windows.Speech;

using System;
using UnityEngine.SceneManagement;

////////Photon
using Photon.Pun;
using Photon.Realtime;
using Photon;

using UnityEngine.UI;
using TMPro;





public class Stimmerkennung : MonoBehaviour
{


	public GameObject Spieler;
	public GameObject ExoBuchInnen;


	/// <summary>
	/// Beginn creates this recognizer from the keys of actions with ConfidenceLevel.Medium, and
	/// OnDestroy disposes it.
	/// </summary>
	public KeywordRecognizer keywordRecognizerExo;

	/// <summary>
	/// Maps each phrase, spelled exactly as the recognizer reports it, to its handler. The
	/// recognizer's keywords come from these keys, so every recognized text has an entry when
	/// StimmerkennungExo looks it up.
	/// </summary>
	Dictionary<string, Action> actions = new Dictionary<string, Action>();


	public List<string> Exorzismus;

	/// <summary>
	/// Beginn fills this list with the phrases in the order they must be spoken, ending with
	/// "amen". ZuErwartenderSatz takes its first entry.
	/// </summary>
	public List<string> ExorzismusSoll;

	/// <summary>
	/// When this list is empty at setup, it is assigned the same list instance as ExorzismusSoll,
	/// so changes made through either field show in both.
	/// </summary>
	public List<string> ExorzismusEntfernen;

	public GameObject Geist;

	/// <summary>
	/// Beginn sets this to true once the recognizer is running, and skips all setup while it stays
	/// true.
	/// </summary>
	public bool SpracherkennungEingerichtet; //false, wenn erneut gestartet und beim destroyen deaktiviert werden muss


	public string ZuErwartenderSatz;
	public double Prozent;
	public int Lesezeichen;
	public int vorherigesWort;

	public bool Part_1;
	public bool Part_2;
	public bool Part_3;
	public bool Part_4;
	public bool Part_5;
	public bool Part_6;
	public bool Part_7;
	public bool Part_8;
	public bool Fertig;

	/// <summary>
	/// Looked up by the scene object name "RollenEinblendungen" the first time StimmerkennungExo
	/// needs it, then cached.
	/// </summary>
	public GameObject RollenEinblendungObj;


	void Start()
	{
		// Setup runs when the component starts. Later calls to Beginn do nothing until
		// SpracherkennungEingerichtet is reset.
		Beginn();
	}

	#region Speecherkennung Exo
	public void Beginn()
    {
		if(SpracherkennungEingerichtet == false)
        {
			// Checking for the "amen" key keeps Dictionary.Add from throwing ArgumentException on
			// duplicate keys if setup runs again after the flag is reset.
			if(actions.ContainsKey("amen") == false)
			{
				actions.Add("amen", Ende);
				actions.Add("exorcizamus te omnis immundus spiritus", ZeileErfolg1);
				actions.Add("omnis satanica potestas omnis incursio", ZeileErfolg2);
				actions.Add("omnis congregatio et secta diabolica", ZeileErfolg3);
			}

			// This order matches the stages the handlers enforce: line one moves Exorzismus_Stufe
			// from 0 to 1, line two from 1 to 2, line three from 2 to 3, and "amen" from 3 to 4.
			ExorzismusSoll.Add("exorcizamus te omnis immundus spiritus");
			ExorzismusSoll.Add("omnis satanica potestas omnis incursio");
			ExorzismusSoll.Add("omnis congregatio et secta diabolica");
			ExorzismusSoll.Add("amen");
			//Eigentliche Reihenfolge

			if (ExorzismusEntfernen.Count == 0)
			{
				ExorzismusEntfernen = ExorzismusSoll;
			}

			ZuErwartenderSatz = ExorzismusSoll[0];

			if (keywordRecognizerExo != null)
			{
				if (keywordRecognizerExo.Keywords != actions.Keys.ToArray())
				{
					keywordRecognizerExo = new KeywordRecognizer(actions.Keys.ToArray(), ConfidenceLevel.Medium);
				}
			}
			else
			{
				keywordRecognizerExo = new KeywordRecognizer(actions.Keys.ToArray(), ConfidenceLevel.Medium);
			}
			// The handler is attached before Start, so every recognized phrase goes to
			// WortErkannt.
			keywordRecognizerExo.OnPhraseRecognized += WortErkannt;
			keywordRecognizerExo.Start();



			SpracherkennungEingerichtet = true;



		}



    }

	/// <summary>
	/// Releases the recognizer when this component is destroyed.
	/// </summary>
	void OnDestroy()
    {
		keywordRecognizerExo.Dispose();
		//wird im menu erst bei drücken des buttons auf false gesetzt
	}


	/// <summary>
	/// Colors the TextMeshPro on the given object red when Farbe is true and black otherwise. The
	/// object must carry a TextMeshPro component.
	/// </summary>
	public void FarbeSchrift(GameObject Part,bool Farbe)
    {
		if(Farbe == true)
		{
			Part.transform.GetComponent<TextMeshPro>().color = Color.red;
		}
        else
		{
			Part.transform.GetComponent<TextMeshPro>().color = Color.black;
		}
    }

	/// <summary>
	/// Coroutine that highlights a book line: it turns the line red, waits three seconds and turns
	/// it black again.
	/// </summary>
	public IEnumerator WortErkanntFarbe(GameObject Part)
	{
		FarbeSchrift(Part, true);

		yield return new WaitForSeconds(3);

		FarbeSchrift(Part, false);

		yield return null;
	}

	/*
	 * das Gesagte wird überprüft. 
	 * als aller erstes: sollte Rolle 5 oder Inhand_Exobuch sein, mit anderen worten der Spieler versucht den Exorzismus auszuführen dann weitermachen:
	 * - Wird erkannt ob der Spieler einen Geist besessen hat
	 * - falls nicht, dann aktualisierung der Rolle im Joineinblendung
	 * - nach erfolgreichem aussprechen der Sätze im Exobuch wird der Geist exorzisiert
	 */
	public void StimmerkennungExo(string Sprache)
	{
		// A dead player's speech is ignored entirely.
		if (Spieler.transform.GetComponent<Spieler>().gestorben == false)
		{
			// Goes on only when the player's role value is 5 or the player holds the exorcism
			// book.
			if (Spieler.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 5 || Spieler.transform.GetComponent<SteuerungInventar>().InHand_Exobuch == true)
			{
				// Three cases run the same announce-and-invoke sequence: no object is tagged
				// "Geist", the tagged object has no Geist component, or its Geist is not
				// controlled by this player. When the ghost is controlled by this same player,
				// nothing happens.
				if (GameObject.FindGameObjectWithTag("Geist"))
				{
					if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>())
					{
						if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().GesteuertVonSpieler_Spieler != Spieler)
						{

							if (RollenEinblendungObj == null)
							{
								RollenEinblendungObj = GameObject.Find("RollenEinblendungen");
							}

							// Only for role value 5, the recognized phrase is passed to the role
							// display together with the player's name and the number 3.
							if (Spieler.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 5)
							{
								RollenEinblendungObj.transform.GetComponent<RollenEinblendungen>().Trigger_RolleTextEinblenden(3, Spieler.transform.GetComponent<Spieler>().Spielername, "", Sprache);
							}

							// The recognizer keeps running while this object is inactive, because
							// OnDisable only resets colors. This check stops the handlers from
							// running in that state.
							if (gameObject.activeSelf == true)
							{
								// Runs the handler for the spoken phrase, for example ZeileErfolg2
								// for "omnis satanica potestas omnis incursio".
								actions[Sprache].Invoke();
								StatsLogger.SaveStatsZahlen("StatNew_17", "0");

							}

						}
					}
					else
					{
						if (RollenEinblendungObj == null)
						{
							RollenEinblendungObj = GameObject.Find("RollenEinblendungen");
						}

						if (Spieler.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 5)
						{
							RollenEinblendungObj.transform.GetComponent<RollenEinblendungen>().Trigger_RolleTextEinblenden(3, Spieler.transform.GetComponent<Spieler>().Spielername, "", Sprache);
						}

						if (gameObject.activeSelf == true)
						{
							actions[Sprache].Invoke();
							StatsLogger.SaveStatsZahlen("StatNew_17", "0");

						}
					}
				}
				else
				{
					if (RollenEinblendungObj == null)
					{
						RollenEinblendungObj = GameObject.Find("RollenEinblendungen");
					}

					if (Spieler.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 5)
					{
						RollenEinblendungObj.transform.GetComponent<RollenEinblendungen>().Trigger_RolleTextEinblenden(3, Spieler.transform.GetComponent<Spieler>().Spielername, "", Sprache);
					}

					if (gameObject.activeSelf == true)
					{
						actions[Sprache].Invoke();
						StatsLogger.SaveStatsZahlen("StatNew_17", "0");

					}
				}
			}
		}
	}

	/// <summary>
	/// Recognizer callback that passes only the recognized text on to StimmerkennungExo.
	/// </summary>
	private void WortErkannt(PhraseRecognizedEventArgs Sprache)
    {
		StimmerkennungExo(Sprache.text);
		
	}

	/// <summary>
	/// Resets the four book lines that the handlers highlight (Part1, Part2, Part3 and Part9) to
	/// black. This clears any leftover red when the object becomes active again.
	/// </summary>
	void OnEnable()
    {
		if (ExoBuchInnen != null)
		{
			FarbeSchrift(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part1, false);
			FarbeSchrift(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part2, false);
			FarbeSchrift(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part3, false);
			FarbeSchrift(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part9, false);

		}
	}

	/// <summary>
	/// Deactivating the object stops its coroutines, so a highlight can be cut off before it turns
	/// black again. The reset here keeps a line from staying red.
	/// </summary>
	void OnDisable()
	{
		if (ExoBuchInnen != null)
		{
			FarbeSchrift(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part1, false);
			FarbeSchrift(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part2, false);
			FarbeSchrift(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part3, false);
			FarbeSchrift(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part9, false);

		}

	}

	/// <summary>
	/// Legacy 
	/// </summary>
	public void Forward()
	{

	}


	/// <summary>
	/// Erhöht den Exorzismus Erfahrungswert des Spielers bezogen auf den besessen Geist. 
	/// </summary>
	public void ErfahrungExperte(bool AmenFrageZeichen)
    {

		// When AmenFrageZeichen is true (the call from Ende), each ghost type gains 3 points,
		// except Wendigo, which gains 1. Otherwise every type gains 1. A counter rises only while
		// its saved value is below 30, so it can pass 30: a saved 29 plus 3 becomes 32. The type
		// "Dämon" is saved under the key "Experte_Demon".
		if (AmenFrageZeichen == true)
		{

			// A missing key loads as "0". int.Parse throws a FormatException if the stored text is
			// not a number.
			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Nonne" && int.Parse(DataToSave.Load("Experte_Nonne", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_Nonne", "0"));
				DataToSave.Save("Experte_Nonne", (ErfahrungExSave + 3).ToString());
			}

			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Dämon" && int.Parse(DataToSave.Load("Experte_Demon", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_Demon", "0"));
				DataToSave.Save("Experte_Demon", (ErfahrungExSave + 3).ToString());
			}

			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Nachtmahr" && int.Parse(DataToSave.Load("Experte_Nachtmahr", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_Nachtmahr", "0"));
				DataToSave.Save("Experte_Nachtmahr", (ErfahrungExSave + 3).ToString());
			}

			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Banshee" && int.Parse(DataToSave.Load("Experte_Banshee", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_Banshee", "0"));
				DataToSave.Save("Experte_Banshee", (ErfahrungExSave + 3).ToString());
			}


			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Baba Yaga" && int.Parse(DataToSave.Load("Experte_BabaYaga", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_BabaYaga", "0"));
				DataToSave.Save("Experte_BabaYaga", (ErfahrungExSave + 3).ToString());
			}

			// Wendigo gains 1 point even on the "amen" path.
			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Wendigo" && int.Parse(DataToSave.Load("Experte_Wendigo", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_Wendigo", "0"));
				DataToSave.Save("Experte_Wendigo", (ErfahrungExSave + 1).ToString());
			}

		}

		else
		{

			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Nonne" && int.Parse(DataToSave.Load("Experte_Nonne", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_Nonne", "0"));
				DataToSave.Save("Experte_Nonne", (ErfahrungExSave + 1).ToString());
			}

			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Dämon" && int.Parse(DataToSave.Load("Experte_Demon", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_Demon", "0"));
				DataToSave.Save("Experte_Demon", (ErfahrungExSave + 1).ToString());
			}

			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Nachtmahr" && int.Parse(DataToSave.Load("Experte_Nachtmahr", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_Nachtmahr", "0"));
				DataToSave.Save("Experte_Nachtmahr", (ErfahrungExSave + 1).ToString());
			}

			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Banshee" && int.Parse(DataToSave.Load("Experte_Banshee", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_Banshee", "0"));
				DataToSave.Save("Experte_Banshee", (ErfahrungExSave + 1).ToString());
			}


			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Baba Yaga" && int.Parse(DataToSave.Load("Experte_BabaYaga", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_BabaYaga", "0"));
				DataToSave.Save("Experte_BabaYaga", (ErfahrungExSave + 1).ToString());
			}

			if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Wendigo" && int.Parse(DataToSave.Load("Experte_Wendigo", "0")) < 30)
			{
				int ErfahrungExSave = int.Parse(DataToSave.Load("Experte_Wendigo", "0"));
				DataToSave.Save("Experte_Wendigo", (ErfahrungExSave + 1).ToString());
			}
		}
	}
    #endregion

    /// <summary>
    /// Handler for the first line. It highlights Part1 and, outside the scenes "MainMenu",
    /// "Loading" and "MainMenuAfterStart", advances the ghost from stage 0 to 1 and adds 1
    /// experience point.
    /// </summary>
    public void ZeileErfolg1()
    {
		StartCoroutine(WortErkanntFarbe(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part1));

		
		if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Loading" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
		{
			// Update normally fills in Geist. This lookup covers a phrase that arrives before
			// Update has found it.
			if (Geist == null)
			{
				Geist = GameObject.FindGameObjectWithTag("Geist");
			}

			// First route: exorcism is allowed on the ghost and the ghost is trapped in the
			// pentagram. When Grabschwächung is set, the grave must also have been lit.
			if (Geist.transform.GetComponent<Geist>().Exo)
			{
				if (Geist.transform.GetComponent<Geist>().ImPentaGefangen)
				{
					if (Geist.transform.GetComponent<Geist>().Grabschwächung)
					{
						if (Geist.transform.GetComponent<Geist>().GrabAngezündet)
						{
							if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 0)
							{
								Geist.transform.GetComponent<Geist>().Exorzismus(1);
								ErfahrungExperte(false);
							}
						}
					}
					else
					{
						if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 0)
						{
							Geist.transform.GetComponent<Geist>().Exorzismus(1);
							ErfahrungExperte(false);
						}
					}
				}

				// Second route, checked even after the first: the ghost has already teleported,
				// ExoNachTeleport is set, and this player has teleported too. The repeated stage
				// check means this route acts only while Exorzismus_Stufe is still 0.
				if (Geist.transform.GetComponent<Geist>().BereitsTeleportiert)
				{
					if (Geist.transform.GetComponent<Geist>().ExoNachTeleport)
					{
						if (Spieler.transform.GetComponent<Teleport>().teleportiert)
						{
							if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 0)
							{
								Geist.transform.GetComponent<Geist>().Exorzismus(1);
								ErfahrungExperte(false);
							}
						}
					}
				}
			}
			else
			{
				// Without Exo, only the teleport route can advance the stage.
				if (Geist.transform.GetComponent<Geist>().BereitsTeleportiert)
				{
					if (Geist.transform.GetComponent<Geist>().ExoNachTeleport)
					{
						if (Spieler.transform.GetComponent<Teleport>().teleportiert)
						{
							if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 0)
							{
								Geist.transform.GetComponent<Geist>().Exorzismus(1);
								ErfahrungExperte(false);
							}
						}
					}
				}
			}
		}

		else
        {
			// In the menu scene, the bunker object must exist and be active. While the "ExoSchrei"
			// object's stage is 0, the role images are updated with "ExoStimme". This handler does
			// not change that stage itself.
			if (SceneManager.GetActiveScene().name == "MainMenuAfterStart" && GameObject.Find("LvLStartBunker") && GameObject.Find("LvLStartBunker").activeSelf)
            {
				if (GameObject.Find("ExoSchrei").transform.GetComponent<ExoSchreiArtefakteRaum>().Exorzismus_Stufe == 0)
				{
					//Rollenfarbe an
					GameObject.Find("LvLStartBunker").transform.GetComponent<BunkerParentScript>().PassenRollenBilderAn("ExoStimme");

				}
            }

        }



	}

	/// <summary>
	/// Same pattern as ZeileErfolg1 for the second line: it highlights Part2 and advances the stage
	/// from 1 to 2.
	/// </summary>
	public void ZeileErfolg2()
	{
		StartCoroutine(WortErkanntFarbe(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part2));

		if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Loading" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
		{

			if (Geist == null)
			{
				Geist = GameObject.FindGameObjectWithTag("Geist");
			}

			if (Geist.transform.GetComponent<Geist>().Exo)
			{
				if (Geist.transform.GetComponent<Geist>().ImPentaGefangen)
				{
					if (Geist.transform.GetComponent<Geist>().Grabschwächung)
					{
						if (Geist.transform.GetComponent<Geist>().GrabAngezündet)
						{
							if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 1)
							{
								Geist.transform.GetComponent<Geist>().Exorzismus(2);
								ErfahrungExperte(false);
							}
						}
					}
					else
					{
						if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 1)
						{
							Geist.transform.GetComponent<Geist>().Exorzismus(2);
							ErfahrungExperte(false);
						}
					}
				}

				if (Geist.transform.GetComponent<Geist>().BereitsTeleportiert)
				{
					if (Geist.transform.GetComponent<Geist>().ExoNachTeleport)
					{
						if (Spieler.transform.GetComponent<Teleport>().teleportiert)
						{
							if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 1)
							{
								Geist.transform.GetComponent<Geist>().Exorzismus(2);
								ErfahrungExperte(false);
							}
						}
					}
				}
			}
			else
			{

				if (Geist.transform.GetComponent<Geist>().BereitsTeleportiert)
				{
					if (Geist.transform.GetComponent<Geist>().ExoNachTeleport)
					{
						if (Spieler.transform.GetComponent<Teleport>().teleportiert)
						{
							if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 1)
							{
								Geist.transform.GetComponent<Geist>().Exorzismus(2);
								ErfahrungExperte(false);
							}
						}
					}
				}
			}
		}
		else
		{
			// Menu variant for the second line; it acts only while ExoSchrei's stage is 1.
			if (SceneManager.GetActiveScene().name == "MainMenuAfterStart" && GameObject.Find("LvLStartBunker") && GameObject.Find("LvLStartBunker").activeSelf)
			{
				if(GameObject.Find("ExoSchrei").transform.GetComponent<ExoSchreiArtefakteRaum>().Exorzismus_Stufe == 1)
				{
					//Rollenfarbe an
					GameObject.Find("LvLStartBunker").transform.GetComponent<BunkerParentScript>().PassenRollenBilderAn("ExoStimme");

				}
			}

		}



	}

	/// <summary>
	/// Same pattern for the third line: it highlights Part3 and advances the stage from 2 to 3.
	/// </summary>
	public void ZeileErfolg3()
	{
		StartCoroutine(WortErkanntFarbe(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part3));
		if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Loading" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
		{

			if (Geist == null)
			{
				Geist = GameObject.FindGameObjectWithTag("Geist");
			}

			if (Geist.transform.GetComponent<Geist>().Exo)
			{
				if (Geist.transform.GetComponent<Geist>().ImPentaGefangen)
				{
					if (Geist.transform.GetComponent<Geist>().Grabschwächung)
					{
						if (Geist.transform.GetComponent<Geist>().GrabAngezündet)
						{
							if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 2)
							{
								Geist.transform.GetComponent<Geist>().Exorzismus(3);
								ErfahrungExperte(false);
							}
						}
					}
					else
					{
						if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 2)
						{
							Geist.transform.GetComponent<Geist>().Exorzismus(3);
							ErfahrungExperte(false);
						}
					}
				}

				if (Geist.transform.GetComponent<Geist>().BereitsTeleportiert)
				{
					if (Geist.transform.GetComponent<Geist>().ExoNachTeleport)
					{
						if (Spieler.transform.GetComponent<Teleport>().teleportiert)
						{
							if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 2)
							{
								Geist.transform.GetComponent<Geist>().Exorzismus(3);
								ErfahrungExperte(false);
							}
						}
					}
				}
			}
			else
			{

				if (Geist.transform.GetComponent<Geist>().BereitsTeleportiert)
				{
					if (Geist.transform.GetComponent<Geist>().ExoNachTeleport)
					{
						if (Spieler.transform.GetComponent<Teleport>().teleportiert)
						{
							if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 2)
							{
								Geist.transform.GetComponent<Geist>().Exorzismus(3);
								ErfahrungExperte(false);
							}
						}
					}
				}
			}
		}
		else
		{
			// Menu variant for the third line; it acts only while ExoSchrei's stage is 2.
			if (SceneManager.GetActiveScene().name == "MainMenuAfterStart" && GameObject.Find("LvLStartBunker") && GameObject.Find("LvLStartBunker").activeSelf)
			{
				if (GameObject.Find("ExoSchrei").transform.GetComponent<ExoSchreiArtefakteRaum>().Exorzismus_Stufe == 2)
				{
					//Rollenfarbe an
					GameObject.Find("LvLStartBunker").transform.GetComponent<BunkerParentScript>().PassenRollenBilderAn("ExoStimme");

				}
			}

		}
	}

	public void ZeileErfolg4()
	{
		
	}

	public void ZeileErfolg5()
	{
		
	}

	public void ZeileErfolg6()
	{
		
	}

	public void ZeileErfolg7()
	{
		
	}


	public void ZeileErfolg8()
	{
		
	}

	public void GeistHier()
	{
	}

	public void Restart()
	{
	}


	/// <summary>
	/// Handler for "amen". It highlights Part9 and advances the stage from 3 to 4 through the same
	/// two routes. It passes true to ErfahrungExperte, which gives most ghost types 3 points
	/// instead of 1.
	/// </summary>
	public void Ende()
	{
		StartCoroutine(WortErkanntFarbe(ExoBuchInnen.transform.GetComponent<ExoBuch>().Part9));
		if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Loading" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
		{

			if (Geist == null)
			{
				Geist = GameObject.FindGameObjectWithTag("Geist");
			}

				if (Geist.transform.GetComponent<Geist>().Exo)
				{
					if (Geist.transform.GetComponent<Geist>().ImPentaGefangen)
					{
						if (Geist.transform.GetComponent<Geist>().Grabschwächung)
						{
							if (Geist.transform.GetComponent<Geist>().GrabAngezündet)
							{
								if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 3)
								{
									Geist.transform.GetComponent<Geist>().Exorzismus(4);
									ErfahrungExperte(true);
								}
							}
						}
						else
						{
							if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 3)
							{
								Geist.transform.GetComponent<Geist>().Exorzismus(4);
								ErfahrungExperte(true);
							}
						}
					}

					if (Geist.transform.GetComponent<Geist>().BereitsTeleportiert)
					{
						if (Geist.transform.GetComponent<Geist>().ExoNachTeleport)
						{
							if (Spieler.transform.GetComponent<Teleport>().teleportiert)
							{
								if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 3)
								{
									Geist.transform.GetComponent<Geist>().Exorzismus(4);
									ErfahrungExperte(true);
								}
							}
						}
					}
				}
				else
				{

					if (Geist.transform.GetComponent<Geist>().BereitsTeleportiert)
					{
						if (Geist.transform.GetComponent<Geist>().ExoNachTeleport)
						{
							if (Spieler.transform.GetComponent<Teleport>().teleportiert)
							{
								if (Geist.transform.GetComponent<Geist>().Exorzismus_Stufe == 3)
								{
									Geist.transform.GetComponent<Geist>().Exorzismus(4);
									ErfahrungExperte(true);
								}
							}
						}
					}
				}
			}
			else
			{
				// Menu variant for "amen"; it acts only while ExoSchrei's stage is 3.
				if (SceneManager.GetActiveScene().name == "MainMenuAfterStart" && GameObject.Find("LvLStartBunker") && GameObject.Find("LvLStartBunker").activeSelf)
				{
					if (GameObject.Find("ExoSchrei").transform.GetComponent<ExoSchreiArtefakteRaum>().Exorzismus_Stufe == 3)
					{
						//Rollenfarbe an
						GameObject.Find("LvLStartBunker").transform.GetComponent<BunkerParentScript>().PassenRollenBilderAn("ExoStimme");

					}
				}

			}


	}

	/// <summary>
	/// Runs every frame. While ExoBuchInnen is null, it takes the book from the player's inventory
	/// component. The handlers read ExoBuchInnen directly, so it must be set before a phrase is
	/// recognized.
	/// </summary>
	private void Update()
    {
		if (ExoBuchInnen == null && Spieler != null)
		{
			ExoBuchInnen = Spieler.transform.GetComponent<SteuerungInventar>().Ego_Exobuch;

		}

		if (Geist == null)
		{
			// The ghost is only looked up outside the menu and loading scenes, where the handlers
			// use it.
			if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Loading" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
			{
				Geist = GameObject.FindGameObjectWithTag("Geist");
			}

		}
	}
}

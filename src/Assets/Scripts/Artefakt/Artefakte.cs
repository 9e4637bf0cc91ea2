using System.Collections;
using System.Collections.Generic;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;

/// <summary>
/// Places three randomly chosen artefacts at three randomly chosen positions, the same ones on
/// every client, and moves found artefacts into the slots of the object named "Auto".
/// </summary>
public class Artefakte : MonoBehaviour

{
	#region Variablen
	/// <summary>
	/// Only indices into these arrays go over the network, so every client must have the same
	/// entries in the same order.
	/// </summary>
	public GameObject[] AlleArtefakte_Array; // Liste aller Artefakte für Inspektor, aufteilung da einige "null" wären
	public GameObject[] AlleArtefakte_Positionen_Array; // Liste aller Artefakt Positionen für Inspektor, aufteilung da einige "null" wären
	public List<GameObject> AlleArtefakte; // Liste aller Artefakte
	/// <summary>
	/// The master client removes each pick from this copy so that no artefact is chosen twice in
	/// one round.
	/// </summary>
	public List<GameObject> AlleArtefakte_Nutzung; // Kopie Liste aller Artefakte zum löschen wir benutzt Objekt befindet sich gerade in der Welt der Level wird aus dieser Liste gelöscht, danach wieder eingefügt
	public List<GameObject> AlleArtefakteInSzene; // Liste aller benutzten Artfakte in der Szene
	public List<GameObject> AlleArtefakte_Positionen; // Liste alle Artefakte Positionen in der Welt
	public List<GameObject> AlleArtefakte_Positionen_Nutzung; // Kopie Liste aller Artefakt Positionen zum löschen wir benutzt position ist gerade belegt aus dieser Liste gelöscht, danach wieder eingefügt

	/// <summary>
	/// These hold indices into AlleArtefakte and AlleArtefakte_Positionen, not the objects
	/// themselves.
	/// </summary>
	public int Gewählter_artefakt_0; // ausgewähltes Artefakt aus der Liste von allen Artefakte 1
	public int Gewählter_artefakt_1; // ausgewähltes Artefakt aus der Liste von allen Artefakte 2
	public int Gewählter_artefakt_2; // ausgewähltes Artefakt aus der Liste von allen Artefakte 3
	public int Gewählter_artefakt_0_pos; // ausgewählte Artefakt Position aus der Liste von allen Artefakt Positionen 1
	public int Gewählter_artefakt_1_pos; // ausgewählte Artefakt Position aus der Liste von allen Artefakt Positionen 2
	public int Gewählter_artefakt_2_pos; // ausgewählte Artefakt Position aus der Liste von allen Artefakt Positionen 3
	public GameObject Gewählter_artefakt_0_Obj; // ausgewähltes Artefakt aus der Liste von allen Artefakte als gameobject variabel 1
	public GameObject Gewählter_artefakt_1_Obj; // ausgewähltes Artefakt aus der Liste von allen Artefakte als gameobject variabel 2
	public GameObject Gewählter_artefakt_2_Obj; // ausgewähltes Artefakt aus der Liste von allen Artefakte als gameobject variabel 3
	public GameObject Gewählter_artefakt_0_Pos; // ausgewählte Artefakt Position aus der Liste von allen Artefakt Positionen als gameobject variabel 1
	public GameObject Gewählter_artefakt_1_Pos; // ausgewählte Artefakt Position aus der Liste von allen Artefakt Positionen als gameobject variabel 2
	public GameObject Gewählter_artefakt_2_Pos; // ausgewählte Artefakt Position aus der Liste von allen Artefakt Positionen als gameobject variabel 3
	#endregion
	#region Funktionen
	//----------------------------------- Artefakte ---------------------------------------
	[PunRPC]
	public void RPC_SendeArtefaktDaten (int Zufall1, int Zufall2, int Zufall3, int Zufall1_pos, int Zufall2_pos, int Zufall3_pos) // RPC zum decken und suchen der artefakte durch alle Spieler
	{
		// Runs on every client, the master included, because the call is sent with AllViaServer.
		Gewählter_artefakt_0 = Zufall1; // es werden alle gewählten artefakte anhand von deren Stelle in allen artefakte Liste zugewiesen
		Gewählter_artefakt_1 = Zufall2;
		Gewählter_artefakt_2 = Zufall3;
		Gewählter_artefakt_0_pos = Zufall1_pos; // es werden alle gewählten positionen anhand von deren Stelle in allen positionen Liste zugewiesen
		Gewählter_artefakt_1_pos = Zufall2_pos;
		Gewählter_artefakt_2_pos = Zufall3_pos;

        // GameObject.Find only returns active objects, so an active object named "Auto" must exist
        // at this point or the next line throws.
        GameObject go = GameObject.Find("Auto"); // das auto wird gefunden
        // This appends without clearing, so each call adds three more entries to the car's list.
        go.transform.GetComponent<ArtefaktOrte>().Artefakte.Add(AlleArtefakte[Gewählter_artefakt_0]); // im Auto werden die ausgewählten artefakte im werteliste ArtefaktOrte gespeichert
        go.transform.GetComponent<ArtefaktOrte>().Artefakte.Add(AlleArtefakte[Gewählter_artefakt_1]);
        go.transform.GetComponent<ArtefaktOrte>().Artefakte.Add(AlleArtefakte[Gewählter_artefakt_2]);
        ArtefakteAussehenAnpassen(); // die funktion Artefakte aussehen wird aufgerufen
	}
	/// <summary>
	/// Turns the received indices into objects, moves each artefact onto its position and activates
	/// it.
	/// </summary>
	public void ArtefakteAussehenAnpassen() // es werden die Artefakte in der szene platziert
	{
		Gewählter_artefakt_0_Obj = AlleArtefakte[Gewählter_artefakt_0]; // den gewählten Artefakten werden dessen objekte zugewiesen
		Gewählter_artefakt_1_Obj = AlleArtefakte[Gewählter_artefakt_1];
		Gewählter_artefakt_2_Obj = AlleArtefakte[Gewählter_artefakt_2];
		Gewählter_artefakt_0_Pos = AlleArtefakte_Positionen[Gewählter_artefakt_0_pos]; // den gewählten Positionen werden dessen objekte zugewiesen
		Gewählter_artefakt_1_Pos = AlleArtefakte_Positionen[Gewählter_artefakt_1_pos];
		Gewählter_artefakt_2_Pos = AlleArtefakte_Positionen[Gewählter_artefakt_2_pos];

		// die jeweiligen artefakte bekommen ihre position und parent objecte zugewiesen
		Gewählter_artefakt_0_Obj.transform.position = Gewählter_artefakt_0_Pos.transform.position; // artefakt position
		Gewählter_artefakt_1_Obj.transform.position = Gewählter_artefakt_1_Pos.transform.position;
		Gewählter_artefakt_2_Obj.transform.position = Gewählter_artefakt_2_Pos.transform.position;

		// The numbers 0, 1 and 2 are the ArtefaktNummer values that RPC_ArtefaktGefunden later
		// branches on, so they must match that order.
		Gewählter_artefakt_0_Obj.transform.GetComponent<EinArtefakt>().ArtefaltNummer = 0; // artefakt kriegt seinen nummerischen Wert zugewiesen(0,1,2)
		Gewählter_artefakt_1_Obj.transform.GetComponent<EinArtefakt>().ArtefaltNummer = 1;
		Gewählter_artefakt_2_Obj.transform.GetComponent<EinArtefakt>().ArtefaltNummer = 2;
		Gewählter_artefakt_0_Obj.transform.GetComponent<EinArtefakt>().AlleArtefakteParent = gameObject; // artefakt bekommt diese klasse als primäres parent objekt zugewiesen
		Gewählter_artefakt_1_Obj.transform.GetComponent<EinArtefakt>().AlleArtefakteParent = gameObject;
		Gewählter_artefakt_2_Obj.transform.GetComponent<EinArtefakt>().AlleArtefakteParent = gameObject;

        AlleArtefakteInSzene.Add(Gewählter_artefakt_0_Obj); // die eine visuellen artefakte(somit später auch im lift und wenn geklaut auch im auto sichtbar) werden der liste der benutzten Artefakte zugefügt
        AlleArtefakteInSzene.Add(Gewählter_artefakt_1_Obj);
        AlleArtefakteInSzene.Add(Gewählter_artefakt_2_Obj);

        // Setting transform.parent keeps the world position, so the position copied above stays in
        // place after reparenting.
        if (Gewählter_artefakt_0_Pos.transform.GetComponent<ArtefaktPosition>().ParentObj != null) // wenn das artefakt innerhalb eines anderen simulierten objekte/map sein soll wird dem artefakt das objekt als parent zugewiesen
		{
			Gewählter_artefakt_0_Obj.transform.parent = Gewählter_artefakt_0_Pos.transform.GetComponent<ArtefaktPosition>().ParentObj.transform;
		}
		if (Gewählter_artefakt_1_Pos.transform.GetComponent<ArtefaktPosition>().ParentObj != null)
		{
			Gewählter_artefakt_1_Obj.transform.parent = Gewählter_artefakt_1_Pos.transform.GetComponent<ArtefaktPosition>().ParentObj.transform;
		}
		if (Gewählter_artefakt_2_Pos.transform.GetComponent<ArtefaktPosition>().ParentObj != null)
		{
			Gewählter_artefakt_2_Obj.transform.parent = Gewählter_artefakt_2_Pos.transform.GetComponent<ArtefaktPosition>().ParentObj.transform;
		}
        // Activation comes last, after position, number and parent are set.
        Gewählter_artefakt_0_Obj.gameObject.SetActive(true); // all jene artefakte werden grundsätzlich aktiviert
        Gewählter_artefakt_1_Obj.gameObject.SetActive(true);
        Gewählter_artefakt_2_Obj.gameObject.SetActive(true);
    }

    /// <summary>
    /// Sets the ghost's count of artefacts still in use and the progress counter of stolen
    /// artefacts.
    /// </summary>
    public IEnumerator CountArtefakte() // wenn artefakte gefunden auf der suche danach werden diese  die artefakte für den geist und den Schalter im Auto gezählt
    {
        GameObject AutoObj = GameObject.Find("Auto"); // auto wird gefunden
		// StartCoroutine runs up to this yield at once, before the caller has added the new
		// artefact to GeklauteArtefakte. Waiting until the end of the frame makes the count below
		// include it.
		yield return new WaitForEndOfFrame(); // es wird gewartet bis artefakte im Auto als referenz gezählt werden
        // For example, with 3 artefacts in the scene and 1 stolen, the ghost gets 2.
        GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().Artefakte_aktiv = AlleArtefakteInSzene.Count - AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Count; // der Geist die anzahl der für ihn benutzten Artefakte wird zugewiesen
        GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Artefakte = AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Count; // die anzahl geklauter artefaktewerden dem Schalter zugewiesen
    }
	/// <summary>
	/// Only the master client calls this, from Start.
	/// </summary>
	public void SendeArtefaktDaten(int Zufall1, int Zufall2, int Zufall3, int Zufall1_pos, int Zufall2_pos, int Zufall3_pos) // es werden die RPC's für sende artefakte methode dort durch Spieler genutzt
	{
		// RPC arguments are ints rather than GameObjects. AllViaServer also delivers the call to
		// the sender through the server, so all clients apply it in the same order.
		gameObject.transform.GetComponent<PhotonView>().RPC("RPC_SendeArtefaktDaten", RpcTarget.AllViaServer, Zufall1, Zufall2, Zufall3, Zufall1_pos, Zufall2_pos, Zufall3_pos);
	}

	/// <summary>
	/// Runs on every client. An ArtefaktNummer outside 0 to 2 matches no branch and changes
	/// nothing.
	/// </summary>
	[PunRPC]
    public void RPC_ArtefaktGefunden(int ArtefaktNummer) // RPC für das finden von artefakten durch alle Spieler
    {
		GameObject AutoObj = GameObject.Find("Auto"); // das auto wird gefunden
		#region Artefakt_Geklaut_und_platziert_im_Auto
		// The target slot is the number of artefacts already stolen. For example, the first
		// artefact found goes to ArtefaktSlots[0] and the second to ArtefaktSlots[1], whatever its
		// own number is.
		if (ArtefaktNummer == 0) // wenn das artefakt gefunden das erste in der artefakte werteliste im bezug auf die artefkate werteliste im Auto ist
		{
			StartCoroutine(CountArtefakte()); // artefakte wird gezählt
			// With three or more already stolen, no branch matches and only the recount runs.
			if (AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Count == 0) { // wenn dies das erste ist das geklaut wurde wird das artefakt dem auto hinzugefügt
				// The Contains check keeps the same artefact from being added twice when the call
				// repeats.
				if (!AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Contains(AlleArtefakte[Gewählter_artefakt_0])) { 
					AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Add(AlleArtefakte[Gewählter_artefakt_0]);
				}
				// This uses Unity's implicit bool on the component, so artefacts without an
				// AudioSource are skipped.
				if (AlleArtefakte[Gewählter_artefakt_0].transform.GetComponent<AudioSource>()) { // den artefakten wird hier der audio teil der über die jumpscares disabled
					AlleArtefakte[Gewählter_artefakt_0].transform.GetComponent<AudioSource>().enabled = false;
				}
				// Every artefact needs a BoxCollider, or GetComponent returns null here and this
				// line throws.
				AlleArtefakte[Gewählter_artefakt_0].transform.GetComponent<BoxCollider>().enabled = false; // das artefakt wo innen im auto gesetzt wird der objekt bezogene bocollider disabled
				AlleArtefakte[Gewählter_artefakt_0].transform.position = AutoObj.transform.GetComponent<ArtefaktOrte>().ArtefaktSlots[0].transform.position; // das objekt wird an die stelle im Auto gesetzt
			}
			// hier wird nun ebenso verfahren wie gerade gerade beschrieben wurde nur wenn das artefakt in werteliste das 2. oder 3. von der artefakte in artefakte werteliste des Autos ist
			else if (AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Count == 1) {
				if (!AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Contains(AlleArtefakte[Gewählter_artefakt_0])) {
					AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Add(AlleArtefakte[Gewählter_artefakt_0]);
				}
				if (AlleArtefakte[Gewählter_artefakt_0].transform.GetComponent<AudioSource>()) {
					AlleArtefakte[Gewählter_artefakt_0].transform.GetComponent<AudioSource>().enabled = false;
				}
				AlleArtefakte[Gewählter_artefakt_0].transform.GetComponent<BoxCollider>().enabled = false;
				AlleArtefakte[Gewählter_artefakt_0].transform.position = AutoObj.transform.GetComponent<ArtefaktOrte>().ArtefaktSlots[1].transform.position;

			}
			else if (AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Count == 2) {
				if (!AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Contains(AlleArtefakte[Gewählter_artefakt_0])) {
					AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Add(AlleArtefakte[Gewählter_artefakt_0]);
				}
				if (AlleArtefakte[Gewählter_artefakt_0].transform.GetComponent<AudioSource>()) {
					AlleArtefakte[Gewählter_artefakt_0].transform.GetComponent<AudioSource>().enabled = false;
				}
				AlleArtefakte[Gewählter_artefakt_0].transform.GetComponent<BoxCollider>().enabled = false;
				AlleArtefakte[Gewählter_artefakt_0].transform.position = AutoObj.transform.GetComponent<ArtefaktOrte>().ArtefaktSlots[2].transform.position;
			}
		}
		// Same steps as above, for the artefact numbered 1.
		if (ArtefaktNummer == 1) // wenn das artefakt gefunden das zweite in der artefakte werteliste im bezug auf die artefkate werteliste im Auto ist gelten die selben bedingungen wie zuvor
		{
			StartCoroutine(CountArtefakte());
			if (AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Count == 0) {
				if (!AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Contains(AlleArtefakte[Gewählter_artefakt_1])) {
					AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Add(AlleArtefakte[Gewählter_artefakt_1]);
				}
				if (AlleArtefakte[Gewählter_artefakt_1].transform.GetComponent<AudioSource>()) {
					AlleArtefakte[Gewählter_artefakt_1].transform.GetComponent<AudioSource>().enabled = false;
				}
				AlleArtefakte[Gewählter_artefakt_1].transform.GetComponent<BoxCollider>().enabled = false;
				AlleArtefakte[Gewählter_artefakt_1].transform.position = AutoObj.transform.GetComponent<ArtefaktOrte>().ArtefaktSlots[0].transform.position;
			}
			else if (AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Count == 1) {
				if (!AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Contains(AlleArtefakte[Gewählter_artefakt_1])) {
					AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Add(AlleArtefakte[Gewählter_artefakt_1]);
				}
				if (AlleArtefakte[Gewählter_artefakt_1].transform.GetComponent<AudioSource>()) {
					AlleArtefakte[Gewählter_artefakt_1].transform.GetComponent<AudioSource>().enabled = false;
				}
				AlleArtefakte[Gewählter_artefakt_1].transform.GetComponent<BoxCollider>().enabled = false;
				AlleArtefakte[Gewählter_artefakt_1].transform.position = AutoObj.transform.GetComponent<ArtefaktOrte>().ArtefaktSlots[1].transform.position;

			}
			else if (AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Count == 2) {
				if (!AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Contains(AlleArtefakte[Gewählter_artefakt_1])) {
					AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Add(AlleArtefakte[Gewählter_artefakt_1]);
				}
				if (AlleArtefakte[Gewählter_artefakt_1].transform.GetComponent<AudioSource>()) {
					AlleArtefakte[Gewählter_artefakt_1].transform.GetComponent<AudioSource>().enabled = false;
				}
				AlleArtefakte[Gewählter_artefakt_1].transform.GetComponent<BoxCollider>().enabled = false;
				AlleArtefakte[Gewählter_artefakt_1].transform.position = AutoObj.transform.GetComponent<ArtefaktOrte>().ArtefaktSlots[2].transform.position;
			}
		}
		// Same steps as above, for the artefact numbered 2.
		if (ArtefaktNummer == 2) // wenn das artefakt gefunden das dritte in der artefakte werteliste im bezug auf die artefkate werteliste im Auto ist gelten die selben bedingungen wie zuvor
		{
			StartCoroutine(CountArtefakte());
			if (AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Count == 0) {
				if (!AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Contains(AlleArtefakte[Gewählter_artefakt_2])) {
					AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Add(AlleArtefakte[Gewählter_artefakt_2]);
				}
				if (AlleArtefakte[Gewählter_artefakt_2].transform.GetComponent<AudioSource>()) {
					AlleArtefakte[Gewählter_artefakt_2].transform.GetComponent<AudioSource>().enabled = false;
				}
				AlleArtefakte[Gewählter_artefakt_2].transform.GetComponent<BoxCollider>().enabled = false;
				AlleArtefakte[Gewählter_artefakt_2].transform.position = AutoObj.transform.GetComponent<ArtefaktOrte>().ArtefaktSlots[0].transform.position;
			}
			else if (AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Count == 1) {
				if (!AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Contains(AlleArtefakte[Gewählter_artefakt_2])) {
					AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Add(AlleArtefakte[Gewählter_artefakt_2]);
				}
				if (AlleArtefakte[Gewählter_artefakt_2].transform.GetComponent<AudioSource>()) {
					AlleArtefakte[Gewählter_artefakt_2].transform.GetComponent<AudioSource>().enabled = false;
				}
				AlleArtefakte[Gewählter_artefakt_2].transform.GetComponent<BoxCollider>().enabled = false;
				AlleArtefakte[Gewählter_artefakt_2].transform.position = AutoObj.transform.GetComponent<ArtefaktOrte>().ArtefaktSlots[1].transform.position;

			}
			else if (AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Count == 2) {
				if (!AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Contains(AlleArtefakte[Gewählter_artefakt_2])) {
					AutoObj.transform.GetComponent<ArtefaktOrte>().GeklauteArtefakte.Add(AlleArtefakte[Gewählter_artefakt_2]);
				}
				if (AlleArtefakte[Gewählter_artefakt_2].transform.GetComponent<AudioSource>()) {
					AlleArtefakte[Gewählter_artefakt_2].transform.GetComponent<AudioSource>().enabled = false;
				}
				AlleArtefakte[Gewählter_artefakt_2].transform.GetComponent<BoxCollider>().enabled = false;
				AlleArtefakte[Gewählter_artefakt_2].transform.position = AutoObj.transform.GetComponent<ArtefaktOrte>().ArtefaktSlots[2].transform.position;
			}
		}
		#endregion
	}
	/// <summary>
	/// Sends the find to all clients, so every car shows the artefact in the same slot.
	/// </summary>
	public void ArtefaktGefunden(int ArtefaktNummer)
	{
		gameObject.transform.GetComponent<PhotonView>().RPC("RPC_ArtefaktGefunden", RpcTarget.AllViaServer, ArtefaktNummer);
	}

	/// <summary>
	/// Destroy takes effect after the current frame, so the objects still exist for the rest of
	/// this frame.
	/// </summary>
	public void DestroyAlleArtefakte() // falls rundge auf sucht ist wird bei neuer suche diese funktion ausgeführt um die artefaktobjekte der alten gamesession neu zu machen
	{
		foreach(GameObject ARtefakte in AlleArtefakteInSzene)
		{
			Destroy(ARtefakte);
		}
	}
    #endregion

    // Start is called before the first frame update
    void Start()
    {
		// Copies the inspector arrays into the lists, so both the full lists and the working
		// copies start with the same order.
		foreach (GameObject ARtefakte in AlleArtefakte_Array)
		{
			AlleArtefakte.Add(ARtefakte);
			AlleArtefakte_Nutzung.Add(ARtefakte);
		}
		foreach (GameObject ARtefakte_Position in AlleArtefakte_Positionen_Array)
		{
			AlleArtefakte_Positionen.Add(ARtefakte_Position);
			AlleArtefakte_Positionen_Nutzung.Add(ARtefakte_Position);
		}
		// Only the master client picks. The other clients get the result through
		// RPC_SendeArtefaktDaten.
		if (PhotonNetwork.IsMasterClient)
		{
			// Random.Range with ints excludes the upper bound, so the index is always valid while
			// the list has entries. At least three artefacts and three positions are needed, or a
			// later pick indexes an empty list and throws. The entries must also be distinct,
			// because RemoveAt(IndexOf) removes only the first match.
			Gewählter_artefakt_0_Obj = AlleArtefakte_Nutzung[Random.Range(0, AlleArtefakte_Nutzung.Count)];
			AlleArtefakte_Nutzung.RemoveAt(AlleArtefakte_Nutzung.IndexOf(Gewählter_artefakt_0_Obj));
			Gewählter_artefakt_1_Obj = AlleArtefakte_Nutzung[Random.Range(0, AlleArtefakte_Nutzung.Count)];
			AlleArtefakte_Nutzung.RemoveAt(AlleArtefakte_Nutzung.IndexOf(Gewählter_artefakt_1_Obj));
			Gewählter_artefakt_2_Obj = AlleArtefakte_Nutzung[Random.Range(0, AlleArtefakte_Nutzung.Count)];
			AlleArtefakte_Nutzung.RemoveAt(AlleArtefakte_Nutzung.IndexOf(Gewählter_artefakt_2_Obj));
			// Positions are drawn the same way, so the three positions are distinct.
			Gewählter_artefakt_0_Pos = AlleArtefakte_Positionen_Nutzung[Random.Range(0, AlleArtefakte_Positionen_Nutzung.Count)];
			AlleArtefakte_Positionen_Nutzung.RemoveAt(AlleArtefakte_Positionen_Nutzung.IndexOf(Gewählter_artefakt_0_Pos));
			Gewählter_artefakt_1_Pos = AlleArtefakte_Positionen_Nutzung[Random.Range(0, AlleArtefakte_Positionen_Nutzung.Count)];
			AlleArtefakte_Positionen_Nutzung.RemoveAt(AlleArtefakte_Positionen_Nutzung.IndexOf(Gewählter_artefakt_1_Pos));
			Gewählter_artefakt_2_Pos = AlleArtefakte_Positionen_Nutzung[Random.Range(0, AlleArtefakte_Positionen_Nutzung.Count)];
			AlleArtefakte_Positionen_Nutzung.RemoveAt(AlleArtefakte_Positionen_Nutzung.IndexOf(Gewählter_artefakt_2_Pos));

			// Indices are taken from the full lists, not the shrinking copies, because only the
			// full lists have the same order on every client.
			int Zufall1 = AlleArtefakte.IndexOf(Gewählter_artefakt_0_Obj);
			int Zufall2 = AlleArtefakte.IndexOf(Gewählter_artefakt_1_Obj);
			int Zufall3 = AlleArtefakte.IndexOf(Gewählter_artefakt_2_Obj);
			int Zufall1_pos = AlleArtefakte_Positionen.IndexOf(Gewählter_artefakt_0_Pos);
			int Zufall2_pos = AlleArtefakte_Positionen.IndexOf(Gewählter_artefakt_1_Pos);
			int Zufall3_pos = AlleArtefakte_Positionen.IndexOf(Gewählter_artefakt_2_Pos);

			SendeArtefaktDaten(Zufall1, Zufall2, Zufall3, Zufall1_pos, Zufall2_pos, Zufall3_pos);
		}
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

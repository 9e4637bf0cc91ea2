/*
 * Keeps the furnishing state of one bunker room in step with stored data and with the shop's
 * button labels. UpdateRaum is the entry point, and it runs a refresh only when the room's
 * Besitzer has a PhotonView that reports IsMine. The refresh, UpdateEinrichtungBesitzUndAktiv,
 * reads a Besitz and an Aktiv value for each of 24 items (six kinds, four of each) through
 * DataToSave.Load. From these it picks a "buy", "use" or "used" label for the matching
 * KaufenBunkerraum button and passes the label to a translation coroutine. It then calls
 * UpdateEinrichtung, which forwards the 24 Aktiv flags and this GameObject's name to
 * BunkerParentScript on BunkerParent. BunkerParent is filled by a name lookup in Start, while
 * KaufenBunkerRaumObj is looked up by name on first use.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Photon.Pun;
/// <summary>
/// One component per room GameObject. The GameObject's name is the first argument given to
/// UpdateEinrichtungInRaum, so renaming the GameObject changes the key that call receives.
/// </summary>
public class BunkerRaum : MonoBehaviour {
	/// <summary>
	/// Holder of the BunkerParentScript component. Start replaces any Inspector value with the
	/// result of GameObject.Find. If no active object has that name, Find returns null and
	/// UpdateEinrichtung throws when it reaches the GetComponent call.
	/// </summary>
	public 	GameObject     BunkerParent;
	/*********************************************/
	public 	GameObject     Besitzer;
	/*********************************************/
	public	GameObject     SichtschutzObj;
	/*********************************************/
	public	List<GameObject>     	Einrichtung;
	public	List<bool>     			Einrichtung_Aktiv;
   /*********************************************/
   public	GameObject     			KaufenBunkerRaumObj;
   /*********************************************/
   public	GameObject     			PinnwandObj;
   public	GameObject     			Pinnwand_Name;
   /*********************************************/
   public 	GameObject 				Bett_1;
   public 	bool 					Besitz_Bett_1;
   /// <summary>
   /// Only the Aktiv flags are forwarded by UpdateEinrichtung. The Besitz flags are used only here,
   /// to choose between the "buy" label and the two owned labels.
   /// </summary>
   public 	bool 					Aktiv_Bett_1;
   /*********************************************/
   public 	GameObject 				Bett_2;
   public 	bool 					Besitz_Bett_2;
   public 	bool 					Aktiv_Bett_2;
   /*********************************************/
   public 	GameObject 				Bett_3;
   public 	bool 					Besitz_Bett_3;
   public 	bool 					Aktiv_Bett_3;
   /*********************************************/
   public 	GameObject 				Bett_4;
   public 	bool 					Besitz_Bett_4;
   public 	bool 					Aktiv_Bett_4;
   /*********************************************/
   public 	GameObject 				Schreibtisch_1;
   public 	bool 					Besitz_Schreibtisch_1;
   public 	bool 					Aktiv_Schreibtisch_1;
   /*********************************************/
   public 	GameObject 				Schreibtisch_2;
   public 	bool 					Besitz_Schreibtisch_2;
   public 	bool 					Aktiv_Schreibtisch_2;
   /*********************************************/
   public 	GameObject 				Schreibtisch_3;
   public 	bool 					Besitz_Schreibtisch_3;
   public 	bool 					Aktiv_Schreibtisch_3;
   /*********************************************/
   public 	GameObject 				Schreibtisch_4;
   public 	bool 					Besitz_Schreibtisch_4;
   public 	bool 					Aktiv_Schreibtisch_4;
   /*********************************************/
   public 	GameObject 				Wandlampe_1;
   public 	bool 					Besitz_Wandlampe_1;
   public 	bool 					Aktiv_Wandlampe_1;
   /*********************************************/
   public 	GameObject 				Wandlampe_2;
   public 	bool 					Besitz_Wandlampe_2;
   public 	bool 					Aktiv_Wandlampe_2;
   /*********************************************/
   public 	GameObject 				Wandlampe_3;
   public 	bool 					Besitz_Wandlampe_3;
   public 	bool 					Aktiv_Wandlampe_3;
   /*********************************************/
   public 	GameObject 				Wandlampe_4;
   public 	bool 					Besitz_Wandlampe_4;
   public 	bool 					Aktiv_Wandlampe_4;
   /*********************************************/
   public 	GameObject 				Planze_1;
   public 	bool 					Besitz_Planze_1;
   public 	bool 					Aktiv_Planze_1;
   /*********************************************/
   public 	GameObject 				Planze_2;
   public 	bool 					Besitz_Planze_2;
   public 	bool 					Aktiv_Planze_2;
   /*********************************************/
   public 	GameObject 				Planze_3;
   public 	bool 					Besitz_Planze_3;
   public 	bool 					Aktiv_Planze_3;
   /*********************************************/
   public 	GameObject 				Planze_4;
   public 	bool 					Besitz_Planze_4;
   public 	bool 					Aktiv_Planze_4;
   /*********************************************/
   public 	GameObject 				Teppich_1;
   public 	bool 					Besitz_Teppich_1;
   public 	bool 					Aktiv_Teppich_1;
   /*********************************************/	
   public 	GameObject 				Teppich_2;
   public 	bool 					Besitz_Teppich_2;
   public 	bool 					Aktiv_Teppich_2;
   /*********************************************/	
   public 	GameObject 				Teppich_3;
   public 	bool 					Besitz_Teppich_3;
   public 	bool 					Aktiv_Teppich_3;
   /*********************************************/	
   public 	GameObject 				Teppich_4;
   public 	bool 					Besitz_Teppich_4;
   public 	bool 					Aktiv_Teppich_4;
   /*********************************************/
   public 	GameObject 				TV_1;
   public 	bool 					Besitz_TV_1;
   public 	bool 					Aktiv_TV_1;
   /*********************************************/	
   public 	GameObject 				TV_2;
   public 	bool 					Besitz_TV_2;
   public 	bool 					Aktiv_TV_2;
   /*********************************************/	
   public 	GameObject 				TV_3;
   public 	bool 					Besitz_TV_3;
   public 	bool 					Aktiv_TV_3;
   /*********************************************/	
   public 	GameObject 				TV_4;
   public 	bool 					Besitz_TV_4;
   public 	bool 					Aktiv_TV_4;
   /*********************************************/	
  
    // Use this for initialization
    void Start () {
    	// Unity calls this once, before the component's first frame update. GameObject.Find only
    	// finds active objects, and the result overwrites whatever was assigned in the Inspector.
    	BunkerParent = GameObject.Find("LvLStartBunker");
    }
   /// <summary>
   /// Fetches the deepl_integration component on this same GameObject and starts its
   /// TranslateString coroutine with the label key and the target Text. The coroutine writes the
   /// label, so the text may change after this method has already returned. The coroutine belongs
   /// to this MonoBehaviour, so it stops if this GameObject is deactivated or this component is
   /// destroyed.
   /// </summary>
   public void ChangeBuyText( string What , Text WhatText)
   {
   	StartCoroutine( transform.GetComponent<deepl_integration>().TranslateString(What, WhatText));
   }
   /// <summary>
   /// Rebuilds all 24 Besitz/Aktiv pairs from DataToSave, sets each item's shop button label, and
   /// then pushes the Aktiv flags on through UpdateEinrichtung. Every item follows the same steps.
   /// If the Besitz key reads "1", Besitz becomes true and the label is "used" when the Aktiv key
   /// also reads "1", otherwise "use". If not, the label is "buy" and Besitz becomes false. Aktiv
   /// is then read again on its own. Example: stored Besitz_TV_2 "1" and Aktiv_TV_2 "0" give
   /// Besitz_TV_2 true, the label "use" and Aktiv_TV_2 false.
   /// </summary>
   public void UpdateEinrichtungBesitzUndAktiv()
   {
   // The lookup runs only while the field is null, so an Inspector assignment or an earlier lookup
   // is kept. If nothing is found, the first label step throws, and the flags after it and the
   // UpdateEinrichtung call are never reached.
   if(KaufenBunkerRaumObj == null){KaufenBunkerRaumObj = GameObject.Find("KaufenBunkerRaum");}

   											// Only Bett_1, Schreibtisch_1 and Wandlampe_1 pass "1"
   											// as the second Load argument, on both their Besitz
   											// and Aktiv keys. Every other item passes "0". Each
   											// comparison is against the exact string "1".
   											if(DataToSave.Load(    "Besitz_Bett_1"    , "1") == "1") {Besitz_Bett_1 = true;
   												// The Aktiv key is consulted for the label only
   												// inside the owned branch. An item that is both
   												// owned and active is labelled "used".
   												if(DataToSave.Load("Aktiv_Bett_1"     , "1") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_1_Obj.transform.GetComponent<Text>());
	   											} else {

	   											// Owned but not active: the label is "use".
	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_1_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											// Not owned: the label is "buy", whatever the Aktiv
	   											// key holds. The label request is started before
	   											// Besitz is cleared.
	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_1_Obj.transform.GetComponent<Text>());

	   											Besitz_Bett_1 = false;

	   										 }


											// Aktiv is read a second time, outside the ownership
											// branch, so the Aktiv flag follows storage whether or
											// not the item is owned. Any stored text other than
											// exactly "1" gives false.
											if(DataToSave.Load("Aktiv_Bett_1", "1") == "1")
											{Aktiv_Bett_1 = true;} else {Aktiv_Bett_1 = false;}

											// Bett_2 repeats the Bett_1 steps with its own keys
											// and Kaufen_button_Bett_2_Obj. Adding an item means
											// copying all four parts: the Besitz read, the
											// Aktiv-based label, the separate Aktiv read, and a
											// matching argument in UpdateEinrichtung.
											if(DataToSave.Load( "Besitz_Bett_2"    	, "0") == "1") {Besitz_Bett_2 = true;
											if(DataToSave.Load(    "Aktiv_Bett_2"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_2_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_2_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_2_Obj.transform.GetComponent<Text>());

	   											Besitz_Bett_2 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Bett_2", "0") == "1")
											{Aktiv_Bett_2 = true;} else {Aktiv_Bett_2 = false;}


											if(DataToSave.Load( "Besitz_Bett_3"    	, "0") == "1") {Besitz_Bett_3 = true;
											if(DataToSave.Load(    "Aktiv_Bett_3"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_3_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_3_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_3_Obj.transform.GetComponent<Text>());

	   											Besitz_Bett_3 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Bett_3", "0") == "1")
											{Aktiv_Bett_3 = true;} else {Aktiv_Bett_3 = false;}

											if(DataToSave.Load( "Besitz_Bett_4"    	, "0") == "1") {Besitz_Bett_4 = true;
											if(DataToSave.Load(    "Aktiv_Bett_4"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_4_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_4_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Bett_4_Obj.transform.GetComponent<Text>());

	   											Besitz_Bett_4 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Bett_4", "0") == "1")
											{Aktiv_Bett_4 = true;} else {Aktiv_Bett_4 = false;}

											// The Schreibtisch blocks follow the same steps, using
											// the "Besitz_Schreibtisch_n" and
											// "Aktiv_Schreibtisch_n" keys and the
											// Kaufen_button_Schreibtisch_n_Obj buttons. Only the
											// first of them passes "1" to Load.
											if(DataToSave.Load( "Besitz_Schreibtisch_1"    	, "1") == "1") {Besitz_Schreibtisch_1 = true;
											if(DataToSave.Load(    "Aktiv_Schreibtisch_1"   , "1") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_1_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_1_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_1_Obj.transform.GetComponent<Text>());

	   											Besitz_Schreibtisch_1 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Schreibtisch_1", "1") == "1")
											{Aktiv_Schreibtisch_1 = true;} else {Aktiv_Schreibtisch_1 = false;}

											if(DataToSave.Load( "Besitz_Schreibtisch_2"    	, "0") == "1") {Besitz_Schreibtisch_2 = true;
											if(DataToSave.Load(    "Aktiv_Schreibtisch_2"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_2_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_2_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_2_Obj.transform.GetComponent<Text>());

	   											Besitz_Schreibtisch_2 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Schreibtisch_2", "0") == "1")
											{Aktiv_Schreibtisch_2 = true;} else {Aktiv_Schreibtisch_2 = false;}

											if(DataToSave.Load( "Besitz_Schreibtisch_3"    	, "0") == "1") {Besitz_Schreibtisch_3 = true;
											if(DataToSave.Load(    "Aktiv_Schreibtisch_3"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_3_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_3_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_3_Obj.transform.GetComponent<Text>());

	   											Besitz_Schreibtisch_3 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Schreibtisch_3", "0") == "1")
											{Aktiv_Schreibtisch_3 = true;} else {Aktiv_Schreibtisch_3 = false;}

											if(DataToSave.Load( "Besitz_Schreibtisch_4"    	, "0") == "1") {Besitz_Schreibtisch_4 = true;
											if(DataToSave.Load(    "Aktiv_Schreibtisch_4"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_4_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_4_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Schreibtisch_4_Obj.transform.GetComponent<Text>());

	   											Besitz_Schreibtisch_4 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Schreibtisch_4", "0") == "1")
											{Aktiv_Schreibtisch_4 = true;} else {Aktiv_Schreibtisch_4 = false;}

											// Like Bett_1 and Schreibtisch_1, Wandlampe_1 passes
											// "1" on both of its Load calls. Wandlampe_2 to
											// Wandlampe_4 pass "0".
											if(DataToSave.Load( "Besitz_Wandlampe_1"    	, "1") == "1") {Besitz_Wandlampe_1 = true;
											if(DataToSave.Load(    "Aktiv_Wandlampe_1"   , "1") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_1_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_1_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_1_Obj.transform.GetComponent<Text>());

	   											Besitz_Wandlampe_1 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Wandlampe_1", "1") == "1")
											{Aktiv_Wandlampe_1 = true;} else {Aktiv_Wandlampe_1 = false;}

											if(DataToSave.Load( "Besitz_Wandlampe_2"    	, "0") == "1") {Besitz_Wandlampe_2 = true;
											if(DataToSave.Load(    "Aktiv_Wandlampe_2"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_2_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_2_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_2_Obj.transform.GetComponent<Text>());

	   											Besitz_Wandlampe_2 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Wandlampe_2", "0") == "1")
											{Aktiv_Wandlampe_2 = true;} else {Aktiv_Wandlampe_2 = false;}

											if(DataToSave.Load( "Besitz_Wandlampe_3"    	, "0") == "1") {Besitz_Wandlampe_3 = true;
											if(DataToSave.Load(    "Aktiv_Wandlampe_3"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_3_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_3_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_3_Obj.transform.GetComponent<Text>());

	   											Besitz_Wandlampe_3 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Wandlampe_3", "0") == "1")
											{Aktiv_Wandlampe_3 = true;} else {Aktiv_Wandlampe_3 = false;}

											if(DataToSave.Load( "Besitz_Wandlampe_4"    	, "0") == "1") {Besitz_Wandlampe_4 = true;
											if(DataToSave.Load(    "Aktiv_Wandlampe_4"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_4_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_4_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Wandlampe_4_Obj.transform.GetComponent<Text>());

	   											Besitz_Wandlampe_4 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Wandlampe_4", "0") == "1")
											{Aktiv_Wandlampe_4 = true;} else {Aktiv_Wandlampe_4 = false;}

											// Key strings are literals separate from the field
											// names. Renaming a field therefore leaves its stored
											// key unchanged, and changing a key string stops the
											// code reading values stored under the old key.
											if(DataToSave.Load( "Besitz_Planze_1"    	, "0") == "1") {Besitz_Planze_1 = true;
											if(DataToSave.Load(    "Aktiv_Planze_1"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_1_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_1_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_1_Obj.transform.GetComponent<Text>());

	   											Besitz_Planze_1 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Planze_1", "0") == "1")
											{Aktiv_Planze_1 = true;} else {Aktiv_Planze_1 = false;}

											if(DataToSave.Load( "Besitz_Planze_2"    	, "0") == "1") {Besitz_Planze_2 = true;
											if(DataToSave.Load(    "Aktiv_Planze_2"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_2_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_2_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_2_Obj.transform.GetComponent<Text>());

	   											Besitz_Planze_2 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Planze_2", "0") == "1")
											{Aktiv_Planze_2 = true;} else {Aktiv_Planze_2 = false;}

											if(DataToSave.Load( "Besitz_Planze_3"    	, "0") == "1") {Besitz_Planze_3 = true;
											if(DataToSave.Load(    "Aktiv_Planze_3"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_3_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_3_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_3_Obj.transform.GetComponent<Text>());

	   											Besitz_Planze_3 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Planze_3", "0") == "1")
											{Aktiv_Planze_3 = true;} else {Aktiv_Planze_3 = false;}

											if(DataToSave.Load( "Besitz_Planze_4"    	, "0") == "1") {Besitz_Planze_4 = true;
											if(DataToSave.Load(    "Aktiv_Planze_4"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_4_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_4_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Planze_4_Obj.transform.GetComponent<Text>());

	   											Besitz_Planze_4 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Planze_4", "0") == "1")
											{Aktiv_Planze_4 = true;} else {Aktiv_Planze_4 = false;}

											// The Teppich blocks read their Besitz and Aktiv keys
											// and label Kaufen_button_Teppich_n_Obj in the same
											// way, each passing "0" to Load.
											if(DataToSave.Load( "Besitz_Teppich_1"    	, "0") == "1") {Besitz_Teppich_1 = true;
											if(DataToSave.Load(    "Aktiv_Teppich_1"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_1_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_1_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_1_Obj.transform.GetComponent<Text>());

	   											Besitz_Teppich_1 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Teppich_1", "0") == "1")
											{Aktiv_Teppich_1 = true;} else {Aktiv_Teppich_1 = false;}


											if(DataToSave.Load( "Besitz_Teppich_2"    	, "0") == "1") {Besitz_Teppich_2 = true;
											if(DataToSave.Load(    "Aktiv_Teppich_2"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_2_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_2_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_2_Obj.transform.GetComponent<Text>());

	   											Besitz_Teppich_2 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Teppich_2", "0") == "1")
											{Aktiv_Teppich_2 = true;} else {Aktiv_Teppich_2 = false;}


											if(DataToSave.Load( "Besitz_Teppich_3"    	, "0") == "1") {Besitz_Teppich_3 = true;
											if(DataToSave.Load(    "Aktiv_Teppich_3"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_3_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_3_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_3_Obj.transform.GetComponent<Text>());

	   											Besitz_Teppich_3 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Teppich_3", "0") == "1")
											{Aktiv_Teppich_3 = true;} else {Aktiv_Teppich_3 = false;}


											if(DataToSave.Load( "Besitz_Teppich_4"    	, "0") == "1") {Besitz_Teppich_4 = true;
											if(DataToSave.Load(    "Aktiv_Teppich_4"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_4_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_4_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_Teppich_4_Obj.transform.GetComponent<Text>());

	   											Besitz_Teppich_4 = false;
	   										 }

											if(DataToSave.Load("Aktiv_Teppich_4", "0") == "1")
											{Aktiv_Teppich_4 = true;} else {Aktiv_Teppich_4 = false;}

											// The TV blocks complete the set of 24 items, using
											// the same steps with the "Besitz_TV_n" and
											// "Aktiv_TV_n" keys.
											if(DataToSave.Load( "Besitz_TV_1"    	, "0") == "1") {Besitz_TV_1 = true;
											if(DataToSave.Load(    "Aktiv_TV_1"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_1_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_1_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_1_Obj.transform.GetComponent<Text>());

	   											Besitz_TV_1 = false;
	   										 }

											if(DataToSave.Load("Aktiv_TV_1", "0") == "1")
											{Aktiv_TV_1 = true;} else {Aktiv_TV_1 = false;}

											if(DataToSave.Load( "Besitz_TV_2"    	, "0") == "1") {Besitz_TV_2 = true;
											if(DataToSave.Load(    "Aktiv_TV_2"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_2_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_2_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_2_Obj.transform.GetComponent<Text>());

	   											Besitz_TV_2 = false;
	   										 }

											if(DataToSave.Load("Aktiv_TV_2", "0") == "1")
											{Aktiv_TV_2 = true;} else {Aktiv_TV_2 = false;}

											if(DataToSave.Load( "Besitz_TV_3"    	, "0") == "1") {Besitz_TV_3 = true;
											if(DataToSave.Load(    "Aktiv_TV_3"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_3_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_3_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_3_Obj.transform.GetComponent<Text>());

	   											Besitz_TV_3 = false;
	   										 }

											if(DataToSave.Load("Aktiv_TV_3", "0") == "1")
											{Aktiv_TV_3 = true;} else {Aktiv_TV_3 = false;}

											// This is the last item block. Its Aktiv flag is also
											// the final argument that UpdateEinrichtung passes.
											if(DataToSave.Load( "Besitz_TV_4"    	, "0") == "1") {Besitz_TV_4 = true;
											if(DataToSave.Load(    "Aktiv_TV_4"   , "0") == "1") { ChangeBuyText("used", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_4_Obj.transform.GetComponent<Text>());
	   											} else {

	   											ChangeBuyText("use", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_4_Obj.transform.GetComponent<Text>());
	   												
	   											}} else {

	   											ChangeBuyText("buy", 
   												KaufenBunkerRaumObj.transform.GetComponent<KaufenBunkerraum>()
   												.Kaufen_button_TV_4_Obj.transform.GetComponent<Text>());

	   											Besitz_TV_4 = false;
	   										 }

											if(DataToSave.Load("Aktiv_TV_4", "0") == "1")
											{Aktiv_TV_4 = true;} else {Aktiv_TV_4 = false;}

											// This call comes after all 48 flags have been
											// written, so the parent receives one complete set of
											// Aktiv values for this room. Button labels may still
											// be changing in their coroutines at this point.
											UpdateEinrichtung();
   }
   /// <summary>
   /// Sends this GameObject's name and the 24 Aktiv flags to UpdateEinrichtungInRaum on
   /// BunkerParent's BunkerParentScript. It does not read storage itself. Called on its own, it
   /// sends whatever the fields hold now, from the last refresh or from the Inspector. Besitz flags
   /// are not sent.
   /// </summary>
   public void UpdateEinrichtung()
   {





  		// The argument order is Bett, Schreibtisch, Planze, Wandlampe, Teppich, TV, each numbered
  		// 1 to 4. The parameters are matched by position and every one is a bool, so swapping two
  		// groups here still compiles and changes which flag the parent receives for each item.
  		BunkerParent.transform.GetComponent<BunkerParentScript>().
  		UpdateEinrichtungInRaum(  gameObject.name,


  		Aktiv_Bett_1		, 
  		Aktiv_Bett_2		, 
  		Aktiv_Bett_3		, 
  		Aktiv_Bett_4		, 
  		Aktiv_Schreibtisch_1, 
  		Aktiv_Schreibtisch_2, 
  		Aktiv_Schreibtisch_3, 
  		Aktiv_Schreibtisch_4, 
  		Aktiv_Planze_1		, 
  		Aktiv_Planze_2		, 
  		Aktiv_Planze_3		, 
  		Aktiv_Planze_4		, 
  		Aktiv_Wandlampe_1	, 
  		Aktiv_Wandlampe_2	, 
  		Aktiv_Wandlampe_3	, 
  		Aktiv_Wandlampe_4	, 
  		Aktiv_Teppich_1		, 
  		Aktiv_Teppich_2		, 
  		Aktiv_Teppich_3		, 
  		Aktiv_Teppich_4		, 
  		Aktiv_TV_1			, 
  		Aktiv_TV_2			, 
  		Aktiv_TV_3			, 
  		Aktiv_TV_4) ;

   }
   /// <summary>
   /// Entry point for a refresh from storage. When Besitzer is missing or its PhotonView is not the
   /// local client's, this method does nothing and leaves fields and labels as they were.
   /// </summary>
   public void UpdateRaum() {

        // The null check comes first, so && short-circuits before GetComponent is reached when
        // there is no Besitzer.
        if (Besitzer != null && Besitzer.transform.GetComponent<PhotonView>().IsMine == true) 
        {	
        	// This refresh also ends by calling UpdateEinrichtung, so a successful UpdateRaum both
        	// relabels the shop buttons and forwards the Aktiv flags.
        	UpdateEinrichtungBesitzUndAktiv();
		} 

   }
   /// <summary>
   /// Shows or hides GO according to BOOL. Showing also deactivates SichtschutzObj, while hiding
   /// leaves it as it is. Example: (Bett_1, true) activates Bett_1 and deactivates SichtschutzObj;
   /// a later (Bett_1, false) only deactivates Bett_1, and SichtschutzObj stays off.
   /// </summary>
   public void AktiviereDeaktiviereEinrichtungsobjekt(GameObject GO, bool BOOL)
   {
   if(BOOL == true)
   {GO.SetActive(true);

   // SichtschutzObj is already a GameObject, so .gameObject refers to the same object. On the
   // showing path GO is activated before SichtschutzObj is touched, so a null SichtschutzObj
   // throws only after GO is already visible.
   SichtschutzObj.gameObject.SetActive(false);} else {GO.SetActive(false);}
   }


}

/*
 * On Awake, moves the object named Auto to this spawn point's position and rotation, then has the
 * AutoInventar on Auto's first child refresh its display.
 */
using Photon.Pun;



using UnityEngine;


using UnityEngine.Rendering.HighDefinition;

using TMPro;




public class AutoSpawnTeleport : MonoBehaviour

{



    void Awake()

    {



        GameObject.Find("Auto").transform.position = this.transform.position;

        GameObject.Find("Auto").transform.rotation = this.transform.rotation;



        GameObject.Find("Auto").transform.GetChild(0).transform.GetComponent<AutoInventar>().DisplayInventar();



    }



    void Update()

    {

    

    }

}

using Photon.Pun;



using UnityEngine;

using ProceduralWorlds.SceneOptimizer.Core;

using UnityEngine.Rendering.HighDefinition;

using TMPro;

using RootMotion.FinalIK;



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

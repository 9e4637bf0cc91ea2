/*
 * Spawns power-up creatures from a Resources prefab and puts each one on a free target point in
 * AlleZiele, keeping them all in AllePowerUps. CreatrePowerUps first attaches a PowerUpPos marker
 * to every target. It then spawns a number of power-ups that depends on the scene and gives each a
 * random type, the value 25 and a free position. CreateOnePowerUp adds one more power-up the same
 * way. Whether a target is taken is shared through PowerUpPos.powerUP, so CreatrePowerUps must run
 * first; otherwise the GetComponent<PowerUpPos>() calls return null.
 */
using UnityEngine;

public partial class Geist : MonoBehaviour
{
    //###Functions###
    //Create
    #region Aktiver PowerUP
    public void CreateOnePowerUp()
    {
        // The clone spawns at AlleZiele[5], so the array needs at least six entries;
        // PositionAnpassen later moves it to its real target.
        GameObject clone = Instantiate(Resources.Load("MultiplayerInst/PowerUpKreatur") as GameObject, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
        AllePowerUps.Add(clone);

        //is getarnt
        if (getarnt)
        {
            // While getarnt is set, type 3 is left out of the draw; the log line below names 3 as
            // Tarnung.
            MöglichePowerUps = new int[] { 0, 1, 2, 4, 5 };
        }
        else
        {
            MöglichePowerUps = new int[] { 0, 1, 2, 3, 4, 5 };
        }
        // Random.Range on ints excludes the upper bound, so any index of the array can be picked,
        // each with equal chance.
        int alternativeZufall = MöglichePowerUps[UnityEngine.Random.Range(0, MöglichePowerUps.Length)];
        clone.transform.GetComponent<KreaturPowerUp>().PowerUpArt = alternativeZufall;

        Debug.Log("PowerUpErstellt! " + alternativeZufall.ToString() + " (0 = AggroBoost, 1 = Instant Hunt, 2 = Furchtzuwachs, 3 = Tarnung, 4 = Machtzuwachs, 5 = SpielerDropItem)   GEIST SCRIPT");
        clone.transform.GetComponent<KreaturPowerUp>().Wert = 25;
        clone.transform.GetComponent<KreaturPowerUp>().PowerUpAussehenAnpassen();

        //--- - Positionen reset--- -
        MöglichePowerUpPositionen.Clear();
        //---Alle Freien PowerUpsPositionen holen---
        foreach (GameObject Pos in AlleZiele)
        {
            // A target counts as free when no power-up is stored in its PowerUpPos marker.
            if(Pos.transform.GetComponent<PowerUpPos>().powerUP == null)
            {
                // IndexOf scans the array again for every target, so a target that appears twice
                // in AlleZiele is always recorded at its first index.
                MöglichePowerUpPositionen.Add((System.Array.IndexOf(AlleZiele, Pos)));
            }
        }

        //---Position FESTLEGEN---
        int zielIndex = MöglichePowerUpPositionen[UnityEngine.Random.Range(0, MöglichePowerUpPositionen.Count)];
        // Marking the target here keeps later calls from picking it. If no target is free, the
        // list is empty, Random.Range(0, 0) returns 0 and the indexing above throws.
        AlleZiele[zielIndex].transform.GetComponent<PowerUpPos>().powerUP = clone;
        clone.transform.GetComponent<KreaturPowerUp>().PositionZiel = AlleZiele[zielIndex];
        if (clone.transform.GetComponent<KreaturPowerUp>().PositionZiel != null)
        {
            clone.transform.GetComponent<KreaturPowerUp>().PositionAnpassen();
        }
        else
        {
            Debug.LogError("Ein Powerup hat keine Position!");
        }
    }
    #endregion
    #region 5 StartPowerUP
    /// <summary>
    /// Sets up the markers and the start power-ups; it has to run before any CreateOnePowerUp call.
    /// </summary>
    public void CreatrePowerUps()
    {
        foreach(GameObject Pos in AlleZiele)
        {
            // Every call adds one more PowerUpPos to each target, and GetComponent then returns
            // the first of them.
            Pos.AddComponent<PowerUpPos>();
        }


        // This loads the prefab itself, not an instance; the scene blocks below instantiate it.
        GameObject clone = Resources.Load("MultiplayerInst/PowerUpKreatur") as GameObject;
        // The start count depends on the scene: Haus1, 3, 4, 6, 9 and 11 get two, Haus2, 7 and 8
        // get four, Haus5 and 10 get six, and any other scene gets none.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Haus1" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Haus3" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Haus4"
            || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Haus6" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Haus9" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Haus11")
        {
            GameObject Start = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start);
            GameObject Start2 = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start2);

        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Haus2" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Haus7" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Haus8")
        {
            GameObject Start = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start);
            GameObject Start2 = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start2);
            GameObject Start3 = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start3);
            GameObject Start4 = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start4);
        }

        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Haus5" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Haus10")
        {
            GameObject Start = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start);
            GameObject Start2 = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start2);
            GameObject Start3 = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start3);
            GameObject Start4 = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start4);
            GameObject Start5 = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start5);
            GameObject Start6 = Instantiate(clone, AlleZiele[5].transform.position, new Quaternion(0f, 0f, 0f, 0f));
            AllePowerUps.Add(Start6);
        }

        // This loop also goes over any power-ups already in AllePowerUps and gives each a new type
        // and a new target.
        foreach (GameObject Start in AllePowerUps)
        {
            // Unlike CreateOnePowerUp, all six types 0 to 5 can come up here, whatever getarnt is.
            Start.transform.GetComponent<KreaturPowerUp>().PowerUpArt = UnityEngine.Random.Range(0, 6);
            Start.transform.GetComponent<KreaturPowerUp>().Wert = 25;
            Start.transform.GetComponent<KreaturPowerUp>().PowerUpAussehenAnpassen();

            //--- - Positionen reset--- -
            MöglichePowerUpPositionen.Clear();
            //---Alle Freien PowerUpsPositionen holen---
            foreach (GameObject Pos in AlleZiele)
            {
                if (Pos.transform.GetComponent<PowerUpPos>().powerUP == null)
                {
                    MöglichePowerUpPositionen.Add((System.Array.IndexOf(AlleZiele, Pos)));
                }
            }

            //---Position FESTLEGEN---
            int zielIndex = MöglichePowerUpPositionen[UnityEngine.Random.Range(0, MöglichePowerUpPositionen.Count)];
            // Each power-up marks its target before the next pass rebuilds the free list, so no
            // two get the same target while free targets remain.
            AlleZiele[zielIndex].transform.GetComponent<PowerUpPos>().powerUP = Start;
            Start.transform.GetComponent<KreaturPowerUp>().PositionZiel = AlleZiele[zielIndex];
            if (Start.transform.GetComponent<KreaturPowerUp>().PositionZiel != null)
            {
                Start.transform.GetComponent<KreaturPowerUp>().PositionAnpassen();
            }
            else
            {
                Debug.LogError("Ein Powerup hat keine Position!");
            }
        }
    }
    #endregion
}

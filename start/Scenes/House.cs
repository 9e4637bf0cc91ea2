// The house scenes Haus1..Haus11 (one layout for all) and the creature prefab "EigenePreFabs/Kreatur":
// the spawn points, rooms, graves, notes, doors, fuse and crucifix that the creature's and the mission's
// scripts look up. Other parts add to the house through HousePart_*.
using Photon.Pun;
using UnityEngine;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void Register_House()
        {
            for (int i = 1; i <= 11; i++) Engine.Scenes["Haus" + i] = House;
        }

        /// <summary>The house of a mission: floor, spawn points, then the other helpers' parts.</summary>
        static void House()
        {
            SaveSystemObjects();
            var boden = GameObject.CreatePrimitive(PrimitiveType.Plane);
            boden.name = "Boden"; boden.tag = "SetupGround";
            boden.transform.localScale = new Vector3(100, 1, 100);
            Obj("PlayerSpawner").transform.position = new Vector3(0, 0, 0);
            Obj("PlayerSpawnTP").transform.position = new Vector3(0, 0, 0);
            Obj("SpawnGhost").transform.position = new Vector3(10, 0, 10);
            Obj("GeistSpawnTP").transform.position = new Vector3(10, 0, 10);
            Parts("HousePart_");
        }
    }
}

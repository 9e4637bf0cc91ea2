// Microphone noise: the player's MicInput (put on the player in HouseMission.cs) measures the microphone in the
// house's rooms and grows its noise sphere "LautheitOBJ" (the name the creature's sensor knows) by five loudness
// steps up to Max_Size, for Abglinkgzeit seconds; below MindestLautheit it stays at Min_Size with its collider off.
using UnityEngine;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void PlayerPart_Mikrofon(GameObject p)
        {
            var m = p.GetComponent<MicInput>();
            m.LautheitOBJ.name = "LautheitOBJ";
            m.MindestLautheit = 1; m.AktuelleSize = m.Min_Size; m.Abglinkgzeit = 1;
            (m.Stufe1, m.Stufe2, m.Stufe3, m.Stufe4, m.Stufe5) = (0.6f, 1.2f, 1.8f, 2.4f, m.Max_Size);
        }
    }
}

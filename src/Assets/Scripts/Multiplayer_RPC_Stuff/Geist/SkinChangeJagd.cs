using UnityEngine;

public class SkinChangeJagd : MonoBehaviour
{
    public Material Standard;
    public Material Jagd;

    // 1 = normaler Skin, 2 = Skin bei der Jagd
    public void SkinChange(int Skin)
    {
        if (Skin == 1)
        {
            transform.GetComponent<SkinnedMeshRenderer>().material = Standard;
        }
        if (Skin == 2)
        {
            transform.GetComponent<SkinnedMeshRenderer>().material = Jagd;
        }
    }
}

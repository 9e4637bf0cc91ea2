/*
 * The owning client picks a random HSV colour at Start and sends it as a Vector3 in a buffered
 * RPC. Every client, including those joining later, then sets that colour as "_Color" on this
 * object's material.
 */
using Photon.Pun;
using UnityEngine;

[RequireComponent(typeof(Renderer))]
[RequireComponent(typeof(PhotonView))]
public class ChangeColor : MonoBehaviour
{
    PhotonView photonView;
    private void Start()
    {
        photonView = GetComponent<PhotonView>();
        if (!photonView.IsMine) return;
        Color color = Random.ColorHSV();
        photonView.RPC("ChangeColour", RpcTarget.AllBuffered, new Vector3(color.r, color.g, color.b));
    }

    [PunRPC]
    void ChangeColour(Vector3 randomColor)
    {
        GetComponent<Renderer>().material.SetColor("_Color", new Color(randomColor.x, randomColor.y,
            randomColor.z));
        
    }

 





}

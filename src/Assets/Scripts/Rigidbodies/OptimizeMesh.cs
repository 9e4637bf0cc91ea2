using System;
using UnityEngine;

[ExecuteInEditMode]
public class OptimizeMesh : MonoBehaviour
{
    // Reference to our renderer component
    private MeshFilter _renderer;

    // And also to our mesh
    private Mesh _mesh;

    [Range(0.0f, 1.0f)]
    //Qualität des Meshs
    [SerializeField]
    private float _quality = 0.5f;

    //Holt das Mesh Component, welches für die Manipulation nötig ist
    void Start ()
    {
        _renderer = GetComponent<MeshFilter>();
        // sharedMesh is the asset itself; editing it changes every object using that mesh.
        _mesh = _renderer.sharedMesh;
    }
}

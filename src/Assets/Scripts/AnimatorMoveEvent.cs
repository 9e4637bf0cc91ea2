/*
 * Serializable UnityEvent that carries a position and a rotation.
 */
using UnityEngine;
using UnityEngine.Events;

[System.Serializable]
public class AnimatorMoveEvent : UnityEvent<Vector3, Quaternion> { }

/*
 * Declares an empty SprachenRes class with no members or behaviour.
 */
using UnityEngine;
using Steamworks;

public class SprachenRes
{

}

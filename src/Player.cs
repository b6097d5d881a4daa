/*
 * A MonoBehaviour holding one public float, trackspeed, which callers set directly.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public float trackspeed;
}

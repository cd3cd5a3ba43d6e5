/*
 * Empty marker; tiles that touch its collider remove and destroy themselves.
 */
using UnityEngine;

public class GroundDestroyer : MonoBehaviour
{

}

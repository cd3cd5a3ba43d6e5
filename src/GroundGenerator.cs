/*
 * Empty marker; tiles that touch its collider ask for one more tile.
 */
using UnityEngine;

public class GroundGenerator : MonoBehaviour
{

}

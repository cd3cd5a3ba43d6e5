using UnityEngine;

/// <summary>
/// Scene object that CoroutineObserverEx runs its routines on, so they do not depend on the caller.
/// </summary>
public class CoroutineObserver : MonoBehaviour
{
}

using UnityEngine;

namespace DorvoVik
{
    /// <summary>
    /// Hosts the coroutines that PLua starts, such as its delays.
    /// </summary>
    public class Coroutines : MonoBehaviour
    {
    }
}

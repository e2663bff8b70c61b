using UnityEngine;

/// <summary>
/// instance is the scene's one component of type T, found on first use.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour {

    private static T _instance;
    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();
            }
            return _instance;
        }
    }
}

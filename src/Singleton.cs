/*
 * Lazily creates one GameObject named after T, holding T, on first access.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T one;

    public static T instance => one ??= new GameObject(typeof(T).Name).AddComponent<T>();
}

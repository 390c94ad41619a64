using UnityEngine;

/// <summary>
/// Has no behaviour of its own yet.
/// </summary>
public class LevelUnlocker : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

using UnityEngine;
using UnityEngine.SceneManagement;
public class MissedCount : MonoBehaviour
{
	public AudioClip clip_two;
    public static AudioSource ss;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    protected void OnCollisionEnter(Collision other)
    {
    }

    /// <summary>
    /// The miss sound plays on every trigger entry, whatever Shoot.isgoal holds.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (!Shoot.isgoal)
        {
        }
        // ss is static and never set in this class, so something else must assign it before any
        // trigger fires.
        ss.PlayOneShot(clip_two);
    }
}

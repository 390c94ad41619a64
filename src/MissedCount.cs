using UnityEngine;
using UnityEngine.SceneManagement;
public class MissedCount : MonoBehaviour
{
	public AudioClip clip_two;
    public static AudioSource ss;
    void Start()
    {
        ss = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    protected void OnCollisionEnter(Collision other)
    {
    }

    /// <summary>
    /// The miss sound plays on every trigger entry, whatever Shoot.isgoal holds; a shot with no
    /// goal ends the don't-miss round.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (!Shoot.isgoal)
        {
            DontMissTimer.GameEnd = true;
        }
        ss.PlayOneShot(clip_two);
    }
}

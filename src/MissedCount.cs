using UnityEngine;
using UnityEngine.SceneManagement;
public class MissedCount : MonoBehaviour
{
	public AudioClip clip_two;
    public static AudioSource audioSource;
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    protected void OnCollisionEnter(Collision other)
    {
    }

    /// <summary>
    /// A shot with no goal plays the miss sound and ends the don't-miss round.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (!Shoot.isgoal)
        {
            DontMissTimer.GameEnd = true;
            audioSource.PlayOneShot(clip_two);
        }
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Sends Escape back to build index 0 from whichever scene holds this component.
/// </summary>
public class GameBackMenu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Scene index 0 is the first scene in the build settings.
            SceneManager.LoadScene(0);
        }
    }
}

/*
 * Shows a full-screen panel that states the goalkeeper resistance for the saved gklevel, and hides
 * itself when its button is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GoolKeeperLevelResistence : MonoBehaviour
{
    public static string str = "waiting";
    public GUISkin skin;
    int level;
    string resistance;
    string strv = "5";
    void Start()
    {
        // The value 0 or 1 gives Normal, 2 to 4 gives Medium, and anything else, including 5 or
        // any negative value, gives full. A missing key reads as 0, so it gives Normal.
        level = PlayerPrefs.GetInt("gklevel");
        if (level >= 0 && level < 2)
        {
            resistance = "Goal Keeper Resistence is Normal";
        }
        else if (level >= 2 && level <= 4)
        {
            resistance = "Goal Keeper Resistence is Medium";
        }
        else {
            resistance = "Goal Keeper Resistence is full";
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnGUI()
    {
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles[4]);
        GUI.Box(new Rect(Screen.width * .13f, Screen.height * .16f, Screen.width * .75f, Screen.height * .8f), string.Empty, skin.customStyles[85]);
        // The button closes the panel.
        if (GUI.Button(new Rect(Screen.width * .75f, Screen.height * .81f, Screen.width * .12f, Screen.height * .12f), string.Empty, skin.customStyles[83]))
        {
            // Turning the component off stops Unity calling OnGUI, so nothing here is drawn again
            // until it is re-enabled.
            enabled = false;
        }
        GUI.Label(new Rect(Screen.width * .35f, Screen.height * .28f, Screen.width * .55f, Screen.height * .5f), resistance, skin.customStyles[86]);
    }
}

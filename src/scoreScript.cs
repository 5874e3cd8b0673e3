using UnityEngine;
using UnityEngine.UI;

public class scoreScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        //For the text element that this script is attached to, change the text to the amount of points the player racked up
        GetComponent<Text>().text = "You got " + playerStats.Points + " good apples for Grandma";
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Reload()
    {
        // Restarts the game scene; the spawner and meter start again from their defaults.
        UnityEngine.SceneManagement.SceneManager.LoadScene("SampleScene");
    }
}

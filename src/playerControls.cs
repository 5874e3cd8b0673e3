using UnityEngine;
using UnityEngine.UI;

public class playerControls : MonoBehaviour
{
    public GameObject happinessMeterScript;
    Vector3 mousePosition;
    Vector3 position;
    public Camera Xcamera;
    public AudioSource audioData;
    public AudioSource ding;
    private int score;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Only x follows the mouse, so the catcher stays on its own height and depth.
        mousePosition = Xcamera.ScreenToWorldPoint(Input.mousePosition);
        position = transform.position;
        position.x = mousePosition.x;
        transform.position = position;

        //update the player stats score
        playerStats.Points = score;

    }

    private void OnTriggerEnter(Collider other)
    {
        //If collision is with a bad apple, error goes up
        if (other.gameObject.CompareTag("bad"))
        {
            
            happinessMeterScript.GetComponent<happinessMeter>().AddError();
            audioData.Play(0);
        }
        else
        {
            //points go up
            ding.Play(0);
            score += 1;
            Text scoreUI = GetComponentInChildren<Text> ();
            scoreUI.text = "Apples: " + score;
        }
        // The apple is destroyed so the same apple cannot be counted twice.
        Destroy(other.gameObject);
    }
}

using UnityEngine;

public class missedApple : MonoBehaviour
{
    public GameObject happinessMeterScript;
    public AudioSource audioData;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        // Letting a bad apple fall past costs nothing; only a missed good apple adds an error.
        if (other.gameObject.CompareTag("bad"))
        {
        }
        else
        {
            happinessMeterScript.GetComponent<happinessMeter>().AddError();
            audioData.Play(0);
        }
        // Every apple that reaches this trigger is removed, whatever its tag.
        Destroy(other.gameObject);
    }
}

/*
 * Shows a face sprite for the number of errors added through AddError, checked every frame in
 * Update. Zero to four errors pick happy1 to happy5, and a fifth error loads the End scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class happinessMeter : MonoBehaviour
{
    public Image m_Image;
    private int errors;
    public Sprite happy1;
    public Sprite happy2;
    public Sprite happy3;
    public Sprite happy4;
    public Sprite happy5;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (errors == 0)
        {
            m_Image.sprite = happy1;
        }
        else if (errors == 1)
        {
            m_Image.sprite = happy2;
        }
        else if (errors == 2)
        {
            m_Image.sprite = happy3;
        }
        else if (errors == 3)
        {
            m_Image.sprite = happy4;
        }
        else if (errors == 4)
        {
            m_Image.sprite = happy5;
        }
        else
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("End");
        }
    }

    public void AddError()
    {
        // There is no upper bound, so any count above four ends the game on the next Update.
        errors++;
    }
}

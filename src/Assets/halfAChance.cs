/*
 * Runs a guessing round in which each button passes a number to ButtonClicked. A match with a
 * random draw adds a point, and a miss costs a life. Update shows both counts, then loads scene 9
 * at five points or scene 7 at zero lives.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class halfAChance : MonoBehaviour
{
    public TextMeshProUGUI textChance;
    public float realChance;
    public TextMeshProUGUI textLives;
    public float realLives;
    public GameObject odd;
    public GameObject even;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        textChance.text = realChance.ToString();
        textLives.text = realLives.ToString();

        if(realChance == 5)
        {
            SceneManager.LoadScene(9);
        }
        if(realLives == 0)
        {
            SceneManager.LoadScene(7);
        }
    }

    public void ButtonClicked(int chance)
    {
        // The integer Random.Range excludes its upper bound, so this draws 1 or 2.
        if(chance == Random.Range(1, 3))
        {
            realChance++;
        }
        else 
        {
            realLives--;
        }
    }
}

/*
 * Runs a countdown shown as rounded whole seconds, alongside a traffic-light cycle in which
 * ChangeColor reschedules itself with Invoke. After each step, colorMod names the image left
 * visible: 2 yellow, 3 red, 1 green. Scene 0 loads when the countdown reaches zero, or when any
 * key is held while colorMod is 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class Timer : MonoBehaviour
{
    public TextMeshProUGUI textTimer;
    public float realTimer;

    public Image colorRed;
    public Image colorGreen;
    public Image colorYellow;
    public int colorMod;

    void Start()
    {
        colorMod = 1;
        Invoke("ChangeColor", Random.Range(1f, 5f));
    }

    // Update is called once per frame
    void Update()
    {
        realTimer -= Time.deltaTime;
        textTimer.text = Mathf.Round(realTimer).ToString();
        if(realTimer <= 0)
        {
            SceneManager.LoadScene(0);
        }
        // Input.anyKey is true while any key is held, so a key already held before the light turns
        // red also triggers the load.
        if(colorMod == 3 && Input.anyKey)
        {
            SceneManager.LoadScene(0);
        }
    }

    void ChangeColor()
    {
        if (colorMod == 1)
        {
            colorGreen.gameObject.SetActive(false);
            colorRed.gameObject.SetActive(false);
            colorYellow.gameObject.SetActive(true);
            colorMod = 2;
            Invoke("ChangeColor", 0.5f);
        }
        else if (colorMod == 2)
        {
            colorGreen.gameObject.SetActive(false);
            colorRed.gameObject.SetActive(true);
            colorYellow.gameObject.SetActive(false);
            colorMod = 3;
            Invoke("ChangeColor", Random.Range(1f, 5f));
        }
        else if (colorMod == 3)
        {
            colorGreen.gameObject.SetActive(true);
            colorRed.gameObject.SetActive(false);
            colorYellow.gameObject.SetActive(false);
            colorMod = 1;
            Invoke("ChangeColor", Random.Range(1f, 3f));
        }
    }
}

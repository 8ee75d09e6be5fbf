using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class SpamClick : MonoBehaviour

{
    public TextMeshProUGUI textClicker;
    public float realClicker;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        textClicker.text = realClicker.ToString();
        // Load scene 7 once ButtonClicked has raised the count to 100.
        if(realClicker == 100)
        {
            SceneManager.LoadScene(7);
        }
    }
    
    /// <summary>
    /// Meant to be hooked to a UI button; each press adds one.
    /// </summary>
    public void ButtonClicked()
    {
        realClicker++;
    }
}

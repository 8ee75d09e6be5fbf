using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Counts down and loads scene 4 once the time runs out.
/// </summary>
public class ClickTimer : MonoBehaviour
{
    public TextMeshProUGUI textTimer;
    public float realTimer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        realTimer -= Time.deltaTime;
        // Shows whole seconds, e.g. 9.6 left displays "10".
        textTimer.text = Mathf.Round(realTimer).ToString();
        if(realTimer <= 0)
        {
            SceneManager.LoadScene(4);
        }
    }
}

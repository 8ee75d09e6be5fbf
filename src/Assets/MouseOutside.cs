using UnityEngine;
using UnityEngine.SceneManagement;

public class MouseOutside : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Runs every frame the cursor is over this object's collider, so hovering alone loads scene 3.
    /// </summary>
    void OnMouseOver()
    {
        SceneManager.LoadScene(3);
    }
}

/*
 * Loads a scene either from a UI button, using SceneNumber, or on a collision with a tagged finish
 * object: endLine loads scene 3, endGround loads scene 9, and end loads scene 11.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class sceneSwitch : MonoBehaviour
{

    public GameObject endLine;
    public GameObject end;
    public GameObject endGround;
    /// <summary>
    /// Build index that ButtonClicked passes to LoadScene.
    /// </summary>
    public int SceneNumber;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ButtonClicked()
    {
        SceneManager.LoadScene(SceneNumber);
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("endLine"))
        {
            SceneManager.LoadScene(3);
        }
        if (collision.gameObject.CompareTag("endGround"))
        {
            SceneManager.LoadScene(9);
        }
        if (collision.gameObject.CompareTag("end"))
        {
            SceneManager.LoadScene(11);
        }
    }
}

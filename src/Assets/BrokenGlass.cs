/*
 * Keeps the shatter particles and break sound stopped at start, then hides the glass and plays
 * both when a Player-tagged object collides with it.
 */
using UnityEngine;

public class BrokenGlass : MonoBehaviour
{
    public ParticleSystem Shatter;
    public GameObject Glass;
    public AudioSource Break;
    
    private void Start()
    {
        Shatter.Stop();
        Break.Stop();
    }
    void Update()
    {
        
    }

    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            Glass.SetActive(false);
            Shatter.Play();
            Break.Play();
        }
    }
}

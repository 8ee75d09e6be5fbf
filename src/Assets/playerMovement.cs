/*
 * Moves the player with the input axes in FixedUpdate, sets the run animation flag from the same
 * axes, and applies an upward impulse on Space. isGrounded is raised by collisions and rechecked
 * with a short downward ray before each jump.
 */
using UnityEngine;

public class playerMovement : MonoBehaviour
{
    public float speed;
    public Rigidbody rb;
    public float jumpAmount = 10;
    public float jumpspeed;
    public Vector3 jump;
    private bool isGrounded;
    public Animator run;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && isGrounded){
            // isGrounded stays true after a jump, so this 0.5-unit ray against the ground layer is
            // what blocks a second jump in mid-air. Once it misses, only a new collision can allow
            // jumping again.
            isGrounded = Physics.Raycast(transform.position, Vector3.down, 0.5f, 1 << LayerMask.NameToLayer("ground"));
            if (isGrounded){
                rb.AddForce(jump * jumpAmount, ForceMode.Impulse);
            }
        }
    }

    void FixedUpdate()
    {
        if (Input.GetAxis("Vertical") != 0) {
             transform.Translate(Vector3.forward * Input.GetAxis("Vertical") * speed * Time.deltaTime);          }
        if (Input.GetAxis("Horizontal") != 0) {
             transform.Translate(Vector3.right * Input.GetAxis("Horizontal") * speed * Time.deltaTime);      
        }
        
        if (Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0) {
            run.SetBool("run", true);
         }
        else {
            run.SetBool("run", false);
        }
    }
    private void OnCollisionEnter(Collision other) 
    {
        if(other.gameObject.CompareTag("ground")) 
        {
            isGrounded = true;
        }
        else 
        {
            // Touching another object counts as grounded only if a ground-layer surface lies
            // within 0.5 units below the player's position.
            isGrounded = Physics.Raycast(transform.position, Vector3.down, 0.5f, 1 << LayerMask.NameToLayer("ground"));
        }
    }
}

/*
 * Moves the player from raw axis input through the Rigidbody2D and sends direction, input strength
 * and cursor position to the animator. It also measures real distance per physics step into the
 * public speed field, which Shooting_Player reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player_controller : MonoBehaviour
{
    [SerializeField]
    private float speedP;
    [SerializeField]
    private Animator animator;
    private Vector2 direction;
    private Rigidbody2D rb;
    public float speed;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();    
    }

    /// <summary>
    /// Samples the position, waits for the next physics step, then divides the distance moved by
    /// deltaTime. Update starts one of these coroutines every frame.
    /// </summary>
    IEnumerator CalculateSpeed(){
        Vector3 LastPosition = transform.position;
        yield return new WaitForFixedUpdate();
        speed = (LastPosition - transform.position).magnitude;
        speed = speed / Time.deltaTime;
    }
    void Update()
    {
        StartCoroutine (CalculateSpeed());
        direction.x = Input.GetAxisRaw("Horizontal");
        direction.y = Input.GetAxisRaw("Vertical");
        
        animator.SetFloat("Horizontal", direction.x);
        animator.SetFloat("Vertical", direction.y);
        // The sqrMagnitude of raw input is 0 when idle, 1 for one axis and 2 diagonally.
        animator.SetFloat ("Speed", direction.sqrMagnitude);

        PlayerLookMouse();
    }

    void FixedUpdate(){

        rb.MovePosition (rb.position + direction * speedP * Time.deltaTime);
    }
    void PlayerLookMouse(){
        Vector2 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        Vector2 localPosition = transform.InverseTransformPoint (mousePosition);
         
        animator.SetFloat("MousePositionX", localPosition.x);
        animator.SetFloat ("MousePositionY", localPosition.y);
    }
}

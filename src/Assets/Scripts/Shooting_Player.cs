/*
 * Handles firing and reloading for a six-round magazine. A shot needs Fire1 released, a measured
 * speed under 1, ammo left, the 0.2 s cooldown elapsed and no reload running. Each shot spawns a
 * bullet and sets the Fire animator flag briefly. R starts a one-second reload that refills to
 * six, and holding P reloads the active scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Shooting_Player : MonoBehaviour
{
    public float bulletForce = 100f;

    public Transform firepoint;
    Animator animator;
    public GameObject BulletY;

    private Player_controller spd;
    private int currentAmmo = 6;
    /// <summary>
    /// _Wait is the cooldown length, and Wait counts it down and is clamped at 0.
    /// </summary>
    float _Wait = 0.2f, Wait;
    bool isReloading;

    void Start(){
        spd = GetComponent<Player_controller>();
        animator = GetComponent<Animator>();
    }

    void Update()
    {
        if(Wait > 0)
        {
            Wait -= Time.deltaTime;
            if(Wait <= 0)
            {
                Wait = 0;
            }
        }

        // Fires on release, not press. spd.speed is Player_controller's measured speed, so firing
        // is blocked while moving at 1 unit per second or more.
        if(Input.GetButtonUp("Fire1") & spd.speed < 1f & currentAmmo > 0 & (Wait <= 0) & !isReloading){
            Wait = _Wait;
            currentAmmo --;
            animator.SetBool("Fire", true);
            StartCoroutine (Shooting());
        }

        //ACTIVAMOS, DESATIVAMOS
        if (Input.GetKeyDown(KeyCode.R) & currentAmmo < 6)
        {
            isReloading = true;
            animator.SetBool("Reload", true);
            StartCoroutine(ReloadTime());
        }

        if (Input.GetKey(KeyCode.P))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

    }
    IEnumerator Shooting(){
        GameObject Bullet =  Instantiate(BulletY, transform.position, Quaternion.identity);
        Rigidbody2D rb = Bullet.GetComponent<Rigidbody2D>();
        rb.AddForce(firepoint.up * bulletForce, ForceMode2D.Impulse);
        yield return new WaitForSeconds(0.2f);
        animator.SetBool("Fire", false);

    }

    //1 segundo para recargar y pasar otros 6 balas
    IEnumerator ReloadTime(){
        yield return new WaitForSeconds(1f);
        animator.SetBool("Reload", false);
        currentAmmo = 6;
        isReloading = false;
    }

    
}

/*
 * Spawned projectile that aims at the mouse cursor, flies at a fixed speed, then destroys itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Bullet : MonoBehaviour{
    
    public float timeDestroy = 3f;
    public float speed = 3f;
    public Rigidbody2D rb;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        
        Vector3 dif = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
        // Subtracting 90 degrees lines up the local up axis, which the velocity below uses, with
        // the cursor direction.
        float rotZ = Mathf.Atan2(dif.y,dif.x) * Mathf.Rad2Deg - 90f;
        transform.rotation = Quaternion.Euler(0f, 0f, rotZ);

        rb.velocity = transform.up * speed;

        Invoke("DestroyBullet", timeDestroy);
    }

    void DestroyBullet(){
        Destroy (gameObject);
    }
}

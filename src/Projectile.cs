/*
 * Bullet that destroys itself after five seconds, or on entering a collider tagged Enemy or
 * Object. Player calls LaunchProjectile right after instantiating it.
 */
using Pathfinding;
using UnityEngine;

public class Projectile : MonoBehaviour
{
    public Player player;
    public float speed = 20f;

    private Rigidbody2D rb;

    void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
        player = GetComponent<Player>();
        Destroy(gameObject, 5f);
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void LaunchProjectile(Vector3 position)
    {
        transform.rotation = Quaternion.LookRotation(transform.forward, position - transform.position);
        // After the rotation above, transform.up points at the target, so the bullet moves toward
        // it at speed units per second.
        rb.velocity = transform.up * speed;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Enemy" || other.tag == "Object")
        {
            Destroy(gameObject);
        }
    }
    
}

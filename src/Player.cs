/*
 * Player body: Awake caches its components and Update turns it toward the mouse every frame. Other
 * scripts drive it through Move, LaunchProjectile, SetPlayerPos and ChangeSprite.
 */
using UnityEngine;
using Pathfinding;
public class Player : MonoBehaviour
{
    public int points;
    [Header("Config")]
    public int health = 100;
    public float speed = 200f;

    [Header("Projectiles")]
    public GameObject projectilePrefab;

    [Header("References")]
    public SpriteRenderer sr;
    public Rigidbody2D rb;
    public AudioSource gunshot1;
    public AudioSource gunshot2;
    public Sprite Evil;
    public Sprite True;
    public Sprite Perfect;

    void Awake()
    {
        sr = GetComponent<SpriteRenderer>();
        rb = GetComponent<Rigidbody2D>();
        gunshot1 = GetComponent<AudioSource>();
        gunshot2 = GetComponent<AudioSource>();
    }

    void Start()
    {
        
    }
    void Update()
    {
        transform.position += new Vector3(0, 0, 0) * Time.fixedDeltaTime;
        PointToMouse();
    }

    public void Move(Vector3 direction)
    {
        // Force scales with speed. PlayerInputController calls this from FixedUpdate, so one push
        // is applied per physics step per held key.
        rb.AddForce(direction * speed);
    }

    void PointToMouse()
    {
        // Passing the vector to the cursor as the up direction turns the sprite so that its local
        // up axis faces the mouse.
        transform.rotation = Quaternion.LookRotation(transform.forward, Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position);
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Ouch" || other.tag == "Enemy")
        {
            PlayerTakeDamage();
        }
    }


    public void LaunchProjectile(Vector3 position)
    {
        gunshot1.Play();
        GameObject projectile = Instantiate(projectilePrefab, transform.position, Quaternion.identity);
        projectile.GetComponent<Projectile>().LaunchProjectile(position);

    }

    public void SetPlayerPos(Vector3 newPosition)
    {
        transform.position = newPosition;
    }

    public void PlayerTakeDamage()
    {
        // Each trigger entry tagged Ouch or Enemy costs 10, so the default 100 reaches 0 after ten
        // hits.
        health = health - 10;
    }
    public void ChangeSprite(int num)
    {
        // Values other than 1, 2 or 3 leave the sprite unchanged.
        if(num == 1)
        {
            sr.sprite = Evil;
        }
        if(num == 2)
        {
            sr.sprite = True;
        }
        if(num == 3)
        {
            sr.sprite = Perfect;
        }
    }

}

/*
 * Builds the game's scene and turns typed lines into frames, so the example program and the tests
 * drive the game alike. Load must run first: it resets the engine's static scene, wires prefabs to
 * scripts and plays one frame. Each Play call then sets input or pokes an object before stepping
 * the clock, and Describe prints the result.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scene as Unity would load it, then plays typed lines, one a frame.
/// </summary>
public static class GameScene
{
    /// <summary>
    /// Objects are made in the order the scripts' Awake lookups need; the first frame runs their Start.
    /// </summary>
    public static void Load()
    {
        Engine.NewScene();
        GameObject projectile = Engine.Prefab("Projectile");
        projectile.AddComponent<Rigidbody2D>();
        projectile.AddComponent<Collider2D>();
        projectile.AddComponent<Projectile>();

        GameObject pc = new GameObject("PlayerCharacter");
        pc.AddComponent<Rigidbody2D>();
        pc.AddComponent<SpriteRenderer>();
        pc.AddComponent<AudioSource>();
        pc.AddComponent<Collider2D>();
        Player player = pc.AddComponent<Player>();
        // Player's Awake has already run when these are set, so only Start and later code see
        // them.
        player.projectilePrefab = projectile;
        player.Evil = new Sprite("Evil");
        player.True = new Sprite("True");
        player.Perfect = new Sprite("Perfect");
        pc.AddComponent<PlayerInputController>();

        GameObject enemy = Engine.Prefab("Enemy", "Enemy");
        enemy.AddComponent<Collider2D>();
        new GameObject("EnemyManager").AddComponent<EnemyManager>().enemyPrefab = enemy;
        new GameObject("Gate").AddComponent<Gate>();

        LevelManager lm = new GameObject("LevelManager").AddComponent<LevelManager>();
        // Each public field whose name contains "level" gets a prefab of that name, so its clones
        // appear as that name plus "(Clone)".
        foreach (FieldInfo f in typeof(LevelManager).GetFields().Where(f => f.Name.Contains("level")))
            f.SetValue(lm, Engine.Prefab(f.Name));
        // Runs every Start; afterwards Time.time reads 0.02.
        Engine.Frame();
    }

    /// <summary>
    /// Plays one line as one frame (or N for "wait N"); returns a message for a line it can't read.
    /// </summary>
    public static string Play(string line)
    {
        // A blank line has no words, so it reaches the default case and plays one frame with no
        // key held.
        string[] w = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        try
        {
            LevelManager lm = GameObject.Find("LevelManager").GetComponent<LevelManager>();
            switch (w.FirstOrDefault())
            {
                case "mouse": Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0); break;
                // Makes an out-of-scene object named and tagged with the second word and passes
                // its collider to the first object's OnTriggerEnter2D, as in "touch
                // PlayerCharacter Ouch".
                case "touch": Find(w[1]).SendMessage("OnTriggerEnter2D", Engine.Prefab(w[2], w[2]).AddComponent<Collider2D>()); break;
                // The removal is due at once, so the next frame sweeps the object before any
                // script runs.
                case "destroy": Object.Destroy(Find(w[1])); break;
                case "SetLevel": lm.SetLevel((int)Number(w[1]), (int)Number(w[2])); break;
                case "NewZone": lm.NewZone(); break;
                case "wait":
                    // The count is truncated, so "wait 2.7" plays two frames, and zero or less
                    // plays none.
                    for (int i = (int)Number(w[1]); i > 0; i--)
                        Engine.Frame();
                    return null;
                default:
                    // Words must match KeyCode names exactly. Keys are held for this frame only,
                    // and an unknown word throws before any frame is played.
                    Engine.Frame(w.Select(k => System.Enum.IsDefined(typeof(KeyCode), k) ? System.Enum.Parse<KeyCode>(k) : throw new System.ArgumentException("no key " + k)).ToArray());
                    return null;
            }
        }
        catch (System.Exception e) when (e is System.ArgumentException || e is System.FormatException || e is System.IndexOutOfRangeException)
        {
            // Exceptions of any other kind still propagate.
            return "can't read '" + line + "': " + e.Message;
        }
        Engine.Frame();
        return null;
    }

    /// <summary>
    /// One line an object: its name and position, and what a player would see of it.
    /// </summary>
    public static string Describe()
    {
        return "time " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + string.Concat(Engine.Objects.Select(g =>
        {
            string s = "\n" + g.name + " " + g.transform.position;
            Player p = g.GetComponent<Player>();
            LevelManager lm = g.GetComponent<LevelManager>();
            EnemyManager em = g.GetComponent<EnemyManager>();
            Rigidbody2D rb = g.GetComponent<Rigidbody2D>();
            if (p != null)
                s += " health " + p.health + " sprite " + (p.sr.sprite == null ? "none" : p.sr.sprite.name) + " up " + g.transform.up + (p.gunshot1.isPlaying ? " gunshot played" : "");
            if (rb != null)
                s += " velocity " + rb.velocity;
            if (lm != null)
                s += " zone " + lm.zone + " currentlvl " + lm.currentlvl + " igLevel " + lm.igLevel;
            if (em != null)
                s += " noe " + em.noe;
            return s;
        }));
    }

    /// <summary>
    /// Throws where GameObject.Find returns null, so Play reports the line as unreadable.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name) ?? throw new System.ArgumentException("no object " + name);

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
}

/*
 * Checks the game by driving it through GameScene.Play lines and reading the scene back. xUnit
 * builds a new instance for each test, so the constructor reloads the scene every time. The
 * engine's state is static, which is why parallel runs are turned off. Positions and vectors are
 * compared as their two-decimal strings, so tiny float differences don't fail a test.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, each on the scene as the start loads it and played from typed lines.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Returns null for a missing name, which lets tests assert that an object is gone.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name);
    /// <summary>
    /// These are looked up on each use, so they follow a reload such as the one inside the
    /// held-keys test.
    /// </summary>
    static LevelManager Levels => Find("LevelManager").GetComponent<LevelManager>();
    static Player PlayerCode => Find("PlayerCharacter").GetComponent<Player>();

    public GameTests() => GameScene.Load();

    [Fact]
    public void StartBuildsZoneOneLevelOne()
    {
        Assert.NotNull(Find("Xlevel1Prefab(Clone)"));
        Assert.Equal("(-11.00, 3.00, 0.00)", Find("PlayerCharacter").transform.position.ToString());
        Assert.Equal(1, Find("EnemyManager").GetComponent<EnemyManager>().noe);
        Assert.Equal(12, Find("Gate").transform.position.x);
    }

    [Fact]
    public void GateOpensOnceEveryEnemyIsDestroyed()
    {
        EnemyManager em = Find("EnemyManager").GetComponent<EnemyManager>();
        // The destroy is swept at the start of this line's frame, so noe and the gate already see
        // zero enemies.
        GameScene.Play("destroy Enemy(Clone)");
        Assert.Equal(0, em.noe);
        Assert.Equal(15, Find("Gate").transform.position.x);

        // SetEnemies is called directly, and the empty line then plays a frame so the scripts see
        // the two new clones.
        em.SetEnemies(1, 2);
        GameScene.Play("");
        Assert.Equal(2, em.noe);
        Assert.Equal(12, Find("Gate").transform.position.x);

        // Find returns the first clone of that name, so each line removes one of the two.
        GameScene.Play("destroy Enemy(Clone)");
        GameScene.Play("destroy Enemy(Clone)");
        Assert.Equal(0, em.noe);
        Assert.Equal(15, Find("Gate").transform.position.x);
    }

    [Fact]
    public void SetLevelBuildsThatLevelAndPlacesThePlayer()
    {
        GameScene.Play("SetLevel 1 2");
        Assert.NotNull(Find("Xlevel2Prefab(Clone)"));
        Assert.Equal("(-11.00, -3.00, 0.00)", Find("PlayerCharacter").transform.position.ToString());
        Assert.Equal(2, Levels.currentlvl);
        Assert.Equal(3, Find("EnemyManager").GetComponent<EnemyManager>().noe);

        GameScene.Play("SetLevel 3 1");
        Assert.NotNull(Find("Zlevel1Prefab(Clone)"));
        Assert.Equal(-9, Find("PlayerCharacter").transform.position.x);

        // Counting every object checks that level 14 adds exactly 14 objects and nothing more.
        int objects = Engine.Objects.Count;
        GameScene.Play("SetLevel 3 14");
        Assert.Equal(1, Levels.currentlvl);
        Assert.Equal(objects + 14, Engine.Objects.Count);
    }

    [Fact]
    public void NewZoneAdvancesToZoneThreeAndStays()
    {
        GameScene.Play("NewZone");
        Assert.Equal(2, Levels.zone);
        Assert.NotNull(Find("Ylevel1Prefab(Clone)"));
        Assert.Equal(1, Levels.igLevel);
        GameScene.Play("SetLevel 2 2");
        Assert.Equal(2, Levels.igLevel);
        GameScene.Play("NewZone");
        Assert.Equal(3, Levels.zone);
        Assert.NotNull(Find("Zlevel1Prefab(Clone)"));
        // A third NewZone must change nothing, so the object count is compared as well.
        int objects = Engine.Objects.Count;
        GameScene.Play("NewZone");
        Assert.Equal(3, Levels.zone);
        Assert.Equal(objects, Engine.Objects.Count);
    }

    [Fact]
    public void HeldKeysPushThePlayerAndOppositeKeysCancel()
    {
        GameScene.Play("D");
        Assert.True(PlayerCode.rb.velocity.x > 0);
        // Velocity accumulates across frames, so a fresh scene isolates the opposite-keys case.
        GameScene.Load();
        GameScene.Play("A D");
        Assert.Equal(0, PlayerCode.rb.velocity.magnitude);
    }

    [Fact]
    public void PlayerFacesTheCursor()
    {
        GameScene.Play("mouse 5 8");
        // With the player at (-11, 3), the cursor (5, 8) lies (16, 5) away, so up must equal that
        // direction normalized.
        Assert.Equal(new Vector3(16, 5, 0).normalized.ToString(), Find("PlayerCharacter").transform.up.ToString());
    }

    [Fact]
    public void FireLaunchesAProjectileAtTheCursor()
    {
        GameScene.Play("mouse -11 10");
        GameScene.Play("Mouse0");
        GameObject shot = Assert.Single(Engine.Objects, g => g.name == "Projectile(Clone)");
        // The cursor (-11, 10) is straight above the player at (-11, 3), so the whole velocity
        // lies along y.
        Assert.Equal("(-11.00, 3.00, 0.00)", shot.transform.position.ToString());
        Assert.Equal("(0.00, 20.00, 0.00)", shot.GetComponent<Rigidbody2D>().velocity.ToString());
        Assert.True(PlayerCode.gunshot1.isPlaying);
    }

    [Fact]
    public void ProjectileEndsOnAnEnemyOrAfterFiveSeconds()
    {
        GameScene.Play("Mouse0");
        GameScene.Play("touch Projectile(Clone) Ouch");
        Assert.NotNull(Find("Projectile(Clone)"));
        GameScene.Play("touch Projectile(Clone) Enemy");
        Assert.Null(Find("Projectile(Clone)"));

        GameScene.Play("Mouse0");
        // Five seconds at 0.02 s a frame is 250 frames: the firing frame plus 248 more keep the
        // shot, and one more removes it.
        GameScene.Play("wait 248");
        Assert.NotNull(Find("Projectile(Clone)"));
        GameScene.Play("wait 1");
        Assert.Null(Find("Projectile(Clone)"));
    }

    [Fact]
    public void NumberKeysChangeTheSprite()
    {
        GameScene.Play("Alpha1");
        Assert.Equal("Evil", PlayerCode.sr.sprite.name);
        GameScene.Play("Alpha2");
        Assert.Equal("True", PlayerCode.sr.sprite.name);
        GameScene.Play("Alpha3");
        Assert.Equal("Perfect", PlayerCode.sr.sprite.name);
        // Alpha4 is a key but picks no sprite, so the last sprite stays.
        GameScene.Play("Alpha4");
        Assert.Equal("Perfect", PlayerCode.sr.sprite.name);
    }

    [Fact]
    public void OuchAndEnemyTriggersTakeHealth()
    {
        GameScene.Play("touch PlayerCharacter Ouch");
        Assert.Equal(90, PlayerCode.health);
        GameScene.Play("touch PlayerCharacter Enemy");
        Assert.Equal(80, PlayerCode.health);
        // Only the Ouch and Enemy tags cost health, 10 each.
        GameScene.Play("touch PlayerCharacter Object");
        Assert.Equal(80, PlayerCode.health);
    }
}

using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    [Fact]
    public void GateOpensOnceEveryEnemyIsDestroyed()
    {
        Engine.NewScene();
        EnemyManager em = new GameObject("EnemyManager").AddComponent<EnemyManager>();
        em.enemyPrefab = Engine.Prefab("Enemy", "Enemy");
        GameObject gate = new GameObject("Gate");
        gate.AddComponent<Gate>();

        em.SetEnemies(1, 2);
        Engine.Frame();
        Assert.Equal(2, em.noe);
        Assert.Equal(12, gate.transform.position.x);

        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
            Object.Destroy(enemy);
        Engine.Frame();
        Assert.Equal(0, em.noe);
        Assert.Equal(15, gate.transform.position.x);
    }
}

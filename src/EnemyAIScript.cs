using System;
using UnityEngine;

/// <summary>
/// A sniper level's enemy: chases its target, fails the level when it gets there, and counts as a
/// kill when shot.
/// </summary>
public class EnemyAIScript : MonoBehaviour
{
    public float speed = 2f;
    public float attackDistance = 2f;

    private Transform target;
    // The level's own reports, handed over with the target
    private Action levelFail, levelEnemyHit;
    private bool attacked, dead;

    public void SetTarget1(Transform target, sniperLevelScript level)
    {
        SetTarget1(target, level.LevelFail, level.levelEnemyHit);
    }

    protected void SetTarget1(Transform target, Action levelFail, Action levelEnemyHit)
    {
        this.target = target;
        this.levelFail = levelFail;
        this.levelEnemyHit = levelEnemyHit;
    }

    void Update()
    {
        Vector3 toTarget = target.position - transform.position;
        if (toTarget.magnitude > attackDistance)
        {
            transform.position = transform.position + toTarget.normalized * (speed * Time.deltaTime);
        }
        else if (!attacked)
        {
            attacked = true;
            levelFail();
        }
    }

    // The player's shot
    public void Die()
    {
        if (dead)
            return;
        dead = true;
        levelEnemyHit();
        Destroy(gameObject);
    }
}

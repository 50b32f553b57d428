using UnityEngine;

/// <summary>
/// An assault level's enemy; it behaves as the sniper levels' one.
/// </summary>
public class EnemyAiAssaultScript : EnemyAIScript
{
    public void SetTarget1(Transform target, assaultLevelPlayerScript level)
    {
        SetTarget1(target, level.LevelFail, level.levelEnemyHit);
    }
}

using UnityEngine;

/// <summary>
/// A coin of the reward level: touched by the player, it hands its type to the RewardMode that made
/// it and goes away.
/// </summary>
public class GoldHit : MonoBehaviour
{
    public enum GoldType
    {
        x1,
        x2,
        x3,
        x100,
    }

    public GoldType type = GoldType.x1;
    private RewardMode mode;

    public void init(RewardMode mode)
    {
        this.mode = mode;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (mode != null)
        {
            mode.hit(type);
        }
        gameObject.SetActiveRecursively(false);
    }
}

using UnityEngine;

/// <summary>
/// Manages player XP, level-ups, and provides events for UI updates
/// </summary>
public class XPManager : MonoBehaviour
{
    public static XPManager Instance { get; private set; }

    public int Level { get; private set; } = 1;
    public int CurrentXP { get; private set; }

    /// <summary>XP needed to go from level N to N+1 = baseXP * N</summary>
    [Tooltip("XP needed to go from level N to N+1 = baseXP * N")]
    public int baseXP = 20;

    public int XPForNextLevel => baseXP * Level;

    /// <summary>Skill points available to spend</summary>
    public int SkillPoints { get; private set; }

    [System.NonSerialized]
    public float xpMultiplier = 1f;

    public event System.Action OnXPChanged;
    public event System.Action OnLevelUp;

    void Awake()
    {
        // Keeps the first instance; later copies destroy their whole GameObject.
        if (Instance != null) { Destroy(gameObject); return; }
        Instance = this;
    }

    /// <summary>Add XP with multiplier and check for level-up</summary>
    public void AddXP(int amount)
    {
        CurrentXP += Mathf.RoundToInt(amount * xpMultiplier);
        bool leveled = false;

        // Loops because one gain can cover several levels; the threshold rises each pass. With
        // baseXP 20 at level 1, gaining 70 gives level 3 with 10 XP left.
        while (CurrentXP >= XPForNextLevel)
        {
            CurrentXP -= XPForNextLevel;
            Level++;
            SkillPoints++;
            leveled = true;
        }

        // Fires once per call, however many levels were gained.
        if (leveled) OnLevelUp?.Invoke();
        OnXPChanged?.Invoke();
    }

    /// <summary>Spend one skill point</summary>
    public void SpendSkillPoint()
    {
        if (SkillPoints <= 0) return;
        SkillPoints--;
        OnXPChanged?.Invoke();
    }

    /// <summary>Load level, XP and skill points from saved state</summary>
    public void LoadState(int level, int currentXP, int skillPoints)
    {
        Level = level;
        CurrentXP = currentXP;
        SkillPoints = skillPoints;
        // Restoring a save raises no OnLevelUp.
        OnXPChanged?.Invoke();
    }
}

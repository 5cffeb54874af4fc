using UnityEngine;
using Xunit;

public class XPManagerTests
{
    /// <summary>
    /// xUnit makes a new class instance for each test, so both counters start at zero in every
    /// test.
    /// </summary>
    int levelUps, changes;

    XPManager Wake()
    {
        var manager = new GameObject().AddComponent<XPManager>();
        manager.OnLevelUp += () => levelUps++;
        manager.OnXPChanged += () => changes++;
        return manager;
    }

    [Fact]
    public void LaterCopyDestroysItsGameObject()
    {
        Wake();
        var copy = Wake();
        Assert.True(copy.gameObject.destroyed);
        Assert.NotSame(copy, XPManager.Instance);
    }

    [Fact]
    public void OneGainCoversTwoLevels()
    {
        var manager = Wake();
        manager.xpMultiplier = 1.5f;
        // Level 1 takes 20 and level 2 takes 40, leaving 10 of the 70; the two levels still raise
        // one OnLevelUp and one OnXPChanged.
        manager.AddXP(47); // 70.5 rounds to 70
        Assert.Equal((3, 10, 2), (manager.Level, manager.CurrentXP, manager.SkillPoints));
        Assert.Equal((1, 1), (levelUps, changes));
    }

    [Fact]
    public void SpendingNeedsAPoint()
    {
        var manager = Wake();
        manager.SpendSkillPoint();
        Assert.Equal((0, 0), (manager.SkillPoints, changes));
        manager.AddXP(20);
        manager.SpendSkillPoint();
        Assert.Equal((0, 2), (manager.SkillPoints, changes));
    }

    [Fact]
    public void LoadStateRaisesNoLevelUp()
    {
        var manager = Wake();
        manager.LoadState(4, 15, 3);
        Assert.Equal((4, 15, 3, 80), (manager.Level, manager.CurrentXP, manager.SkillPoints, manager.XPForNextLevel));
        Assert.Equal((0, 1), (levelUps, changes));
    }
}

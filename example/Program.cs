// The start: does the engine's part, then runs the arguments in order:
// a number adds XP, x1.5 sets xpMultiplier, spend spends a skill point, load LEVEL XP POINTS restores a save.
using System;
using UnityEngine;

var manager = new GameObject().AddComponent<XPManager>();
manager.OnLevelUp += () => Console.WriteLine("Level up");
manager.OnXPChanged += () => Console.WriteLine($"Level {manager.Level}, XP {manager.CurrentXP}/{manager.XPForNextLevel}, skill points {manager.SkillPoints}");
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "spend") manager.SpendSkillPoint();
    else if (args[i] == "load") manager.LoadState(int.Parse(args[++i]), int.Parse(args[++i]), int.Parse(args[++i]));
    else if (args[i][0] == 'x') manager.xpMultiplier = float.Parse(args[i][1..], System.Globalization.CultureInfo.InvariantCulture);
    else manager.AddXP(int.Parse(args[i]));
}

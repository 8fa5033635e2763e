/*
 * xUnit tests that drive a Game with a text script of clicks, waits and show commands. Each test
 * then checks the snapshots returned by Shows(), indexed in the order the script's show commands
 * ran, along with the sound Output, the Log and the saved values. Every test builds its own Game,
 * some with key=value presets. Repeat, Metres and Hp turn scripts and snapshot text into values,
 * and the win tests reuse Repeat and Metres.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class PlayTests
{
    /// <summary>
    /// Preset passed to the Game constructor next to skill presets, for tests that need extra
    /// setup.
    /// </summary>
    const string Started = "IsGameStartedForTheFirstTime=0";
    /// <summary>
    /// Clicks start and waits 3 s, by which time the first test shows both ninjas landed and the
    /// run under way.
    /// </summary>
    const string Start = "click StarGameBTN; wait 3; ";

    /// <summary>
    /// Builds a script by appending "; " to each copy, so Repeat("wait 1", 3) gives "wait 1; wait
    /// 1; wait 1; ", ready to be followed by more commands.
    /// </summary>
    internal static string Repeat(string commands, int times)
    {
        return string.Concat(Enumerable.Repeat(commands + "; ", times));
    }

    internal static int Metres(Show show)
    {
        // Takes the text before the first space of the distance label, so "250 M" gives 250; any
        // non-numeric first word makes int.Parse throw.
        return int.Parse(show["S_TXT"].Split(' ')[0]);
    }

    static float Hp(Show show, string ninja)
    {
        // The slider key is built from the ninja name, so "Girl" reads "HpShinobiGirlSlider".
        return float.Parse(show["HpShinobi" + ninja + "Slider"]);
    }

    [Fact]
    public void TheRunStartsWhenTheNinjasLand()
    {
        // The three snapshots fall 0.6 s, 3 s and 6 s after the start click.
        var shows = new Game("Set Active Fire Skill=1", Started).Run("click StarGameBTN; wait 0.6; show; wait 2.4; show; wait 3; show").Shows();
        var falling = shows[0];
        // While falling, the girl is higher than the boy and both are above 1.
        Assert.True(falling.At("ShinobiGirl").Y > falling.At("ShinobiBoy").Y && falling.At("ShinobiBoy").Y > 1f);
        Assert.DoesNotContain("ButtonAttack", falling.Active);
        Assert.Equal("0 M", falling["S_TXT"]);

        var running = shows[1];
        Assert.Equal((0f, 0f), (running.At("ShinobiBoy").Y, running.At("ShinobiGirl").Y));
        // && binds tighter than ||, so this keeps Button names other than ButtonX plus every name
        // ending in BG, and Assert.Equal also checks their order.
        Assert.Equal(new[] { "ButtonJump", "ButtonAttack", "ButtonThrowKunai", "ButtonSkillFire", "ChuuninBG" },
            running.Active.Where(n => n.StartsWith("Button") && n != "ButtonX" || n.EndsWith("BG")));
        // The last two snapshots are 3 s apart, so the run covers 9 to 11 metres in that time.
        Assert.InRange(Metres(shows[2]) - Metres(running), 9, 11);
    }

    [Fact]
    public void TheAttackSlashesAndKunai1FliesAtOnce()
    {
        // Snapshots at 0, 0.1 and 0.6 s after the first slash, then fifteen slashes 0.52 s apart,
        // then a kunai throw seen 0.2 s and 1.2 s later.
        var game = new Game().Run(Start + "click Shinobi_Attack_BTN; show; wait 0.1; show; wait 0.5; show; "
            + Repeat("click Shinobi_Attack_BTN; wait 0.52", 15) + "click Shinobi_ThrowKunai_BTN; wait 0.2; show; wait 1; show");
        var shows = game.Shows();
        Assert.Contains("sound: CutingKatanaSound", game.Output);
        // At 0.1 s the attack button is hidden and its countdown reads 0.3; by 0.6 s it is back.
        Assert.Equal("0.3", shows[1]["TimeReButtonAttackTXT"]);
        Assert.DoesNotContain("ButtonAttack", shows[1].Active);
        Assert.Contains("ButtonAttack", shows[2].Active);
        Assert.Contains("sssss1", game.Log);
        Assert.True(shows[3].At("Kunai1(Clone)").X > -3f);
        Assert.Equal("1", shows[3]["TimeReButtonThrowKunai1TXT"]);
        Assert.Contains("ButtonThrowKunai", shows[4].Active);
    }

    [Fact]
    public void AJumpLiftsBothNinjasAndASecondPressInTheAirDoesNothing()
    {
        // Snapshots at 0.5, 2.1 and 8.1 s after the first jump, with the second press made at 0.5
        // s while both are airborne.
        var shows = new Game().Run(Start + "click JumpBTN; wait 0.5; show; click JumpBTN; wait 1.6; show; wait 6; show").Shows();
        Assert.True(shows[0].At("ShinobiBoy").Y > 1f && shows[0].At("ShinobiGirl").Y > 1f);
        Assert.Equal(0f, shows[1].At("ShinobiBoy").Y);
        Assert.True(shows[1].At("ShinobiGirl").Y > 1f);
        Assert.Equal((0f, 0f), (shows[2].At("ShinobiBoy").Y, shows[2].At("ShinobiGirl").Y));
    }

    [Fact]
    public void Kunai2FliesAfterThreeSecondsAndHoldsTheOtherButtons()
    {
        var game = new Game("Set Active Kunai2 Skill=1", Started).Run(Start + "click Shinobi_ThrowKunai2_BTN; wait 0.1; show; click Shinobi_Attack_BTN; wait 2.7; show; wait 0.5; show");
        var shows = game.Shows();
        // The thrown kunai stays at x = -5 both at 0.1 s and 2.8 s after the throw, and is past -2
        // by 3.3 s.
        Assert.Equal(-5f, shows[0].At("Kunai2(Clone)").X);
        Assert.Equal("5", shows[0]["TimeReButtonThrowKunai2TXT"]);
        Assert.Contains("sound: SkillKunai2Sound", game.Output);
        // The slash clicked during that wait plays no katana sound.
        Assert.DoesNotContain("sound: CutingKatanaSound", game.Output);
        Assert.Equal(-5f, shows[1].At("Kunai2(Clone)").X);
        Assert.True(shows[2].At("Kunai2(Clone)").X > -2f);
    }

    [Fact]
    public void Kunai3SendsFiveBladesAndABoughtSkillSendsItsEffect()
    {
        var game = new Game("Set Active Kunai3 Skill=1", "Set Active Fire Skill=1", Started)
            .Run(Start + "click Shinobi_ThrowKunai3_BTN; wait 0.3; show; click Shinobi_FireSkill_BTN; wait 0.1; show; wait 15; show");
        var shows = game.Shows();
        // Counts five bodies named ...OfKunai3 already past x = -4 at 0.3 s.
        Assert.Equal(5, shows[0].Bodies.Count(b => b.Name.EndsWith("OfKunai3") && b.X > -4f));
        Assert.Contains("sound: SkillKunai3Sound", game.Output);
        Assert.True(shows[1].At("LionFireSkill(Clone)").X > -2f);
        Assert.Contains("sound: SkillSound", game.Output);
        Assert.Equal("15", shows[1]["TimeReButtonSkillFireTXT"]);
        Assert.Contains("ButtonSkillFire", shows[2].Active);
    }

    [Fact]
    public void EnemiesComeStrikeAndPassAndPickupsHeal()
    {
        // 115 snapshots 0.1 s apart, then 240 about 1/60 s apart for finer timing near the boss.
        var shows = new Game().Run(Start + Repeat("show; wait 0.1", 115) + Repeat("show; wait 0.0167", 240)).Shows();
        // Maps each snapshot index to run time: index 0 is 3 s, index 114 is 14.4 s, and index 115
        // is 14.5 s, with the rest at 1/60 s steps.
        var times = shows.Select((s, i) => i < 115 ? 3f + 0.1f * i : 14.5f + (i - 115) / 60f).ToArray();
        bool Seen(string name, Show s) => s.Bodies.Any(b => b.Name == name);
        Assert.Contains(shows, s => Seen("Samurai1(Clone)", s) || Seen("Samurai2(Clone)", s));
        Assert.Contains(shows, s => Seen("Rock(Clone)", s));
        Assert.Contains(shows, s => Seen("HPBonus(Clone)", s));
        int boss = shows.FindIndex(s => Seen("SamuraiBoss(Clone)", s));
        Assert.InRange(times[boss], 14.9f, 15.2f);

        // Each strike takes DameOfEnemy (a boss's DameOfEnemyBoss) off the slider; a pickup gives one back to the boy.
        var girl = shows.Select(s => Hp(s, "Girl")).ToArray();
        var boy = shows.Select(s => Hp(s, "Boy")).ToArray();
        // girlSteps[i] is the change from snapshot i to i+1, so Skip(boss) keeps only the changes
        // from the boss's first appearance onward.
        var girlSteps = girl.Zip(girl.Skip(1), (a, b) => b - a).ToList();
        Assert.Equal(-50f, girlSteps.First(d => d != 0));
        Assert.Contains(-100f, girlSteps.Skip(boss));
        Assert.Contains(boy.Zip(boy.Skip(1), (a, b) => b - a), d => d == 50f);

        // Enemies that pass the ninjas are removed at the left edge.
        var enemies = shows.SelectMany(s => s.Bodies).Where(b => b.Name.StartsWith("Samurai") || b.Name.StartsWith("Rock")).ToList();
        // Some enemy is seen beyond x = -9, but none is ever seen beyond -11.6.
        Assert.Contains(enemies, b => b.X < -9f);
        Assert.DoesNotContain(enemies, b => b.X < -11.6f);
    }

    [Fact]
    public void WhenANinjaDiesTheRunIsLost()
    {
        // With no input for 90 s the girl's health reaches zero.
        var shows = new Game().Run(Start + "wait 90; show; wait 3; show").Shows();
        var (lost, later) = (shows[0], shows[1]);
        Assert.Equal("0", lost["HpShinobiGirlSlider"]);
        // 3 s later the distance and the samurai are unchanged, and the lose panel has dropped to
        // y = 3 (±0.5).
        Assert.Equal(lost["S_TXT"], later["S_TXT"]);
        var samurai = lost.Bodies.Where(b => b.Name.StartsWith("Samurai")).ToList();
        Assert.Equal(samurai, later.Bodies.Where(b => b.Name.StartsWith("Samurai")));
        Assert.InRange(later.At("GamePlayScenePanel").Y, 2.5f, 3.5f);
        Assert.Contains("UserLosePanelHeadTXT", later.Active);
        Assert.Contains("IconFailed", later.Active);
        Assert.DoesNotContain("ButtonX", later.Active);
        Assert.DoesNotContain("ButtonAttack", later.Active);
        Assert.Equal(("0", "0"), (later["MissionBonusTXT"], later["TotalBonusTXT"]));
    }

    [Fact]
    public void ARunClosedMidwayLeavesTheNextRunAtZeroMetresWithFullHealth()
    {
        // The first run is closed after 33 s, and a new one is started 5.2 s later and shown 0.2 s
        // in.
        var next = new Game().Run("click StarGameBTN; wait 33; click ClosePanelBTN; wait 5.2; click StarGameBTN; wait 0.2; show").Shows()[0];
        Assert.Equal(("0 M", 1300f, 1300f), (next["S_TXT"], Hp(next, "Boy"), Hp(next, "Girl")));
    }
}

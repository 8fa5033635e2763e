/*
 * A shared fixture plays one full winning run on the first map, polls its end, then closes it and
 * starts a second run. The WinTests read those snapshots, and xUnit builds the fixture once for
 * the whole class. Separate tests run their own games for a kunai thrown near the win and for a
 * win on the next map.
 */
using System.Linq;
using Xunit;

/// <summary>One whole run on the first map, won by slashing every enemy, closed, and a second run begun.</summary>
public sealed class ChuuninWin
{
    /// <summary>
    /// One Game and its snapshots serve every test in WinTests, so tests only read them.
    /// </summary>
    public readonly Game Game = new Game();
    public readonly Show[] Polls, Closing;
    /// <summary>
    /// 30 polls 0.5 s apart cover 15 s after the slashing ends.
    /// </summary>
    public const int PollCount = 30;
    /// <summary>Starts the first map and slashes every enemy until the goal is reached.</summary>
    public static readonly string SlashToTheWin = "click StarGameBTN; wait 3; " + PlayTests.Repeat("click Shinobi_Attack_BTN; wait 0.52", 570);

    public ChuuninWin()
    {
        // After the polls the script adds four more snapshots: 0.1 s and 5.1 s after closing, then
        // 0.1 s and 3.1 s into the next run.
        Game.Run(SlashToTheWin + PlayTests.Repeat("show; wait 0.5", PollCount)
            + "click ClosePanelBTN; wait 0.1; show; wait 5; show; click StarGameBTN; wait 0.1; show; wait 3; show");
        var shows = Game.Shows();
        Polls = shows.Take(PollCount).ToArray();
        Closing = shows.Skip(PollCount).ToArray();
    }
}

public class WinTests : IClassFixture<ChuuninWin>
{
    readonly ChuuninWin run;

    public WinTests(ChuuninWin run)
    {
        this.run = run;
    }

    [Fact]
    public void ReachingTheGoalWinsAndTheNpcAndPanelFollow()
    {
        var polls = run.Polls;
        // The win is the first poll whose panel reads 1000 M; requiring index 1 or more makes
        // polls[won - 1] exist, and that poll must still be short of 1000.
        int won = System.Array.FindIndex(polls, p => p["S_IntForpanelTXT"] == "1000 M");
        Assert.InRange(won, 1, 10);
        Assert.True(PlayTests.Metres(polls[won - 1]) < 1000);
        Assert.Contains("UserWinPanelHeadTXT", polls[won].Active);
        Assert.Contains("IconSuccess", polls[won].Active);
        Assert.DoesNotContain("ButtonX", polls[won].Active);
        Assert.Equal(1, run.Game.Save()["SetUserWinLevelChuunin"]);

        int npc = System.Array.FindIndex(polls, p => p.Bodies.Any(b => b.Name == "NPC1"));
        Assert.InRange(npc - won, 5, 7);  // 3 s, polled every 0.5 s
        int panel = System.Array.FindIndex(polls, p => p.At("GamePlayScenePanel").Y < 12f);
        // The panel comes down 3 to 4 s after the NPC appears.
        Assert.InRange(panel - npc, 6, 8);
        var (last, before) = (polls[^1], polls[^2]);
        Assert.InRange(last.At("NPC1").X, -1f, 0.5f);
        // In the last two polls the NPC and the samurai no longer move.
        Assert.Equal(before.At("NPC1"), last.At("NPC1"));
        Assert.Equal(before.Bodies.Where(b => b.Name.StartsWith("Samurai")), last.Bodies.Where(b => b.Name.StartsWith("Samurai")));
        Assert.InRange(last.At("GamePlayScenePanel").Y, 2.5f, 3.5f);
    }

    [Fact]
    public void TheBonusCountsKillsAndTheMission()
    {
        var last = run.Polls[^1];
        int kills = run.Game.Log.Split('\n').Count(l => l.StartsWith("sssss"));
        Assert.True(kills >= 50);
        // Pays 30 per full 50 kills through integer division, so 137 kills give 30 × 2 = 60.
        Assert.Equal(30 * (kills / 50), int.Parse(last["KillSamuraiBonusTXT"]));
        int bosses = int.Parse(last["KillSamuraiBossBonusTXT"]);
        Assert.True(bosses >= 30 && bosses % 30 == 0);
        Assert.Equal("30", last["MissionBonusTXT"]);
        // The total is the kill bonus plus the boss bonus plus the 30 mission bonus.
        Assert.Equal(30 * (kills / 50) + bosses + 30, int.Parse(last["TotalBonusTXT"]));
    }

    [Fact]
    public void ClosingPaysTheBonusAndTheNextRunStartsClean()
    {
        var closing = run.Closing;
        string total = run.Polls[^1]["TotalBonusTXT"];
        // 0.1 s after closing, the play scene is still shown with the loading mark; by 5.1 s the
        // menu shows the bonus added to the saved gold.
        Assert.Equal("GamePlayScene", closing[0]["scene"]);
        Assert.Contains("ImLoading", closing[0].Active);
        Assert.Equal(int.Parse(total), run.Game.Save()["Total Gold"]);
        Assert.Equal(("GameMenuScene", total), (closing[1]["scene"], closing[1]["TotalGoldTXT"]));

        var again = closing[2];
        // The second run starts with full health, zero metres, the panel back up at y = 12, and
        // ButtonX shown.
        Assert.Equal(("GamePlayScene", "1300", "1300", "0 M"), (again["scene"], again["HpShinobiBoySlider"], again["HpShinobiGirlSlider"], again["S_TXT"]));
        Assert.Contains("ButtonX", again.Active);
        Assert.DoesNotContain("UserWinPanelHeadTXT", again.Active);
        Assert.Equal(12f, again.At("GamePlayScenePanel").Y);
        Assert.True(PlayTests.Metres(closing[3]) > 0);
        Assert.Contains("ButtonAttack", closing[3].Active);
    }

    [Fact]
    public void AnEnemyStillOnTheRoadAtTheWinIsNotKilledAfterIt()
    {
        // A kunai 2 thrown 1 s before the win waits 3 s by the boy, then flies right through every samurai ahead of it.
        // Enemies spawn at random, so the run is played again until a samurai stands ahead of the kunai at the win.
        for (int run = 0; run < 12; run++)
        {
            var game = new Game("Set Active Kunai2 Skill=1", "IsGameStartedForTheFirstTime=0").Run(ChuuninWin.SlashToTheWin
                + "wait 2.3; click Shinobi_ThrowKunai2_BTN; wait 1; show; wait 3");
            var won = game.Shows()[0];
            Assert.Equal("1000 M", won["S_IntForpanelTXT"]);
            float kunai = won.At("Kunai2(Clone)").X;
            if (!won.Bodies.Any(b => (b.Name == "Samurai1(Clone)" || b.Name == "Samurai2(Clone)") && b.X > kunai + 1f))
                continue;
            // Skips log lines up to the first one starting with MMMM, then requires that no later
            // line is a kill line.
            Assert.DoesNotContain(game.Log.Split('\n').SkipWhile(l => !l.StartsWith("MMMM")), l => l.StartsWith("sssss"));
            return;
        }
        Assert.Fail("no samurai stood ahead of the kunai at the win in 12 runs");
    }

    [Fact]
    public void AJouninWinCountsOnTheJouninMap()
    {
        // The preset sets the Chuunin win level, the map button moves to the next map, and 1150
        // slashes take 598 s.
        var game = new Game("SetUserWinLevelChuunin=3000", "IsGameStartedForTheFirstTime=0").Run("click MenuGameSetMapNextBTN; wait 0.1; click StarGameBTN; wait 3; "
            + PlayTests.Repeat("click Shinobi_Attack_BTN; wait 0.52", 1150) + "wait 8; show");
        var show = game.Shows()[0];
        Assert.Equal(("2000 M", "50"), (show["S_IntForpanelTXT"], show["MissionBonusTXT"]));
        Assert.Contains("JoninBG", show.Active);
        Assert.Contains(show.Bodies, b => b.Name == "NPC2");
        // The win adds 1 to the Jounin level and leaves the Chuunin value at 3000.
        Assert.Equal((3000, 1), (game.Save()["SetUserWinLevelChuunin"], game.Save()["SetUserWinLevelJounin"]));
    }
}

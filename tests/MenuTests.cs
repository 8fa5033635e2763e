/*
 * Runs the built game as a separate process through Game and checks the menu scene: the texts,
 * active objects and body positions that each show prints, and the save file left behind. Each
 * test makes a new Game, so it starts from its own temporary save holding only the lines it
 * passes, and the commands joined by "; " are sent one per line. The tests cover the first-start
 * save, browsing maps, the rank check on starting a map, sliding panels, the store's buying and
 * reset rules, rank from mission wins, and quitting.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class MenuTests
{
    const string Started = "IsGameStartedForTheFirstTime=0";

    [Fact]
    public void FirstStartSeedsTheSaveAndALaterStartKeepsIt()
    {
        // A new Game with no lines writes an empty save file, so this run starts from nothing and
        // the assertions below check what a first start writes.
        var game = new Game().Run("show");
        var save = game.Save();
        Assert.Equal(12, save.Count);
        // Of the twelve keys, all are 0 except Level User Now, which starts at 1 and shows as
        // Chuunin.
        Assert.All(save.Where(p => p.Key != "Level User Now"), p => Assert.Equal(0, p.Value));
        Assert.Equal(1, save["Level User Now"]);
        var show = game.Shows()[0];
        Assert.Equal("GameMenuScene", show["scene"]);
        Assert.Equal("Chuunin", show["LevelUserNowTXT"]);
        Assert.Equal(("0", "0", "0"), (show["TotalGoldTXT"], show["MissionSuccessLevelChuuninTXT"], show["MissionSuccessLevelJouninTXT"]));
        Assert.Equal(("3000", "7000"), (show["MissionChuuninTXT"], show["MissionJouninTXT"]));
        Assert.Equal(new[] { "45000", "45000", "175000", "175000", "175000", "175000", "175000" },
            new[] { "Kunnai2", "Kunnai3", "Fire", "Water", "Wind", "Rock", "Thunder" }.Select(s => show["priceSkill" + s + "TXT"]));

        // Only the Total Gold line is rewritten, in place, so the second start must read the
        // stored value rather than reseed it: both the menu text and the saved value stay 1234.
        File.WriteAllLines(game.Prefs, File.ReadAllLines(game.Prefs).Select(l => l == "Total Gold=0" ? "Total Gold=1234" : l));
        Assert.Equal("1234", game.Run("show").Shows()[0]["TotalGoldTXT"]);
        Assert.Equal(1234, game.Save()["Total Gold"]);
    }

    [Fact]
    public void NextAndBackShowOneMapAtATime()
    {
        var shows = new Game().Run("show; click MenuGameSetMapNextBTN; wait 0.1; show; click MenuGameSetMapNextBTN; wait 0.1; show; "
            + "click MenuGameSetMapNextBTN; wait 0.1; show; click MenuGameSetMapNextBTN; wait 0.1; click MenuGameSetMapBackBTN; wait 0.1; show").Shows();
        var maps = new[] { "LevelChuunin", "LevelJonin", "LevelSannin" };
        // Each tuple holds the active map's index, its distance text and its bonus text. Three
        // Nexts go 0, 1, 2 and wrap to 0. A fourth Next then Back gives 1 and then 0 again, so the
        // last two shows match.
        var expected = new[] { (0, "1000 M", "BONUS   30"), (1, "2000 M", "BONUS   50"), (2, "5000 M", "BONUS   100"), (0, "1000 M", "BONUS   30"), (0, "1000 M", "BONUS   30") };
        for (int i = 0; i < expected.Length; i++)
        {
            // Intersect keeps only the map names among the active objects, so this asserts that
            // exactly the expected map is active.
            Assert.Equal(new[] { maps[expected[i].Item1] }, shows[i].Active.Intersect(maps));
            Assert.Equal((expected[i].Item2, expected[i].Item3), (shows[i]["LevelMapTXT"], shows[i]["BonusMissionTXT"]));
        }
    }

    [Fact]
    public void StartingAMapNeedsTheRank()
    {
        // On a fresh save the first map can be started: ImageLoading is active at once, and 0.1 s
        // later the scene is GamePlayScene.
        var shows = new Game().Run("click StarGameBTN; show; wait 0.1; show").Shows();
        Assert.Contains("ImageLoading", shows[0].Active);
        Assert.Equal("GamePlayScene", shows[1]["scene"]);

        // One Next selects the second map. ImageFailed is active right away and still after 1.2 s,
        // but gone 0.2 s later. The scene stays GameMenuScene throughout, and the loading image is
        // gone by the last show.
        shows = new Game().Run("click MenuGameSetMapNextBTN; wait 0.1; click StarGameBTN; show; wait 1.2; show; wait 0.2; show").Shows();
        Assert.Equal(new[] { true, true, false }, shows.Select(s => s.Active.Contains("ImageFailed")));
        Assert.All(shows, s => Assert.Equal("GameMenuScene", s["scene"]));
        Assert.DoesNotContain("ImageLoading", shows[2].Active);
    }

    [Fact]
    public void PanelsSlideToTheirStopBoxesAndBack()
    {
        foreach (var (panel, open, close) in new[] { ("LevelMapTable", "PlayGameBTN", "CloseMenuGameBTN"), ("LevelPanel", "MenuGameLevelPanelBTN", "MenuGameLevelPanelCloseBTN"),
            ("GoldPanel", "MenuGameGoldPanelBTN", "MenuGameGoldPanelBTNClose"), ("GameStorePanel", "MenuGameStoreBTN", "MenuGameStoreCloseBTN") })
        {
            // Each pair of shows one second apart checks that the panel has stopped. The first
            // pair checks it after opening (Y near 1), the second after closing (Y near 9).
            var shows = new Game().Run("click " + open + "; wait 1.5; show; wait 1; show; click " + close + "; wait 1.5; show; wait 1; show").Shows();
            var y = shows.Select(s => s.At(panel).Y).ToArray();
            Assert.InRange(y[0], 0.5f, 1.5f);
            Assert.Equal(y[0], y[1]);
            Assert.InRange(y[2], 8.5f, 9.5f);
            Assert.Equal(y[2], y[3]);
        }
        // Three Nexts over three store pages wrap back to the first, and Single fails unless
        // exactly one page is active at each show.
        var pages = new Game().Run("show; click MenuGameStoreNextPageBTN; wait 0.1; show; click MenuGameStoreNextPageBTN; wait 0.1; show; click MenuGameStoreNextPageBTN; wait 0.1; show").Shows();
        var expected = new[] { "ChuuninStore", "JoninStore", "SaninStore", "ChuuninStore" };
        Assert.Equal(expected, pages.Select(s => s.Active.Intersect(expected).Single()));
    }

    [Fact]
    public void BuyingNeedsTheRankAndTheGold()
    {
        // The first Next goes to the second page, where Fire is not bought with 50000 gold. Two
        // more Nexts wrap to the first page, where Kunai2 costs 45000 (50000 - 45000 = 5000), and
        // then 5000 is too little for Kunai3.
        var game = new Game("Total Gold=50000", Started).Run("click MenuGameStoreNextPageBTN; wait 0.1; click StoreFireSkillBTN; wait 0.1; show; "
            + "click MenuGameStoreNextPageBTN; wait 0.1; click MenuGameStoreNextPageBTN; wait 0.1; click StoreKunai2SkillBTN; wait 0.1; show; click StoreKunai3SkillBTN; wait 0.1; show");
        var shows = game.Shows();
        Assert.Equal("50000", shows[0]["TotalGoldTXT"]);
        Assert.Contains("FireSkillBuyBTN", shows[0].Active);
        Assert.Equal("5000", shows[1]["TotalGoldTXT"]);
        Assert.Contains("IconSuccessKunai2SkillBuyBTN", shows[1].Active);
        Assert.DoesNotContain("Kunai2SkillBuyBTN", shows[1].Active);
        Assert.Contains("Kunai3SkillBuyBTN", shows[2].Active);
        var save = game.Save();
        // GetValueOrDefault is used because a skill never bought may have no key in the save; it
        // then counts as 0.
        Assert.Equal((5000, 0, 1, 0), (save["Total Gold"], save.GetValueOrDefault("Set Active Fire Skill"), save["Set Active Kunai2 Skill"], save.GetValueOrDefault("Set Active Kunai3 Skill")));
        // Log holds the host's standard error, where Debug.Log writes.
        Assert.Contains("Kunai2SkillActiveTrue", game.Log);

        // Exactly 45000 gold is enough for Kunai3 and leaves 0.
        game = new Game("Total Gold=45000", Started).Run("click StoreKunai3SkillBTN; wait 0.1");
        Assert.Equal((0, 1), (game.Save()["Total Gold"], game.Save()["Set Active Kunai3 Skill"]));
        Assert.Contains("Kunai3SkillActiveTrue", game.Log);
    }

    [Fact]
    public void ResettingTheStoreLocksTheSkillsOnce()
    {
        string[] skills = { "Fire", "Water", "Thunder", "Wind", "Rock", "Kunai2", "Kunai3" };
        // Every skill starts owned, with 100000 gold. The reset leaves the gold as it was and
        // makes Kunai2 buyable again. Buying it takes 45000 (100000 - 45000 = 55000), and
        // afterwards only Kunai2 is saved as 1.
        var game = new Game(skills.Select(s => "Set Active " + s + " Skill=1").Append("Total Gold=100000").Append(Started).ToArray())
            .Run("click ResetStoreBTN; wait 0.1; show; click StoreKunai2SkillBTN; wait 0.5; show");
        var shows = game.Shows();
        Assert.Equal("100000", shows[0]["TotalGoldTXT"]);
        Assert.Contains("Kunai2SkillBuyBTN", shows[0].Active);
        var save = game.Save();
        Assert.Equal(55000, save["Total Gold"]);
        Assert.Equal(skills.Select(s => s == "Kunai2" ? 1 : 0), skills.Select(s => save["Set Active " + s + " Skill"]));
    }

    [Fact]
    public void MissionWinsSetTheRankAndResetBringsItBack()
    {
        // 3000 Chuunin wins, the Chuunin mission target shown in the first test, give the rank
        // Jounin. The reset sets both win counts to 0 and the saved level back to 1.
        var game = new Game("SetUserWinLevelChuunin=3000", "SetUserWinLevelJounin=10", Started).Run("wait 0.1; show; click ResetUserWinMission; wait 0.1; show");
        var shows = game.Shows();
        Assert.Equal(("Jounin", "3000"), (shows[0]["LevelUserNowTXT"], shows[0]["MissionSuccessLevelChuuninTXT"]));
        Assert.Equal(("Chuunin", "0", "0"), (shows[1]["LevelUserNowTXT"], shows[1]["MissionSuccessLevelChuuninTXT"], shows[1]["MissionSuccessLevelJouninTXT"]));
        Assert.Equal((0, 0, 1), (game.Save()["SetUserWinLevelChuunin"], game.Save()["SetUserWinLevelJounin"], game.Save()["Level User Now"]));

        // Reaching the Jounin target of 7000 as well gives Sannin, saved as level 3.
        game = new Game("SetUserWinLevelChuunin=3000", "SetUserWinLevelJounin=7000", Started).Run("wait 0.1; show");
        Assert.Equal("Sannin", game.Shows()[0]["LevelUserNowTXT"]);
        Assert.Equal(3, game.Save()["Level User Now"]);
    }

    [Fact]
    public void CloseGameEndsTheProgramAndTheTestStoreAddsGoldEachFrame()
    {
        var game = new Game().Run("wait 1; click CloseGameBTN; show", "--test-store");
        // The program ends at CloseGameBTN, so the later show prints no scene line and Shows finds
        // nothing.
        Assert.Empty(game.Shows());
        Assert.Contains("Close Game", game.Log);
        // The gold comes only from the --test-store option, since the save started empty.
        Assert.Equal(6100, game.Save()["Total Gold"]);
    }
}

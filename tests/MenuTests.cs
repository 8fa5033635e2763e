using System.IO;
using System.Linq;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstStartSeedsTheSaveAndALaterStartKeepsIt()
    {
        var game = new Game().Run("show");
        var save = game.Save();
        Assert.Equal(12, save.Count);
        Assert.All(save.Where(p => p.Key != "Level User Now"), p => Assert.Equal(0, p.Value));
        Assert.Equal(1, save["Level User Now"]);
        var show = game.Shows()[0];
        Assert.Equal("GameMenuScene", show["scene"]);
        Assert.Equal("Chuunin", show["LevelUserNowTXT"]);
        Assert.Equal(("0", "0", "0"), (show["TotalGoldTXT"], show["MissionSuccessLevelChuuninTXT"], show["MissionSuccessLevelJouninTXT"]));
        Assert.Equal(("3000", "7000"), (show["MissionChuuninTXT"], show["MissionJouninTXT"]));
        Assert.Equal(new[] { "45000", "45000", "175000", "175000", "175000", "175000", "175000" },
            new[] { "Kunnai2", "Kunnai3", "Fire", "Water", "Wind", "Rock", "Thunder" }.Select(s => show["priceSkill" + s + "TXT"]));

        File.WriteAllLines(game.Prefs, File.ReadAllLines(game.Prefs).Select(l => l == "Total Gold=0" ? "Total Gold=1234" : l));
        Assert.Equal("1234", game.Run("show").Shows()[0]["TotalGoldTXT"]);
        Assert.Equal(1234, game.Save()["Total Gold"]);
    }
}

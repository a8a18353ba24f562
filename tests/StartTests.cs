/*
 * Checks the state that a start produces: the level-one board against its level file, the saved
 * defaults, a high level with a single car cell, the random field built by LevelManager and the
 * walker, the scrolling water, and progress carried into a second start.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void FirstStartDrawsLevelOneWithTheStartingGemsAndCar()
    {
        string[] file = File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources/Levels/1.txt"));
        // Skips the three lines before the grid and turns each space-separated code into one board
        // character: 3 becomes g, 8 becomes C, 0 becomes a space and anything else becomes #. For
        // example, a row 0 3 8 1 becomes " gC#".
        string[] drawn = file.Skip(3).Select(row => string.Concat(row.Split(' ').Select(code => code == "3" ? 'g' : code == "8" ? 'C' : code == "0" ? ' ' : '#'))).ToArray();

        Assert.Equal(drawn, Host.Board());
        Assert.Equal(1, LevelManager.Instance.currentLevel);
        Assert.Equal(100, PlayerPrefs.GetInt("Gems"));
        Assert.Equal("car1", PlayerPrefs.GetString("carrs"));
        Assert.True(Shown("Map/che/car/car_1"));
        Assert.True(Shown("Canvas/Next"));
        Assert.False(LevelManager.Instance.IsPlay);
    }

    [Fact]
    public void LevelPastTheLastFileFallsBackToAStoredLevel()
    {
        RestartWith("OpenLevel", 111);

        Assert.True(LevelManager.Instance.levelLoaded);
        Assert.Equal(111, LevelManager.Instance.currentLevel);
        // Exactly one cell of the whole board is the car.
        Assert.Single(string.Concat(Host.Board()).Where(cell => cell == 'C'));
        Assert.NotEmpty(LevelManager.Instance.GrowArr);
    }

    [Fact]
    public void RandomFieldRingsItsWallsAndPlantsWhereTheWalkerDidNotGo()
    {
        Run("call LevelManager SetMap", "call Map/Walker Move", "call LevelManager setResetMap");
        LevelManager level = LevelManager.Instance;
        // Half the width less half a cell is the centre line of the outer ring; for x = 10 it is
        // 4.5.
        float edgeX = level.x / 2f - 0.5f;
        float edgeZ = level.y / 2f - 0.5f;
        var visited = ballmove.THIS.blockpos.Distinct().ToList();

        Assert.True(level.x % 2 == 0 && level.y % 2 == 0);
        // The ring size counts each corner once: x = 10 and y = 8 give 20 + 16 - 4 = 32 cubes.
        Assert.Equal(2 * level.x + 2 * level.y - 4, level.CubeArr.Count);
        Assert.All(level.CubeArr, c => Assert.True(System.Math.Abs(c.transform.position.x) == edgeX || System.Math.Abs(c.transform.position.z) == edgeZ));
        Assert.Equal(visited.Count, ballmove.THIS.RoadArr.Count);
        Assert.Equal(level.Allpos.Count - visited.Count, level.GrowArr.Count);
        // Visited positions sit at height 0.51, so each crop's position is compared at that
        // height.
        Assert.All(level.GrowArr, g => Assert.DoesNotContain(new Vector3(g.transform.position.x, 0.51f, g.transform.position.z), visited));
        // The walker keeps a crop between its roads and the ring.
        Assert.All(visited, p => Assert.True(System.Math.Abs(p.x) <= edgeX - 2 && System.Math.Abs(p.z) <= edgeZ - 2));
    }

    [Fact]
    public void WaterTextureScrollsWithTime()
    {
        Material water = Find("Map/Water").GetComponent<Renderer>().material;
        float before = water.GetTextureOffset("_MainTex").x;

        Run("wait 1");

        // The offset grows by 1 per second of waiting, checked to 3 decimal places.
        Assert.Equal(1f, water.GetTextureOffset("_MainTex").x - before, 3);
    }

    [Fact]
    public void SecondStartContinuesTheSavedLevelGemsAndCar()
    {
        string car3 = "CanvasGlobal/CarShop/Image/GameObject/GameObject/car3";
        Run("call CanvasGlobal/LevelPass GemSkip", "call Canvas/Main/Shop OpenShop", "call " + car3 + " ChoseCar2",
            "call CanvasGlobal/CarShop/Image/get3 ShowAds", "call " + car3 + " ChoseCar2", "call CanvasGlobal/CarShop/Image/jiesuo jiesuo2");

        Restart();

        Assert.Equal(2, LevelManager.Instance.currentLevel);
        // Over the commands above the gems drop from the starting 100 to 50, and car3, bought
        // through the ad, stays in use.
        Assert.Equal(50, PlayerPrefs.GetInt("Gems"));
        Assert.True(Shown("Map/che/car/car_3"));
        Assert.False(Shown("Map/che/car/car_1"));
    }
}

/*
 * Covers the car and map prizes, the car shop and the gem shop, reading button text and sprite
 * names straight from the UI. Tests set OpenLevel, Gems or Car with RestartWith so that each case
 * starts from a chosen save. Gem totals are checked against the starting 100 to show what a
 * command cost or paid.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play
{
    /// <summary>
    /// Path prefix of the shop's car tiles; a tile name such as car5 is appended to it.
    /// </summary>
    const string Tiles = "CanvasGlobal/CarShop/Image/GameObject/GameObject/";

    /// <summary>
    /// Text of the shop's unlock button, which names the action for the selected tile.
    /// </summary>
    static string Label()
    {
        return Find("CanvasGlobal/CarShop/Image/jiesuo/Text").GetComponent<Text>().text;
    }

    static string SpriteOf(string path)
    {
        return Find(path).GetComponent<Image>().sprite.name;
    }

    [Fact]
    public void ReachingLevelElevenGrantsCarTwoThenTheRewardClosesIntoRate()
    {
        RestartWith("OpenLevel", 10);
        // GemSkip from level 10 moves play to 11, the milestone that shows car2 and saves car2 as
        // 1.
        Run("call CanvasGlobal/LevelPass GemSkip");

        Assert.True(Shown("CanvasGlobal/GetCar/car"));
        Assert.Equal("car2", SpriteOf("CanvasGlobal/GetCar/car"));
        Assert.Equal(1, PlayerPrefs.GetInt("car2"));

        // After one second the reward panel has closed and the rate prompt, which opens from level
        // 4, is shown.
        Run("call CanvasGlobal/GetCar CloseReward", "wait 1");
        Assert.False(Shown("CanvasGlobal/GetCar"));
        Assert.True(Shown("CanvasGlobal/Rate"));
    }

    [Theory]
    [InlineData(71, "car", "car10", "car10")]
    [InlineData(16, "map", "baocai", null)]
    public void MilestoneShowsItsPrizeAndSavesOnlyCars(int levelNumber, string child, string sprite, string car)
    {
        RestartWith("OpenLevel", levelNumber);

        Assert.True(Shown("CanvasGlobal/GetCar/" + child));
        Assert.Equal(sprite, SpriteOf("CanvasGlobal/GetCar/" + child));
        // For the map prize car is null, so the check reads car10 and expects 0, meaning the map
        // milestone saves no car.
        Assert.Equal(car == null ? 0 : 1, PlayerPrefs.GetInt(car ?? "car10"));
    }

    [Theory]
    [InlineData(1, "Car", "car2", "Lv10 GET")]
    [InlineData(12, "Map", "baocai", "Lv15 GET")]
    public void RewardNamesTheNextPrizeAndOpenCarShowsIt(int levelNumber, string panel, string sprite, string text)
    {
        RestartWith("OpenLevel", levelNumber);

        Assert.Equal(text, Find("Canvas/Main/Reward/level").GetComponent<Text>().text);
        // The Car panel's preview child is named Car, while the map's is named map.
        Assert.Equal(sprite, SpriteOf("Canvas/Main/Reward/" + (panel == "Car" ? "Car" : "map")));
        Run("call Canvas/Main/Reward OpenCar");
        Assert.Equal(sprite, SpriteOf("CanvasGlobal/" + panel + "/car"));
        Run("call CanvasGlobal/" + panel + " CloseMenu");
        Assert.False(Shown("CanvasGlobal/" + panel));
    }

    [Fact]
    public void CarShopLabelsTilesBuysWithGemsAndPutsAnOwnedCarInUse()
    {
        Run("call Canvas/Main/Shop OpenShop", "call " + Tiles + "car2 ChoseCar2");
        // car2 is not owned and its label names the level it comes at; car1, owned from the start,
        // reads USE; car5 reads BUY.
        Assert.Equal("LV 10", Label());
        Assert.False(Shown("Canvas/Main"));
        Run("call " + Tiles + "car1 ChoseCar2");
        Assert.Equal("USE", Label());
        // With only 100 gems, trying to buy car5 opens the gem shop and leaves the gems untouched.
        Run("call " + Tiles + "car5 ChoseCar2", "call CanvasGlobal/CarShop/Image/jiesuo jiesuo2");
        Assert.Equal("BUY", Label());
        Assert.True(Shown("CanvasGlobal/Shop"));
        Assert.Equal(100, PlayerPrefs.GetInt("Gems"));

        RestartWith("Gems", 1000);
        Run("call Canvas/Main/Shop OpenShop", "call " + Tiles + "car5 ChoseCar2", "call CanvasGlobal/CarShop/Image/jiesuo jiesuo2");
        // Going from 1000 to 300 means car5 costs 700 gems, and the popup showing it hides within
        // 2.1 seconds.
        Assert.Equal(300, PlayerPrefs.GetInt("Gems"));
        Assert.Equal("car5", SpriteOf("CanvasGlobal/CarShop/no1/car"));
        Run("wait 2.1");
        Assert.False(Shown("CanvasGlobal/CarShop/no1"));

        // car5 is owned now, so the same two calls put it in use and save it as carrs.
        Restart();
        Run("call Canvas/Main/Shop OpenShop", "call " + Tiles + "car5 ChoseCar2", "call CanvasGlobal/CarShop/Image/jiesuo jiesuo2");
        Assert.Equal("car5", PlayerPrefs.GetString("carrs"));
        Assert.True(Shown("Map/che/car/car_5"));
        Assert.False(Shown("Map/che/car/car_1"));
        Run("call CanvasGlobal/CarShop CloseMenu");
        Assert.False(Shown("CanvasGlobal/CarShop"));
        Assert.True(Shown("Canvas/Main"));
    }

    [Fact]
    public void GetThreeAdGivesCarThree()
    {
        // car3 shows the ad button instead of the unlock button.
        Run("call Canvas/Main/Shop OpenShop", "call " + Tiles + "car3 ChoseCar2");
        Assert.True(Shown("CanvasGlobal/CarShop/Image/get3"));
        Assert.False(Shown("CanvasGlobal/CarShop/Image/jiesuo"));

        Run("call CanvasGlobal/CarShop/Image/get3 ShowAds");

        Assert.Equal(1, PlayerPrefs.GetInt("car3"));
        Assert.False(Shown(Tiles + "car3/lock"));
        Assert.True(Shown("CanvasGlobal/CarShop/Image/jiesuo"));
        Assert.False(Shown("CanvasGlobal/CarShop/Image/get3"));
    }

    [Fact]
    public void ShopAdGivesAHundredGems()
    {
        Run("call Canvas/Main/Shop OpenShop", "call CanvasGlobal/CarShop ShowAds");

        Assert.Contains("[ad] rewarded ad watched", Printed());
        Assert.Equal(200, PlayerPrefs.GetInt("Gems"));
    }

    [Fact]
    public void JieSuoUnlocksTheNextTileAndChoseCarSetsItsMesh()
    {
        RestartWith("Gems", 600);
        Run("call Canvas/Main/Shop OpenShop", "call CanvasGlobal/CarShop JieSuo");
        // Going from 600 to 100 means one unlock costs 500 and sets Car to 2, which unlocks tile
        // car2.
        Assert.Equal(100, PlayerPrefs.GetInt("Gems"));
        Assert.Equal(2, PlayerPrefs.GetInt("Car"));
        Assert.False(Shown(Tiles + "car2/lock"));

        Run("call " + Tiles + "car2 ChoseCar");
        Assert.Equal("car_2", Find("Map/che/car").GetComponent<MeshFilter>().mesh.name);
        Assert.Equal("wpk-xz", SpriteOf(Tiles + "car2/unlock"));

        // With 100 gems left, the second JieSuo leaves Car at 2.
        Run("call CanvasGlobal/CarShop JieSuo", "call CanvasGlobal/CarShop GetReward");
        Assert.Equal(2, PlayerPrefs.GetInt("Car"));
        Assert.True(Shown("CanvasGlobal/Car"));

        // With every tile unlocked nothing is left to buy, so nothing is paid.
        PlayerPrefs.SetInt("Gems", 600);
        // RestartWith's Save also writes the Gems value set just above.
        RestartWith("Car", 16);
        Run("call Canvas/Main/Shop OpenShop", "call CanvasGlobal/CarShop JieSuo");
        Assert.Equal(600, PlayerPrefs.GetInt("Gems"));
    }

    [Fact]
    public void CoinShopOpensPaymentAndGrantsNothingUnpaid()
    {
        Run("call Canvas/Main/Coins OpenCoinShop");
        Assert.False(Shown("Canvas/Gems"));
        Run("call CanvasGlobal/Shop Buy CanvasGlobal/Shop/Image/Pack1");
        Assert.Contains("[pay] g240: not paid", Printed());
        Assert.Equal(100, PlayerPrefs.GetInt("Gems"));

        GameManager.SetPaid(true);
        // Paid mode is static engine state, so finally switches it back even when Run fails an
        // assertion, keeping the other tests unpaid.
        try
        {
            Run("call CanvasGlobal/Shop Buy CanvasGlobal/Shop/Image/Pack2");
        }
        finally
        {
            GameManager.SetPaid(false);
        }
        // Pack2 takes the gems from 100 to 820, a gain of 720, and sets RemoveAds to 1.
        Assert.Equal(820, PlayerPrefs.GetInt("Gems"));
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));

        Run("call CanvasGlobal/Shop CloseCoinShop");
        Assert.False(Shown("CanvasGlobal/Shop"));
        Assert.True(Shown("Canvas/Gems"));
    }
}

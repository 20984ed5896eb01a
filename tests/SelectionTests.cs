/*
 * Tests the vehicle selection screen through the StandIn harness. Each test loads the Selection
 * scene and calls CarSelector, Buy and CarSelection methods as button presses would. It advances
 * frames, then checks which objects are active, what PlayerPrefs holds and which scene is loaded.
 * Saved data starts empty for each test because the StandIn constructor clears PlayerPrefs.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SelectionTests : StandIn
{
    /// <summary>
    /// Gives activeSelf in argument order, so a bool array can be compared.
    /// </summary>
    static bool[] Shown(params GameObject[] vehicles) => vehicles.Select(v => v.activeSelf).ToArray();

    [Fact]
    public void ChosenVehicleIsTheOneTurnedOnInTheMatch()
    {
        Load("Selection");
        var selector = Find<CarSelector>();
        // Three steps forward and one back leave the second vehicle, so only Truck2 is active and
        // DataHandler.carSel reads 2.
        selector.Next();
        selector.Next();
        selector.Next();
        selector.previus();
        Run(1);
        Assert.Equal(new[] { false, true, false, false }, Shown(selector.Truck1, selector.Truck2, selector.Truck3, selector.torando4));
        Assert.Equal(2, DataHandler.carSel);

        Load("Selection");
        selector = Find<CarSelector>();
        selector.Truck3Select();
        Assert.Equal(new[] { false, false, true, false }, Shown(selector.Truck1, selector.Truck2, selector.Truck3, selector.torando4));
        // The choice must carry into the match: in Snow1, DataImplementation turns on the same
        // third vehicle.
        Load("Snow1");
        var data = Find<DataImplementation>();
        Assert.Equal(new[] { false, false, true, false }, Shown(data.Truck1, data.Truck2, data.Truck3, data.Tornado4));
    }

    [Fact]
    public void Buy1SpendsTheBalanceAndUnlocksTheVehicle()
    {
        // Loading Selection folds Totallscore into Highscore (2400 + 100 = 2500) and zeroes
        // Totallscore; the text has a leading space.
        PlayerPrefs.SetInt("Highscore", 2400);
        PlayerPrefs.SetInt("Totallscore", 100);
        Load("Selection");
        var buy = Find<Buy>();
        Assert.Equal(0, PlayerPrefs.GetInt("Totallscore"));
        Assert.Equal(" 2500", buy.scoretext.text);
        Find<CarSelector>().Truck2Select();
        Run(1);
        // Buying drops the balance from 2500 to 500, sets lock1 and swaps the buy button for play.
        buy.Buy1();
        Run(1);
        Assert.Equal(1, PlayerPrefs.GetInt("lock1"));
        Assert.Equal(500, PlayerPrefs.GetInt("Highscore"));
        Assert.Equal(" 500", buy.scoretext.text);
        Assert.True(buy.Bought.activeSelf);
        Assert.True(buy.Playbtn1.activeSelf);
        Assert.False(buy.Buybtn1.activeSelf);

        // With 500 left, Buy2 fails: the NotBought panel shows, lock2 stays 0 and the balance is
        // unchanged.
        buy.Buy2();
        Assert.True(buy.NotBought.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("lock2"));
        Assert.Equal(500, PlayerPrefs.GetInt("Highscore"));
        buy.NotBought.GetComponent<Ok>().Off();
        Assert.False(buy.NotBought.activeSelf);
    }

    [Fact]
    public void ShopShowsPlayForOwnedVehiclesAndBuyForTheOthers()
    {
        foreach (bool owned in new[] { false, true })
        {
            if (owned)
            {
                // Nonzero lock values mark the three paid vehicles as owned on the second pass.
                PlayerPrefs.SetInt("lock1", 1);
                PlayerPrefs.SetInt("lock2", 2);
                PlayerPrefs.SetInt("lock3", 3);
            }
            Load("Selection");
            var buy = Find<Buy>();
            var selector = Find<CarSelector>();
            selector.Truck1Select();
            Run(1);
            // The first vehicle shows Playbtn and no buy buttons whether or not others are owned.
            Assert.True(buy.Playbtn.activeSelf);
            Assert.Equal(new[] { false, false, false }, Shown(buy.Buybtn1, buy.Buybtn2, buy.Buybtn3));
            var select = new Action[] { selector.Truck2Select, selector.Truck3Select, selector.Truck4Select };
            for (int i = 0; i < 3; i++)
            {
                select[i]();
                Run(1);
                // Only the selected vehicle's buy button and text show, and only when unowned; i =
                // 1 unowned gives {false, true, false}.
                var only = new[] { i == 0 && !owned, i == 1 && !owned, i == 2 && !owned };
                Assert.Equal(owned, buy.Playbtn1.activeSelf);
                Assert.False(buy.Playbtn.activeSelf);
                Assert.Equal(only, Shown(buy.Buybtn1, buy.Buybtn2, buy.Buybtn3));
                Assert.Equal(only, Shown(buy.buytext1, buy.buytext2, buy.buytext3));
            }
        }
    }

    [Fact]
    public void ColourButtonsStepThroughEveryColourBothWaysAndPlayKeepsIt()
    {
        Load("Selection");
        var colours = Find<CarSelection>();
        void Step(int value, int expected)
        {
            colours.OnCarChangeBtn(value);
            Assert.Equal(colours.arry1[expected], colours.truck.GetComponent<Renderer>().material.color);
            Assert.Equal(colours.arry1[expected], colours.truck1.GetComponent<Renderer>().material.color);
        }
        // Starting at colour 0, stepping back wraps to index 3 and stepping forward from 3 wraps
        // to 0; both truck renderers must match each time.
        Step(-1, 3);
        Step(-1, 2);
        Step(-1, 1);
        Step(-1, 0);
        Step(1, 1);
        Step(1, 2);
        Step(1, 3);
        Step(1, 0);
        Step(-1, 3);
        // Playing saves the current index, 3, as ColorNumber and loads Snow1 after a frame.
        colours.OnPlayBtn();
        Run(1);
        Assert.Equal(3, PlayerPrefs.GetInt("ColorNumber"));
        Assert.Equal("Snow1", SceneManager.GetActiveScene().name);
    }
}

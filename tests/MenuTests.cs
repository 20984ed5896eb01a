/*
 * Drives the Main_Menu scripts through the StandIn helpers: the consent panel and its stored
 * answer, the player name carried into the match, ads on Play, service start-up, link buttons, the
 * rate-us prompt and panel buttons. PlayerPrefs carries state from one Load to the next, so most
 * tests set LoadPanel to 1 first to skip the consent panel.
 */
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : StandIn
{
    [Fact]
    public void ConsentAnswerIsKeptAndTheNextStartFollowsIt()
    {
        Load("Main_Menu");
        var panel = Find<PanelScript>();
        Assert.True(panel.startPanel.activeSelf);
        Assert.False(panel.mainscript.activeSelf);
        // NO stores 2 and opens the menu, but the next start asks again; Yes stores 1, and from
        // then on the menu opens directly.
        panel.NO();
        Assert.Equal(2, PlayerPrefs.GetInt("LoadPanel"));
        Assert.True(panel.mainscript.activeSelf);
        Assert.False(panel.startPanel.activeSelf);

        Load("Main_Menu");
        panel = Find<PanelScript>();
        Assert.True(panel.startPanel.activeSelf);
        Assert.False(panel.mainscript.activeSelf);
        panel.Yes();
        Assert.Equal(1, PlayerPrefs.GetInt("LoadPanel"));

        Load("Main_Menu");
        panel = Find<PanelScript>();
        Assert.False(panel.startPanel.activeSelf);
        Assert.True(panel.mainscript.activeSelf);
    }

    [Fact]
    public void TypedNameIsShownInTheMatchAndAnEmptyFieldKeepsTheGuestName()
    {
        PlayerPrefs.SetInt("LoadPanel", 1);
        Load("Main_Menu");
        // With no name typed yet, the stored name is Guestabc; setname stores the typed text,
        // which every player label in the match and on the final score panel must then show.
        Assert.Equal("Guestabc", PlayerPrefs.GetString("playername"));
        var menu = Find<MenuManager>();
        menu.input.text = "Alex";
        menu.setname();
        Run(1);

        Load("Snow1");
        var level = Find<levelmanager>();
        Assert.All(new[] { level.playername, level.playername2, level.playername3, level.playername4, Find<RandomAssignname1>().playername },
            t => Assert.Equal("Alex", t.text));
        level.Gameover();
        Run(1);
        Assert.Equal("Alex", Find<FinalScore>().playernametext.text);
    }

    [Fact]
    public void PlayOpensTheShopWithAnAdOnTheFirstPlayEverAndEveryThirdPlay()
    {
        PlayerPrefs.SetInt("LoadPanel", 1);
        var adsAt = new List<int>();
        // Over six menu loads, each Play must open Selection, and the interstitial must show only
        // on plays 1, 3 and 6.
        for (int play = 1; play <= 6; play++)
        {
            Load("Main_Menu");
            int before = Lines("interstitial Show");
            Find<MenuManager>().Play();
            Run(1);
            Assert.Equal("Selection", SceneManager.GetActiveScene().name);
            if (Lines("interstitial Show") > before) adsAt.Add(play);
        }
        Assert.Equal(new[] { 1, 3, 6 }, adsAt);
    }

    [Fact]
    public void MenuStartsTheServicesAndTheStandInRefusesSignInAndScores()
    {
        PlayerPrefs.SetInt("LoadPanel", 1);
        Load("Main_Menu");
        // One menu load activates Play Games, starts each ad SDK once and makes one sign-in
        // attempt, which the platform refuses.
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Assert.Equal(1, Lines("Heyzap: Start"));
        Assert.Equal(1, Lines("Chartboost: cacheInterstitial"));
        Assert.Equal(1, Lines("sign-in refused"));
        Find<MenuManager>().Gamecenter();
        Assert.Equal(1, Lines("ShowLeaderboardUI"));

        PlayerPrefs.SetInt("Totallscore", 70);
        Load("Snow1");
        Find<levelmanager>().Gameover();
        Run(1);
        // The game-over report sends the stored Totallscore, which is 70 here with no match score
        // added.
        Assert.Equal(1, Lines("ReportScore 70 to YOUR_LEADERBOARD_ID refused"));
    }

    [Fact]
    public void LinksOpenTheirAddressesAndRateUs1KeepsTheRating()
    {
        PlayerPrefs.SetInt("LoadPanel", 1);
        Load("Main_Menu");
        var menu = Find<MenuManager>();
        menu.MoreGames();
        menu.Rateus();
        menu.Rateus1();
        menu.Policy();
        // Rateus and Rateus1 open the same store details page, hence the two lines, and Rateus1
        // also stores notsave as 5.
        Assert.Equal(1, Lines("OpenURL https://play.google.com/store/apps/developer?id="));
        Assert.Equal(2, Lines("OpenURL https://play.google.com/store/apps/details?id="));
        Assert.Equal(1, Lines("OpenURL https://termsfeed.com/privacy-policy/"));
        Assert.Equal(5, PlayerPrefs.GetInt("notsave"));
    }

    [Fact]
    public void RateUsPanelShowsAfterAMatchUntilClosedOrRated()
    {
        PlayerPrefs.SetInt("LoadPanel", 1);
        Load("Snow1");
        Find<levelmanager>().Mainmenu();
        Run(3);
        var menu = Find<MenuManager>();
        // Returning from a match with notsave reaching 2 shows the prompt; cross1 drops it to 1
        // and hides the prompt.
        Assert.Equal(2, PlayerPrefs.GetInt("notsave"));
        Assert.True(menu.rateuspanel.activeSelf);
        menu.cross1();
        Run(1);
        Assert.Equal(1, PlayerPrefs.GetInt("notsave"));
        Assert.False(menu.rateuspanel.activeSelf);

        // After Rateus1 the prompt hides itself within a step even when forced on, and after the
        // next match it stays hidden with notsave at 3.
        menu.Rateus1();
        menu.rateuspanel.SetActive(true);
        Run(1);
        Assert.False(menu.rateuspanel.activeSelf);

        Load("Snow1");
        Find<levelmanager>().Mainmenu();
        Run(3);
        Assert.Equal(3, PlayerPrefs.GetInt("notsave"));
        Assert.False(Find<MenuManager>().rateuspanel.activeSelf);
    }

    [Fact]
    public void MenuPanelsOpenAndClose()
    {
        PlayerPrefs.SetInt("LoadPanel", 1);
        Load("Main_Menu");
        var menu = Find<MenuManager>();
        menu.Seeting();
        Assert.True(menu.seetingpanel.activeSelf);
        menu.cross();
        Assert.False(menu.seetingpanel.activeSelf);
        menu.Addinfo();
        Assert.True(menu.startpanel.activeSelf);
        menu.ExitGame();
        Assert.True(menu.Exitpanel.activeSelf);
        // Opening the exit panel also shows one Chartboost interstitial, and yes quits the
        // application.
        Assert.Equal(1, Lines("Chartboost: showInterstitial"));
        menu.No();
        Assert.False(menu.Exitpanel.activeSelf);
        menu.yes();
        Assert.Equal(1, Lines("Application.Quit"));
    }
}

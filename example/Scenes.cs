/*
 * Builds, on each scene load, the objects that scene would hold, attaches the game's scripts and
 * fills their fields with those objects. Install puts the three scene names in build order and
 * hooks Build to SceneManager.sceneLoaded, which the host raises at the end of a frame; Build
 * picks a builder by scene name. Make, Label and Trigger create objects at world positions, and
 * Trigger adds the box collider that Touch uses to deliver OnTriggerEnter to both sides.
 * AddComponent on an active object runs Awake and OnEnable at once, so fields set after it are
 * seen only from Start on, in the next frame.
 */
using FluffyUnderware.Curvy.Controllers;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds each scene's objects with the game's scripts when it loads, wired as
/// the scene would wire them, and delivers trigger contacts.
/// </summary>
public static class Scenes
{
    public static void Install()
    {
        // Index 0 is Main_Menu, so LoadScene(0) builds the menu; loading by name looks the name up
        // in this array.
        Host.BuildOrder = new[] { "Main_Menu", "Selection", "Snow1" };
        // Removing first means a second Install does not make every scene build twice.
        SceneManager.sceneLoaded -= Build;
        SceneManager.sceneLoaded += Build;
    }

    /// <summary>
    /// Two enabled triggers on active objects meet: each gets OnTriggerEnter with the other.
    /// </summary>
    public static void Touch(GameObject a, GameObject b)
    {
        // Both objects need a Collider; with none, GetComponent gives null and reading enabled
        // throws, so pass objects made by Trigger.
        Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
        // A disabled collider or an inactive object on either side drops the contact for both;
        // neither side gets a message.
        if (!ca.enabled || !cb.enabled || !a.activeInHierarchy || !b.activeInHierarchy) return;
        // Each side receives the other's collider, a first; SendMessage reaches only the scripts
        // on that object, not on its parents.
        a.SendMessage("OnTriggerEnter", cb);
        b.SendMessage("OnTriggerEnter", ca);
    }

    /// <summary>
    /// Positions are world ones: they are set before parenting, and SetParent keeps the world
    /// position. The active state is applied last, so an inactive object is already inactive when
    /// scripts are added, and their Awake waits for SetActive(true).
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged", float x = 0, float z = 0)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, 0, z);
        if (parent != null) g.transform.parent = parent.transform;
        g.SetActive(active);
        return g;
    }

    static Text Label(string name, GameObject parent = null) => Make(name, parent).AddComponent<Text>();

    static GameObject Trigger(string name, GameObject parent, string tag, float x = 0, float z = 0)
    {
        var g = Make(name, parent, true, tag, x, z);
        g.AddComponent<BoxCollider>();
        return g;
    }

    static void Build(Scene scene)
    {
        // Any name other than these two builds Snow1.
        if (scene.name == "Main_Menu") MainMenu();
        else if (scene.name == "Selection") Selection();
        else Snow1();
    }

    static void MainMenu()
    {
        // One consent panel goes to both PanelScript and MenuManager; Menu starts inactive with
        // all its children, so MenuManager's Awake waits until Menu is activated.
        var consent = Make("ConsentPanel");
        var menu = Make("Menu", active: false);
        var panel = Make("PanelScript").AddComponent<PanelScript>();
        panel.startPanel = consent;
        panel.mainscript = menu;
        var m = menu.AddComponent<MenuManager>();
        m.input = Make("NameField", menu).AddComponent<InputField>();
        m.Exitpanel = Make("ExitPanel", menu, false);
        m.seetingpanel = Make("SettingsPanel", menu, false);
        m.startpanel = consent;
        m.rateuspanel = Make("RateUsPanel", menu, false);
    }

    static void Selection()
    {
        Make("DataHandler").AddComponent<DataHandler>();
        // CarSelector, Buy and CarSelection hold these same four objects, so a change that one
        // script makes to a truck is seen by the others.
        var trucks = new[] { Make("Truck1"), Make("Truck2"), Make("Truck3"), Make("tornado4") };
        var selector = Make("CarSelector").AddComponent<CarSelector>();
        selector.Truck1 = trucks[0];
        selector.Truck2 = trucks[1];
        selector.Truck3 = trucks[2];
        selector.torando4 = trucks[3];

        var buy = Make("Shop").AddComponent<Buy>();
        buy.Truck1 = trucks[0];
        buy.Truck2 = trucks[1];
        buy.Truck3 = trucks[2];
        buy.tornado4 = trucks[3];
        buy.buytext1 = Make("Price2000");
        buy.buytext2 = Make("Price5000");
        buy.buytext3 = Make("Price10000");
        buy.Buybtn1 = Make("Buybtn1");
        buy.Buybtn2 = Make("Buybtn2");
        buy.Buybtn3 = Make("Buybtn3");
        buy.Playbtn = Make("Playbtn");
        buy.Playbtn1 = Make("Playbtn1", active: false);
        buy.Bought = Make("Bought", active: false);
        buy.NotBought = Make("NotBought", active: false);
        buy.scoretext = Label("Balance");
        // Each confirmation panel gets an Ok whose Panel is the panel itself; the panel is
        // inactive, so the Ok's Awake waits until it is shown.
        buy.Bought.AddComponent<Ok>().Panel = buy.Bought;
        buy.NotBought.AddComponent<Ok>().Panel = buy.NotBought;

        var colours = Make("CarSelection").AddComponent<CarSelection>();
        colours.arry1 = new[] { Color.white, new Color(1, 0, 0, 1), new Color(0, 0, 1, 1), new Color(0, 1, 0, 1) };
        colours.truck = trucks[0];
        colours.truck1 = trucks[1];
        trucks[0].AddComponent<Renderer>();
        trucks[1].AddComponent<Renderer>();
    }

    static void Snow1()
    {
        Make("Canvas", tag: "canvas");
        var player = Make("Player", tag: "Player", x: 51, z: 33.9f);
        // No x or z is given, so each vehicle sits at the world origin: under Player at (51, 0,
        // 33.9), its localPosition becomes (-51, 0, -33.9).
        var vehicles = new[] { Make("Truck1", player), Make("Truck2", player), Make("Truck3", player), Make("Tornado4", player) };
        // The trigger sits at Player's own position, so its localPosition is zero;
        // FindGameObjectWithTag("player1") finds this trigger, not Player.
        Trigger("PlayerTrigger", player, "player1", 51, 33.9f).AddComponent<Sizecompare>();
        var data = Make("DataImplementation").AddComponent<DataImplementation>();
        data.Truck1 = vehicles[0];
        data.Truck2 = vehicles[1];
        data.Truck3 = vehicles[2];
        data.Tornado4 = vehicles[3];

        var spawns = new[] { new Vector3(30.38f, 0.31f, 52), new Vector3(58.1f, 0.31f, 14.7f), new Vector3(58.1f, 0.31f, 47.4f), new Vector3(-4.1f, 0.31f, -27.4f) };
        var rivals = new GameObject[4];
        var exhausts = new ParticleSystem[4];
        for (int i = 0; i < 4; i++)
        {
            rivals[i] = Make("Rival" + (i + 1), x: spawns[i].x, z: spawns[i].z);
            rivals[i].AddComponent<NavMeshAgent>();
            // Rivals are active, so EnemyScript's Awake and OnEnable run inside AddComponent,
            // before newtarget is set; Start, a frame later, sees 3.
            rivals[i].AddComponent<EnemyScript>().newtarget = 3;
            // Tags run Enemy, Enemy1, Enemy2, Enemy3: rival i+1 gets Enemy plus i, except the
            // first. FindGameObjectWithTag("Enemy") returns this trigger, a child of Rival1.
            Trigger("RivalTrigger" + (i + 1), rivals[i], i == 0 ? "Enemy" : "Enemy" + i, spawns[i].x, spawns[i].z).AddComponent<Sizecompare>();
            exhausts[i] = Make("Exhaust", rivals[i]).AddComponent<ParticleSystem>();
        }

        var score = Make("ScoreManager").AddComponent<ScoreManager>();
        score.SpeedUp = Make("SpeedUp", active: false);
        score.scoretext = Label("Score");
        score.particle = Make("Exhaust", player).AddComponent<ParticleSystem>();
        score.enemy1 = rivals[0];
        score.enemy2 = rivals[1];
        score.enemy3 = rivals[2];
        score.enemy4 = rivals[3];
        score.enemyparticle = exhausts[0];
        score.enemyparticle1 = exhausts[1];
        score.enemyparticle2 = exhausts[2];
        score.enemyparticle3 = exhausts[3];

        var level = Make("LevelManager").AddComponent<levelmanager>();
        level.namelistpanel = Make("NamePanel");
        level.playername = Label("PlayerName", level.namelistpanel);
        level.playername2 = Label("PlayerName2", level.namelistpanel);
        level.playername3 = Label("PlayerName3", level.namelistpanel);
        level.playername4 = Label("PlayerName4", level.namelistpanel);
        level.scorepanel = Make("ScorePanel");
        level.Gameoverpanel = Make("GameOverPanel", active: false);
        level.exitpanel = Make("ExitPanel", active: false);
        level.timebar = Make("TimeBar", active: false);
        level.Enemy1 = rivals[0];
        level.Enemy2 = rivals[1];
        level.Enemy3 = rivals[2];
        level.Enemy4 = rivals[3];

        var timer = level.timebar.AddComponent<TimeRequiredScript>();
        // The time bar is inactive, so the timer's Awake has not run yet and will already see 10.
        timer.time = 10;
        timer.timerLabel = Label("Time", level.timebar);
        timer.levelfailedtext = Make("LevelFailed", active: false);

        var names = level.scorepanel.AddComponent<RandomAssignname>();
        names.Enemyname1 = Label("RivalName1", level.scorepanel);
        names.Enemyname2 = Label("RivalName2", level.scorepanel);
        names.Enemyname3 = Label("RivalName3", level.scorepanel);
        names.Enemyname4 = Label("RivalName4", level.scorepanel);
        var names1 = level.namelistpanel.AddComponent<RandomAssignname1>();
        names1.Enemyname1 = Label("ListName1", level.namelistpanel);
        names1.Enemyname2 = Label("ListName2", level.namelistpanel);
        names1.Enemyname3 = Label("ListName3", level.namelistpanel);
        names1.Enemyname4 = Label("ListName4", level.namelistpanel);
        names1.playername = Label("ListPlayerName", level.namelistpanel);

        var final = level.Gameoverpanel.AddComponent<FinalScore>();
        final.playerscore = Label("FinalPlayerScore", level.Gameoverpanel);
        final.Enemy1score = Label("FinalRival1Score", level.Gameoverpanel);
        final.Enemy2score = Label("FinalRival2Score", level.Gameoverpanel);
        final.Enemy3score = Label("FinalRival3Score", level.Gameoverpanel);
        final.Enemy4score = Label("FinalRival4Score", level.Gameoverpanel);
        final.playernametext = Label("FinalPlayerName", level.Gameoverpanel);
        final.eneme1nametext = Label("FinalRival1Name", level.Gameoverpanel);
        final.eneme2nametext = Label("FinalRival2Name", level.Gameoverpanel);
        final.eneme3nametext = Label("FinalRival3Name", level.Gameoverpanel);
        final.eneme4nametext = Label("FinalRival4Name", level.Gameoverpanel);

        // Six plain obstacles in a row at z = -20 and x = 0, 10, ..., 50, each with
        // SplineController, Obstacle and Rotate.
        for (int i = 0; i < 6; i++)
        {
            var plain = Trigger("Obstacle", null, "Untagged", 10 * i, -20);
            plain.AddComponent<SplineController>();
            plain.AddComponent<Obstacle>();
            plain.AddComponent<Rotate>();
        }
        var medium = Trigger("MediamObstacle", null, "Untagged", 0, -30);
        medium.AddComponent<SplineController>();
        medium.AddComponent<MediamObstacle>();
        var big = Trigger("BigObstacle", null, "Untagged", 10, -30);
        big.AddComponent<SplineController>();
        big.AddComponent<BigObstacle>().audio = big.AddComponent<AudioSource>();
        var follower = Trigger("Obstacle1", null, "Untagged", 20, -30);
        follower.AddComponent<SplineController>();
        var o1 = follower.AddComponent<Obstacle1>();
        // Chained assignment: player1 and targetchar are both the first vehicle, and likewise
        // player2 with targetchar5, player3 with targetchar6 and player4 with targetchar7;
        // targetchar1 to 4 are the rivals.
        o1.player1 = o1.targetchar = vehicles[0];
        o1.player2 = o1.targetchar5 = vehicles[1];
        o1.player3 = o1.targetchar6 = vehicles[2];
        o1.player4 = o1.targetchar7 = vehicles[3];
        o1.targetchar1 = rivals[0];
        o1.targetchar2 = rivals[1];
        o1.targetchar3 = rivals[2];
        o1.targetchar4 = rivals[3];

        var arrow = Make("Arrow").AddComponent<Level1st_Arrow>();
        arrow.target1 = Make("Checkpoint1", x: 0, z: 50);
        arrow.target2 = Make("Checkpoint2", x: 50, z: 0);
        arrow.target3 = Make("Checkpoint3", x: -50, z: 0);
        arrow.target4 = Make("Checkpoint4", x: 0, z: -50);
        arrow.target5 = Make("Finish", x: 50, z: 50);

        var camera = Make("Camera", z: -60);
        // Make sets only x and z, so height is added afterwards: the camera ends at (0, 50, -60).
        // The building below ends at (0, 50, -40).
        camera.transform.position += new Vector3(0, 50, 0);
        camera.AddComponent<Raycast>();
        var building = Trigger("Building", null, "Buildibg", 0, -40);
        building.transform.position += new Vector3(0, 50, 0);
        building.GetComponent<BoxCollider>().size = new Vector3(10, 10, 1);
        building.AddComponent<Renderer>();
        Make("LevelLoad").AddComponent<LevelLoad>();
    }
}

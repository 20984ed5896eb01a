/*
 * Plays the Snow1 match scripts through the StandIn helpers: rival names and GameStart, the
 * countdown, obstacle pick-ups by player and rival, speed-up notices, knock-outs, rival wandering,
 * the checkpoint arrow, building transparency, spinners and the game-over panel with its buttons.
 * Scores come either from touches through Scenes.Touch or from direct calls to ScoreManager's
 * scoring methods.
 */
using System;
using System.Linq;
using FluffyUnderware.Curvy.Controllers;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

public class MatchTests : StandIn
{
    [Fact]
    public void GameStartOpensTheMatchWithNamedRivals()
    {
        Load("Snow1");
        var names = Find<RandomAssignname>();
        Assert.Equal(new[] { "name1", "name2", "name3", "name4" }.Select(PlayerPrefs.GetString),
            new[] { names.Enemyname1, names.Enemyname2, names.Enemyname3, names.Enemyname4 }.Select(t => t.text));
        Assert.DoesNotContain("", new[] { names.Enemyname1, names.Enemyname2, names.Enemyname3, names.Enemyname4 }.Select(t => t.text));
        Assert.NotEqual("", Find<RandomAssignname1>().Enemyname4.text);

        var level = Find<levelmanager>();
        var rivals = new[] { level.Enemy1, level.Enemy2, level.Enemy3, level.Enemy4 };
        // Rivals are hidden and time is frozen first, so the later asserts prove that GameStart
        // itself shows every rival and sets timeScale back to 1.
        foreach (var rival in rivals) rival.SetActive(false);
        Time.timeScale = 0;
        level.GameStart();
        Assert.False(level.namelistpanel.activeSelf);
        Assert.True(level.timebar.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.All(rivals, r => Assert.True(r.activeSelf));
    }

    [Fact]
    public void CountdownShowsTimeLeftAndFailsTheLevelOnce()
    {
        Load("Snow1");
        Find<levelmanager>().GameStart();
        var timer = Find<TimeRequiredScript>();
        // The time is set after GameStart; the second run goes well past what is left, and the
        // label must stop at 0:00 while the fail panel shows and audio pauses.
        timer.time = 65;
        Run(3, 1);
        Assert.Equal("1:03", timer.timerLabel.text);
        Run(70, 1);
        Assert.Equal("0:00", timer.timerLabel.text);
        Assert.True(timer.levelfailedtext.activeSelf);
        Assert.True(AudioListener.pause);
        // Hiding the fail panel and stepping once more shows that the countdown does not raise it
        // a second time.
        timer.levelfailedtext.SetActive(false);
        Run(1);
        Assert.False(timer.levelfailedtext.activeSelf);
    }

    [Fact]
    public void PickUpScoresShowsThePopUpAndRidesWithItsCollectorOnce()
    {
        Load("Snow1");
        var player = Tag("player1");
        var obstacle = Find<Obstacle>().gameObject;
        Scenes.Touch(player, obstacle);
        Assert.Equal(10, ScoreManager._instance.scorecount);
        Assert.Equal("10", ScoreManager._instance.scoretext.text);
        Assert.Equal(10, PlayerPrefs.GetInt("Playerscore"));
        Assert.Equal(10, PlayerPrefs.GetInt("Totallscore"));
        Assert.Equal(1, Lines("Handheld.Vibrate"));
        var popup = Object.FindObjectsOfType<Transform>().Single(t => t.gameObject.name == "10score(Clone)");
        Assert.Same(Tag("canvas").transform, popup.parent);
        Near(new Vector3(0, 145, 0), popup.localPosition);

        // After one step the obstacle has dropped its spline controller and hangs under the
        // player, so moving the player's parent carries it along at the same offset; a second
        // touch must not score it again.
        Run(1);
        Assert.Null(obstacle.GetComponent<SplineController>());
        Assert.Same(player.transform, obstacle.transform.parent);
        var offset = obstacle.transform.position - player.transform.position;
        player.transform.parent.position += new Vector3(5, 0, 5);
        Near(offset, obstacle.transform.position - player.transform.position);
        Scenes.Touch(player, obstacle);
        Assert.Equal(10, ScoreManager._instance.scorecount);

        // A rival's touch credits the stored enemy1score, not scorecount; an Obstacle1 scores like
        // a small obstacle, taking 10 to 20, and then moves onto its target character.
        var rival = Tag("Enemy");
        var follower = Find<Obstacle1>();
        Scenes.Touch(rival, Object.FindObjectsOfType<Obstacle>().Last().gameObject);
        Assert.Equal(10, PlayerPrefs.GetInt("enemy1score"));
        Scenes.Touch(player, follower.gameObject);
        Assert.Equal(20, ScoreManager._instance.scorecount);
        Run(1);
        Near(follower.targetchar.transform.position, follower.transform.position);
    }

    [Fact]
    public void MediumAndBigObstaclesWaitForTheirCollectorsThresholds()
    {
        // Each tuple holds the collector tag, the medium and big thresholds, and their gains. For
        // the player, 49 on a medium obstacle stays 49 and 50 becomes 70, while 299 on a big one
        // stays 299 and 300 becomes 330. For a rival, 19 stays, 20 becomes 30, 149 stays and 150
        // becomes 160.
        foreach (var (tag, medium, big, mediumGain, bigGain) in new[] { ("player1", 50, 300, 20, 30), ("Enemy", 20, 150, 10, 10) })
        {
            Load("Snow1");
            var sm = ScoreManager._instance;
            var collector = Tag(tag);
            int Score() => tag == "Enemy" ? sm.enemyscorecount : sm.scorecount;
            // Sets the collector's own counter directly, bypassing the scoring methods, and steps
            // one frame before the touch.
            void Touch(int score, GameObject obstacle)
            {
                if (tag == "Enemy") sm.enemyscorecount = score; else sm.scorecount = score;
                Run(1);
                Scenes.Touch(collector, obstacle);
            }
            var m = Find<MediamObstacle>().gameObject;
            var b = Find<BigObstacle>().gameObject;
            Touch(medium - 1, m);
            Assert.Equal(medium - 1, Score());
            Touch(medium, m);
            Assert.Equal(medium + mediumGain, Score());
            Touch(big - 1, b);
            Assert.Equal(big - 1, Score());
            Touch(big, b);
            Assert.Equal(big + bigGain, Score());
            Assert.Same(collector.transform, b.transform.parent);
            // Only the player's pick-ups raise pop-ups, one 20score and one 30score; a rival's
            // pick-ups raise none.
            Assert.Equal(tag == "Enemy" ? 0 : 2, Object.FindObjectsOfType<Transform>().Count(t => t.gameObject.name is "20score(Clone)" or "30score(Clone)"));

            var sound = b.GetComponent<AudioSource>();
            // A big obstacle lasts 19 steps with its sound silent and is gone two steps later with
            // the sound started; a destroyed object tests false.
            Run(19);
            Assert.True(b);
            Assert.False(sound.isPlaying);
            Run(2);
            Assert.False(b);
            Assert.True(sound.isPlaying);
        }
    }

    [Fact]
    public void SpeedUpShowsAt80AndAt300AndRivalExhaustsFollowTheirScores()
    {
        Load("Snow1");
        var sm = ScoreManager._instance;
        // 80 and then 220 add up to the 300 threshold, which moves the player's exhaust from 13 to
        // 15; the 16 steps between them let the first SpeedUp notice hide again. The rival part
        // shows that each exhaust follows its own rival's score.
        Assert.Equal(13, sm.enemyparticle.main.startSpeed);
        sm.Score(80);
        Run(1);
        Assert.True(sm.SpeedUp.activeSelf);
        Assert.Equal(13, sm.particle.main.startSpeed);
        Run(16);
        Assert.False(sm.SpeedUp.activeSelf);
        sm.Score(220);
        Run(1);
        Assert.True(sm.SpeedUp.activeSelf);
        Assert.Equal(15, sm.particle.main.startSpeed);
        sm.enemyscore1(50);
        Run(1);
        Assert.Equal(15, sm.enemyparticle1.main.startSpeed);
        Assert.Equal(13, sm.enemyparticle.main.startSpeed);
    }

    [Fact]
    public void HigherScoreKnocksTheOtherOutAndItComesBackAtItsSpawn()
    {
        Load("Snow1");
        var sm = ScoreManager._instance;
        var player = Tag("player1");
        var rival = Tag("Enemy");
        // At 0 to 0 nobody is knocked out. Once the rival leads 10 to 0, the player is knocked out
        // and returns after one step at (51, 0, 33.9), not at (1, 2, 3) where it was moved, so the
        // return point is a fixed spawn. At 20 to 10 the rival goes instead and returns at (30.38,
        // 0.31, 52).
        Scenes.Touch(player, rival);
        Assert.True(sm.player.activeSelf && sm.enemy1.activeSelf);

        sm.enemyscore(10);
        sm.player.transform.position = new Vector3(1, 2, 3);
        Scenes.Touch(player, rival);
        Assert.False(sm.player.activeSelf);
        Run(1);
        Assert.True(sm.player.activeSelf);
        Near(new Vector3(51, 0, 33.9f), sm.player.transform.position);

        sm.Score(20);
        Scenes.Touch(player, rival);
        Assert.False(sm.enemy1.activeSelf);
        Run(1);
        Assert.True(sm.enemy1.activeSelf);
        Near(new Vector3(30.38f, 0.31f, 52), sm.enemy1.transform.position);
    }

    [Fact]
    public void RivalsMoveTowardTheirTargetAndPickANewOneNearby()
    {
        Load("Snow1");
        var enemy = Find<EnemyScript>();
        var start = enemy.transform.position;
        // The first step moves the rival 0.15 along x toward a target 10 away; after 30 more it
        // has chosen a new target within 101 in x and z of where it stands, at its own height.
        var first = enemy.Target = start + new Vector3(10, 0, 0);
        enemy.timer = 0;
        Run(1);
        Near(start + new Vector3(0.15f, 0, 0), enemy.transform.position);
        Run(30);
        Assert.NotEqual(first, enemy.Target);
        var d = enemy.Target - enemy.transform.position;
        Assert.InRange(d.x, -101, 101);
        Assert.InRange(d.z, -101, 101);
        Assert.Equal(enemy.transform.position.y, enemy.Target.y);
    }

    [Fact]
    public void ArrowTurnsLevelTowardTheFirstSetCheckpoint()
    {
        Load("Snow1");
        var arrow = Find<Level1st_Arrow>();
        arrow.transform.position = new Vector3(0, 5, 0);
        // Faces steps once, then compares the arrow's forward with the flattened, unit-length
        // direction to the target, so the arrow's height of 5 does not matter.
        void Faces(GameObject target)
        {
            Run(1);
            var d = target.transform.position - arrow.transform.position;
            d.y = 0;
            Near(d * (1 / d.magnitude), arrow.transform.TransformDirection(Vector3.forward));
        }
        // The order traced here: no checkpoint gives target5, checkpoint 5 gives target2, 4 and 5
        // give target1, and with both cleared and Slide1 to Slide3 at 3 it is target4.
        Faces(arrow.target5);
        arrow.Checkpoint5Status = true;
        Faces(arrow.target2);
        arrow.Checkpoint4Status = true;
        Faces(arrow.target1);
        arrow.Checkpoint4Status = arrow.Checkpoint5Status = false;
        PlayerPrefs.SetInt("Slide1", 3);
        PlayerPrefs.SetInt("Slide2", 3);
        PlayerPrefs.SetInt("Slide3", 3);
        Faces(arrow.target4);
    }

    [Fact]
    public void RaycastMakesBuildingsSeeThroughAndOtherHitsOpaque()
    {
        Load("Snow1");
        var building = Tag("Buildibg");
        var material = building.GetComponent<Renderer>().material;
        // The Buildibg-tagged building starts see-through at alpha 0.1; once it is retagged, the
        // next step must set its material to mode 3 and alpha 1.
        Assert.Equal(0.1f, material.color.a);
        building.tag = "Untagged";
        Run(1);
        Assert.Equal(3, material.GetFloat("_Mode"));
        Assert.Equal(1, material.color.a);
        var wall = new GameObject();
        wall.transform.position = building.transform.position - new Vector3(0, 0, 5);
        wall.AddComponent<BoxCollider>();
        Run(1);
    }

    [Fact]
    public void SpinnersTurnAt800DegreesASecondAndAutoRotateAtItsRate()
    {
        Load("Main_Menu");
        var spin = new GameObject().AddComponent<Rotate>();
        var spin1 = new GameObject().AddComponent<Rotate1>();
        var auto = new GameObject().AddComponent<CFX_AutoRotate>();
        auto.rotation = new Vector3(0, 90, 0);
        Run(1);
        // At 800 degrees a second, an 80-degree turn means one step is 0.1 s, and the same step
        // turns auto by 90 times 0.1, which is 9 degrees; Rotate spins about y and Rotate1 about
        // z.
        float a = 80 * MathF.PI / 180, b = 9 * MathF.PI / 180;
        Near(new Vector3(MathF.Sin(a), 0, MathF.Cos(a)), spin.transform.TransformDirection(Vector3.forward));
        Near(new Vector3(MathF.Cos(a), MathF.Sin(a), 0), spin1.transform.TransformDirection(new Vector3(1, 0, 0)));
        Near(new Vector3(MathF.Sin(b), 0, MathF.Cos(b)), auto.transform.TransformDirection(Vector3.forward));
    }

    [Fact]
    public void GameOverShowsTheFinalScoresAndTheButtonsLeaveOrReplay()
    {
        // Activating Play Games first routes the game-over score report through the platform's
        // ReportScore, which writes the line counted below.
        PlayGamesPlatform.Activate();
        Load("Snow1");
        var level = Find<levelmanager>();
        var sm = ScoreManager._instance;
        sm.Score(30);
        sm.enemyscore(10);
        sm.enemyscore1(20);
        sm.enemyscore2(30);
        sm.enemyscore3(40);
        level.Gameover();
        Run(1);
        Assert.True(level.Gameoverpanel.activeSelf);
        Assert.False(level.scorepanel.activeSelf);
        var final = Find<FinalScore>();
        Assert.Equal(new[] { "30", "10", "20", "30", "40" },
            new[] { final.playerscore, final.Enemy1score, final.Enemy2score, final.Enemy3score, final.Enemy4score }.Select(t => t.text));
        Assert.Equal(new[] { "name1", "name2", "name3", "name4" }.Select(PlayerPrefs.GetString),
            new[] { final.eneme1nametext, final.eneme2nametext, final.eneme3nametext, final.eneme4nametext }.Select(t => t.text));
        Assert.Equal(1, Lines("ReportScore 30 to"));
        level.exitpanel.SetActive(true);
        level.no();
        Assert.False(level.exitpanel.activeSelf);

        // Restart must reload Snow1 with a new ScoreManager whose count starts over, so a first
        // small pick-up again gives exactly 10.
        level.Restart();
        Run(3);
        Assert.Equal("Snow1", SceneManager.GetActiveScene().name);
        Assert.NotSame(sm, ScoreManager._instance);
        Scenes.Touch(Tag("player1"), Find<Obstacle>().gameObject);
        Assert.Equal(10, ScoreManager._instance.scorecount);

        // LoadLevel(1) opens Selection, and Quit here returns to Main_Menu rather than closing the
        // application.
        Find<LevelLoad>().LoadLevel(1);
        Run(1);
        Assert.Equal("Selection", SceneManager.GetActiveScene().name);
        Load("Snow1");
        Find<LevelLoad>().Quit();
        Run(1);
        Assert.Equal("Main_Menu", SceneManager.GetActiveScene().name);
    }
}

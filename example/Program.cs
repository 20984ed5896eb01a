// The start: does the engine's part on the stand-in. Loads Main_Menu and plays one short session,
// pressing what a player would press and printing what each screen shows.
using Object = UnityEngine.Object;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Scenes.Install();
// LoadScene only marks the scene as pending, and it is built at the end of the next frame. Run(2)
// therefore uses one frame to build it and a second to send Start and Update.
SceneManager.LoadScene(0);
Run(2);
Show("First start: consent");
Find<PanelScript>().Yes();
Run(1);
Show("Menu after Yes");

var menu = Find<MenuManager>();
menu.input.text = "Alex";
menu.setname();
menu.Play();
Run(2);
Show("Shop");
var selector = Find<CarSelector>();
var shop = Find<Buy>();
selector.Truck2Select();
Run(1);
shop.Buy1();
Show("Shop: Truck2, Buy1 with too few points");
shop.NotBought.GetComponent<Ok>().Off();
selector.Truck1Select();
Find<CarSelection>().OnCarChangeBtn(1);
Find<CarSelection>().OnPlayBtn();
Run(2);
Show("Match: name panel");

var level = Find<levelmanager>();
level.GameStart();
Run(1);
var player = GameObject.FindGameObjectWithTag("player1");
var rival = GameObject.FindGameObjectWithTag("Enemy");
var obstacles = Object.FindObjectsOfType<Obstacle>();
foreach (var o in obstacles.Take(5)) { Scenes.Touch(player, o.gameObject); Run(1); }
Scenes.Touch(player, Find<Obstacle1>().gameObject);
Run(1);
Scenes.Touch(player, Find<BigObstacle>().gameObject);
Run(1);
Scenes.Touch(player, Find<MediamObstacle>().gameObject);
Run(1);
// obstacles was captured before any touch, so index 5 is the sixth plain obstacle, the one the
// player never reached.
Scenes.Touch(rival, obstacles[5].gameObject);
Run(1);
Show("Match: pick-ups (the big one ignored below 300)");
Scenes.Touch(player, rival);
// Read both now and after a frame, because any Destroy asked for during the contact takes effect
// only at the end of Host.Frame.
Console.WriteLine("Knock-out: Rival1 on: " + rival.activeInHierarchy);
Run(1);
Console.WriteLine("Next frame: Rival1 on: " + rival.activeInHierarchy + " at " + rival.transform.position);
// Ten frames of one second each move Time.time on by 10 times Time.timeScale.
Run(10, 1);
Show("Match: time up");

level.Gameover();
Run(1);
Show("Game over");
level.Mainmenu();
Run(3);
Show("Menu again: rate-us");
Find<MenuManager>().cross1();
Run(1);
Show("Menu: rate-us closed");

static void Run(int frames, float dt = 0.1f)
{
    for (int i = 0; i < frames; i++) Host.Frame(dt);
}

static T Find<T>() where T : Component => Object.FindObjectOfType<T>();

static void Show(string title)
{
    Console.WriteLine($"--- {title} [{SceneManager.GetActiveScene().name}]");
    // FindObjectsOfType returns only components on active objects, so this lists active objects
    // without a Text; the next loop prints the Text ones with their contents.
    var on = Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(g => g.GetComponent<Text>() == null);
    Console.WriteLine("  on: " + string.Join(", ", on.Select(g => g.name)));
    foreach (var t in Object.FindObjectsOfType<Text>()) Console.WriteLine($"  {t.gameObject.name}: {t.text}");
}

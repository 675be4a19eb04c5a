// Plays the engine's part: builds the objects of the game's scenes with the engine stand-in, runs
// frames, gives the input a player would give, and prints what the scripts do.
using System;
using System.Linq;
using UnityEngine;

// The terrain menu: a click on "Ocean Islands".
var menu = Scene.Menu();
Host.Step();
Host.Press(100, 135);
Host.Step();
var select = menu.GetComponent<selectaircraft>();
Console.WriteLine($"menu: level {string.Join(", ", Host.levelsLoaded)} loaded; menu on: {menu.enabled}, aircraft selection on: {select.enabled}");
Host.Step(150);
Console.WriteLine($"menu: 3 s later the spawned copy is {(GameObject.Find("loading(Clone)") == null ? "gone" : "still there")}");

// The flight scene: the jet on the runway, the throttle pushed near its top.
Host.Reset();
var runway = new GameObject("Runway");
var terrain = new GameObject("MOBILETR4");
var jet = (jetcontrol)Scene.Plane(typeof(jetcontrol));
var exhaust = Scene.Exhaust(jet);
var birds = Scene.Seagulls(2, new[] { new Vector3(0, 40, 0), new Vector3(60, 40, 0) }, new[] { new Vector3(0, 50, 80), new Vector3(-60, 50, 80) });
Scene.Touch(jet.gameObject, runway);
Host.Step();
Host.Press(100, Screen.height - 335);
void Report(string phase) => Console.WriteLine(
	$"{phase} t={Host.frame * Host.step,4:F0}s  HUD speed {Host.drawn[1],-10} position {jet.transform.position} angles {jet.transform.eulerAngles}  exhaust damping {exhaust.damping:F4}");
while (!jet.allowTakeoff)
{
	Host.Step();
	if (Host.frame % 50 == 0)
		Report("runway ");
}
Console.WriteLine($"take-off allowed at speed {jetcontrol.speed:F2}; leaving the runway, pulling the move pad and pushing the rotate pad");
Scene.Leave(jet.gameObject, runway);
jet.moveTouchPad.position.y = -0.5f;
jet.rotateTouchPad.position.x = 0.3f;
for (int second = 0; second < 4; second++)
{
	Host.Step(50);
	Report("airborne");
}

// A homing missile launched from the jet at the enemy plane; two seagulls fly their routes.
var enemy = Scene.Enemy(jet.transform.position + new Vector3(40, 30, 120));
var missile = Scene.Missile(typeof(homing1), jet.transform.position, 100, 3);
float distance;
do
{
	Host.Step(10);
	distance = (missile.transform.position - enemy.transform.position).magnitude;
	Console.WriteLine($"missile: {distance,6:F1} units from the enemy");
}
while (distance > 5);
missile.gameObject.SendMessage("OnTriggerEnter", enemy.gameObject.AddComponent<Collider>());
Host.Step();
Console.WriteLine($"missile: hit, {(GameObject.Find("missile") == null ? "gone" : "still there")}; seagulls on scene: {Core.BirdOnScene}, cries heard: {Host.clipsPlayed.Count(c => c.name == "cry" || c.name == "call")}, first bird at {birds[0].transform.position}");

// The jet touches the terrain.
Scene.Touch(jet.gameObject, terrain);
Host.Step();
Console.WriteLine($"crash: explosion spawned: {GameObject.Find("explosion(Clone)") != null}, explosion heard: {Host.clipsPlayed.Any(c => c.name == "explosion")}, " +
	$"camera detached: {GameObject.Find("Main Camera").transform.parent == null}, throttle HUD shown: {Host.drawn.Contains("Throttle:")}");

// The Unity host's part: builds the scene the editor would hold, makes the engine's
// calls and takes typed steps.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

// Each argument must read key=int, such as gameMode=1, because the text after '=' is parsed as an
// integer and saved in PlayerPrefs before any component reads its settings.
foreach (string arg in args)
{
    string[] pref = arg.Split('=');
    PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
}
// PlayGamesPlatform.Report prints a reported value only when this flag is true, so without it no
// leaderboard or achievement line would appear.
Social.localUser.authenticated = true;

// Only copies made by Instantiate are listed for FindGameObjectsWithTag, so this template is never
// counted as one of the pickups.
GameObject prefab = new GameObject { tag = "pickup" };
prefab.AddComponent<Collider>();
prefab.AddComponent<Rotator>();
GameObject ground = new GameObject();
ground.AddComponent<MeshFilter>();
ground.AddComponent<MeshCollider>();
GameObject menu = new GameObject();
menu.SetActive(false);
GameObject ball = new GameObject();
ball.AddComponent<Rigidbody>();
ball.AddComponent<AudioSource>();
ball.AddComponent<Renderer>();
PlayerController player = ball.AddComponent<PlayerController>();
player.joystick = ball.AddComponent<Joystick>();
player.countText = ball.AddComponent<Text>();
player.settingsController = ball.AddComponent<SettingsController>();
player.gameOverMenu = menu.AddComponent<MenuController>();
player.gameOverText = menu.AddComponent<TextMeshProUGUI>();
player.meshGenerator = ground.AddComponent<MeshGenerator>();
GameObject generator = new GameObject();
player.pickups = generator.AddComponent<PickupsGen>();
player.pickups.pickup = prefab;
player.particleExplosion = new GameObject();
player.pickSound = new AudioClip { name = "pick" };
player.lvlSound = new AudioClip { name = "level up" };
player.materials = new[] { new Material() };
// The generator starts first, so its five pickups exist before the ball's components run Start.
generator.SendMessage("Start");
ball.SendMessage("Start");

// The loop starts with an empty line, so the first pass matches no step and only prints the
// starting state. It ends when ReadLine returns null at the end of input.
for (string line = ""; line != null; line = Console.ReadLine())
{
    string[] step = line.Split(' ');
    switch (step[0])
    {
        case "move":
            player.joystick.Horizontal = float.Parse(step[1]);
            player.joystick.Vertical = float.Parse(step[2]);
            break;
        case "fall":
            // A "fall" step puts the ball six units below the origin, below every ground height in
            // AllLevels.
            ball.transform.position = new Vector3(0, -6, 0);
            break;
        case "continue":
            player.ContinueGame();
            break;
        case "restart":
            // Resume hides the menu and sets timeScale back to 1 before the restart.
            player.gameOverMenu.Resume();
            player.RestartGame();
            break;
    }
    // While the game-over menu holds timeScale at 0, a step changes nothing and only prints the
    // state again.
    if (Time.timeScale > 0)
    {
        if (line == "pick")
        {
            // A "pick" step hands the first listed pickup's collider to the ball, so at least one
            // pickup must exist.
            ball.SendMessage("OnTriggerEnter", GameObject.FindGameObjectsWithTag("pickup")[0].GetComponent<Collider>());
        }
        // The clock moves a fixed 0.02 per simulated step, because deltaTime is never scaled by
        // timeScale.
        Time.time += Time.deltaTime;
        foreach (GameObject pickup in GameObject.FindGameObjectsWithTag("pickup"))
        {
            pickup.SendMessage("Update");
        }
        ball.SendMessage("FixedUpdate");
    }
    // One line is printed per step, and the ground is shown as the y of each vertex in mesh order.
    Console.WriteLine($"{player.countText.text}, {GameObject.FindGameObjectsWithTag("pickup").Length} pickups, ball at {ball.transform.position}"
        + $" moving {ball.GetComponent<Rigidbody>().velocity}, ground {string.Join(" ", ground.GetComponent<MeshFilter>().mesh.vertices.Select(v => v.y))}");
    if (menu.activeSelf)
    {
        Console.WriteLine(player.gameOverText.text);
    }
}

/*
 * Runs 80 fixed steps of 0.02 s, each calling the walker's FixedUpdate and advancing the timer's
 * pending Invoke, and prints the player's position and both destroyed flags every 20 steps.
 */
#:include src/Observer-UnityScript.cs
#:include stubs/UnityEngine.cs
// Plays the engine's part.
using UnityEngine;

GameObject player = new() { position = new(0, 1, 0) };
player.AddComponent<CharacterController>();
FPSWalker walker = player.AddComponent<FPSWalker>();
GameObject box = new(), lid = new();
box.children.Add(lid);
TimedObjectDestructor timer = box.AddComponent<TimedObjectDestructor>();
timer.detachChildren = Environment.GetEnvironmentVariable("detachChildren") == "1";
// The stub engine never calls Awake, so it is called by hand before the first step.
timer.Awake();
for (int step = 1; step <= 80; step++) {
    walker.FixedUpdate();
    timer.Step();
    if (step % 20 == 0)
        Console.WriteLine($"{step * Time.deltaTime:F1} s: player {player.position.x:F2} {player.position.y:F2} {player.position.z:F2}, destroyed: box {box.destroyed}, lid {lid.destroyed}");
}

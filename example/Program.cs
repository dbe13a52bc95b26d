// Does the engine's part for the three scripts.
using System;
using Planetaria;
using TheWorldIsRound;
using UnityEngine;

SunRotation sun = new GameObject().AddComponent<SunRotation>();
SpinFree spinner = new GameObject().AddComponent<SpinFree>();
// With spinParent set, SpinFree turns this parent instead of itself, so the parent is given before
// the first Update.
spinner.transform.parent = new GameObject().transform;
spinner.spin = spinner.spinParent = true;
spinner.clockwise = false;
spinner.direction = -1;
PlanetariaActuator player = new GameObject().AddComponent<PlanetariaActuator>();
player.transform.Rotate(new Vector3(-30, 0, 0));
Bird bird = new GameObject().AddComponent<Bird>();
PlanetariaRigidbody body = bird.gameObject.AddComponent<PlanetariaRigidbody>();
// The stub never calls Start or Update, so each is sent by hand. The player is made first because
// the test shows Bird's Start setting the player's input device.
sun.SendMessage("Start");
bird.SendMessage("Start");
// At 0.1 s a frame, 100 frames cover 10 s, and every tenth frame prints one second.
Time.deltaTime = 0.1f;
for (int frame = 1; frame <= 100; frame++)
{
    sun.SendMessage("Update");
    spinner.SendMessage("Update");
    bird.SendMessage("FixedUpdate");
    if (frame % 10 == 0)
        Console.WriteLine($"{frame / 10} s: sun {sun.transform.forward}, parent {spinner.transform.parent.forward}, bird {body.relative_velocity}");
}
Console.WriteLine(player.input_device_type);

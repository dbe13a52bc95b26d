/*
 * Tests the three scripts against the stubs. Each test builds objects, sets Time.deltaTime before
 * sending Update or FixedUpdate by hand, then reads forward vectors, the rigidbody velocity or the
 * input device.
 */
using Planetaria;
using TheWorldIsRound;
using UnityEngine;
using Xunit;

// The tests share statics, so they stay in one class.
public class JobTests
{
    [Fact]
    public void SunTurnsAQuarterIn15Seconds()
    {
        SunRotation sun = new GameObject().AddComponent<SunRotation>();
        Time.deltaTime = 15;
        sun.SendMessage("Update");
        // Forward starts at (0, 0, 1), so an x of 1 means a 90 degree turn.
        Assert.Equal(1, sun.transform.forward.x, 3);
    }

    [Fact]
    public void SpinFreeEasesAndSpinsItselfOrItsParent()
    {
        SpinFree spinner = new GameObject().AddComponent<SpinFree>();
        spinner.direction = -1;
        Time.deltaTime = 0.5f;
        spinner.SendMessage("Update");
        Assert.Equal(1, spinner.transform.forward.z);
        spinner.spin = true;
        Time.deltaTime = 1.5f;
        spinner.SendMessage("Update");
        // 0.259 is the sine of 15 degrees, so the second Update turns forward 15 degrees toward
        // +x.
        Assert.Equal(0.259, spinner.transform.forward.x, 3);
        spinner.clockwise = false;
        spinner.spinParent = true;
        spinner.transform.parent = new GameObject().transform;
        spinner.SendMessage("Update");
        // With clockwise false the parent turns the other way, which gives -0.259.
        Assert.Equal(-0.259, spinner.transform.parent.forward.x, 3);
    }

    [Fact]
    public void BirdTakesKeyboardAndIsPushedTowardThePlayer()
    {
        // FindObjectOfType returns the first match in the shared list, so this Bird and its
        // rigidbody come before the ones checked below.
        new GameObject().AddComponent<Bird>().gameObject.AddComponent<PlanetariaRigidbody>().transform.Rotate(Vector3.up, 90);
        Bird bird = new GameObject().AddComponent<Bird>();
        PlanetariaRigidbody body = bird.gameObject.AddComponent<PlanetariaRigidbody>();
        PlanetariaActuator player = new GameObject().AddComponent<PlanetariaActuator>();
        // The -22.5 degree turn about x tilts the player's forward to about (0, 0.38, 0.92), above
        // the bird's (0, 0, 1).
        player.transform.Rotate(new Vector3(-22.5f, 0, 0));
        bird.SendMessage("Start");
        Assert.Equal(PlanetariaActuator.InputDevice.Keyboard, player.input_device_type);
        Time.deltaTime = 1;
        bird.SendMessage("FixedUpdate");
        Assert.Equal(0.05, body.relative_velocity.y, 3);
        // Turning 90 degrees about local up moves the player's forward to (1, 0, 0), so the
        // velocity now grows along x.
        player.transform.Rotate(Vector3.up, 90);
        Time.deltaTime = 10;
        bird.SendMessage("FixedUpdate");
        Assert.Equal(0.3, body.relative_velocity.x, 2);
    }
}

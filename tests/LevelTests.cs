/*
 * Checks what a bark reveals and how the level's zones react: AppearOnCollide by layer,
 * TimedDisappear's timing, the dead-end light, the safe zone's material and the checkpoint's
 * camera move. Each test works on objects built fresh for it.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// What a bark reveals, and the level's zones.
/// </summary>
public class LevelTests : SceneTest
{
    [Fact]
    public void BarkShowsLayer12WallsAndSwitchesOnLayer11Lights()
    {
        MeshRenderer wall = Make<MeshRenderer>("wall");
        wall.gameObject.AddComponent<BoxCollider>();
        Light lamp = Make<Light>("lamp");
        Light rock = Make<Light>("rock");
        MeshRenderer rockRenderer = rock.gameObject.AddComponent<MeshRenderer>();
        (wall.gameObject.layer, lamp.gameObject.layer, rock.gameObject.layer) = (12, 11, 10);
        // Layer 12 walls and layer 11 lights are expected to turn on. The rock, on layer 10 with
        // both a Light and a MeshRenderer, must stay off.
        wall.enabled = lamp.enabled = rock.enabled = rockRenderer.enabled = false;

        GameObject bark = Make<AppearOnCollide>("bark").gameObject;
        foreach (Component hit in new Component[] { wall, lamp, rock })
        {
            bark.SendMessage("OnParticleCollision", hit.gameObject);
        }
        Assert.True(wall.enabled && lamp.enabled);
        Assert.False(rock.enabled || rockRenderer.enabled);
    }

    [Fact]
    public void RevealedWallHidesAgainAfterTwoSecondsEvenWhenShownLate()
    {
        MeshRenderer wall = Make<TimedDisappear>("wall").gameObject.AddComponent<MeshRenderer>();
        // Five seconds in, the wall is hidden. Shown again at that point, it stays shown through
        // Frames(4, 0.5f) and hides on the next half-second frame, so the window counts from when
        // it was shown.
        Frames(10, 0.5f);
        Assert.False(wall.enabled);
        wall.enabled = true;
        Frames(4, 0.5f);
        Assert.True(wall.enabled);
        Engine.Frame(0.5f);
        Assert.False(wall.enabled);
    }

    [Fact]
    public void DeadEndLightGetsFullIntensityOnceEnabled()
    {
        Light light = Make<Light>("lamp");
        Make<deadEndLightManager>("deadEnd").deLight = light;
        // While the light is disabled, its intensity is left at 0.3; once it is enabled, one frame
        // sets it to 1.
        light.enabled = false;
        light.intensity = 0.3f;
        Engine.Frame(0.1f);
        Assert.Equal(0.3f, light.intensity);
        light.enabled = true;
        Engine.Frame(0.1f);
        Assert.Equal(1f, light.intensity);
    }

    [Fact]
    public void SafeZoneGlowsOnceTheDogEntersAndStays()
    {
        safeZoneHighlight zone = Make<safeZoneHighlight>("safeZone");
        MeshRenderer ground = zone.gameObject.AddComponent<MeshRenderer>();
        (zone.grass, zone.grass_lumine) = (new Material(), new Material());
        // The first frame calls any Start the scripts have before the messages arrive.
        Engine.Frame(0.1f);
        // An Enemy collider leaves the plain grass; the Player_2D one switches the ground to
        // grass_lumine after a frame.
        zone.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("Enemy"));
        Assert.Same(zone.grass, ground.material);

        zone.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("Player_2D"));
        Engine.Frame(0.1f);
        Assert.Same(zone.grass_lumine, ground.material);
    }

    [Fact]
    public void CheckpointMovesTheCameraAndTurnsSolidOnceThePlayerLeaves()
    {
        CameraManager checkpoint = Make<CameraManager>("checkpoint");
        BoxCollider box = checkpoint.gameObject.AddComponent<BoxCollider>();
        box.isTrigger = true;
        checkpoint.mainCam = new GameObject("Main Camera");
        checkpoint.mainCam.transform.position = new Vector3(1, 2, -10);
        Engine.Frame(0.1f);

        foreach (string name in new[] { "Enemy", "Player" })
        {
            checkpoint.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>(name));
        }
        // Together, the two entries move the camera from (1, 2, -10) to 100 units higher in y.
        Assert.Equal(new Vector3(1, 102, -10), checkpoint.mainCam.transform.position);
        checkpoint.gameObject.SendMessage("OnTriggerExit", Make<BoxCollider>("Player"));
        // The player leaving turns the checkpoint's box from a trigger into a solid.
        Assert.False(box.isTrigger);
    }
}

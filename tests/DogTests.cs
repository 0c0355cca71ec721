/*
 * Checks the dog's PlayerManager: the dogDir parameter and position it derives from the two axes,
 * and the particle colour and sounds each bark key gives. The constructor builds a fresh dog with
 * an Animator and AudioSource, plus a ParticleSystem on a separate object.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The dog walks, faces the way it goes and barks.
/// </summary>
public class DogTests : SceneTest
{
    private PlayerManager dog;
    private AudioSource bark;

    public DogTests()
    {
        dog = Make<PlayerManager>("Player_2D");
        dog.gameObject.AddComponent<Animator>();
        bark = dog.gameObject.AddComponent<AudioSource>();
        dog.particleSys = Make<ParticleSystem>("bark");
    }

    [Fact]
    public void WalksTwelveUnitsASecondFacingTheLargerAxis()
    {
        // Frames are half a second. At twelve units a second, the first case (0.5, 1) moves the
        // dog 0.5 × 6 = 3 in x and 1 × 6 = 6 in y, giving the asserted (3, 6, 0).
        foreach ((float horizontal, float vertical, int dogDir) in new[] { (0.5f, 1f, 0), (-1, 0.5f, 1), (0, -1, 2), (1, 0, 3), (0, 0, 5) })
        {
            Input.axes["Horizontal"] = horizontal;
            Input.axes["Vertical"] = vertical;
            Engine.Frame(0.5f);
            Assert.Equal(dogDir, dog.GetComponent<Animator>().GetInteger("dogDir"));
            if (dogDir == 0) Assert.Equal(new Vector3(3, 6, 0), dog.transform.position);
        }
    }

    [Fact]
    public void EachBarkKeySetsItsColourAndPlays()
    {
        // A Space press, as opposed to a release, must leave both the particles and the sound
        // stopped.
        Input.keysDown.Add(KeyCode.Space);
        Engine.Frame(0.1f);
        Assert.False(dog.particleSys.isPlaying || bark.isPlaying);

        foreach ((KeyCode key, Color32 colour) in new[]
        {
            (KeyCode.Space, new Color32(0, 255, 65, 255)),
            (KeyCode.Alpha1, new Color32(255, 0, 0, 255)),
            (KeyCode.Alpha2, new Color32(54, 152, 255, 255))
        })
        {
            bark.Pause();
            Input.keysUp.Add(key);
            Engine.Frame(0.1f);
            Assert.Equal(colour, dog.particleSys.startColor);
            Assert.True(dog.particleSys.isPlaying && bark.isPlaying);
        }
    }
}

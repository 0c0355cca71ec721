/*
 * Checks three pickup-and-ending behaviours, each starting from the empty scene that SceneTest
 * sets up. The tests drive time with Engine.Frame and inject contacts through OnTriggerEnter
 * messages and Space through Input. ItemManager.count is static state that each test sets first,
 * because the expected results depend on it. The camera's Animator and pixelRect come from the
 * constructor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Photos are picked up, the ending trigger plays and the final photo shows.
/// </summary>
public class PhotoTests : SceneTest
{
    private GameObject mainCamera;

    public PhotoTests()
    {
        mainCamera = Make<Camera>("Main Camera").gameObject;
        mainCamera.AddComponent<Animator>();
    }

    [Fact]
    public void PhotoShowsOnTouchAndSpaceRemovesItAndCountsItFound()
    {
        // Starting at 5 lets the drop to 4 show that exactly one photo was counted as found.
        ItemManager.count = 5;
        displayItem photo = Make<displayItem>("photo");
        AudioSource sound = photo.gameObject.AddComponent<AudioSource>();
        photo.img = new Texture2D();
        Engine.Frame(0.1f);
        // A collider named Enemy must neither draw the photo nor play its sound; the Player_2D
        // contact that follows does both.
        photo.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("Enemy"));
        Engine.Frame(0.1f);
        Assert.Empty(GUI.drawn);
        Assert.False(sound.isPlaying);

        photo.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("Player_2D"));
        Engine.Frame(0.1f);
        Assert.Equal((photo.img, mainCamera.GetComponent<Camera>().pixelRect), (GUI.drawn[0].texture, GUI.drawn[0].position));
        Assert.True(sound.isPlaying);
        Input.keysDown.Add(KeyCode.Space);
        Engine.Frame(0.1f);
        Assert.Null(GameObject.Find("photo"));
        Assert.Equal(4, ItemManager.count);
    }

    [Fact]
    public void EndingPlaysByPhotosLeftThenFadesDarkAndLoadsSceneZero()
    {
        ending trigger = Make<ending>("ending");
        Animator animator = trigger.gameObject.AddComponent<Animator>();
        Engine.Frame(0.1f);
        trigger.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("Player_2D"));
        Assert.True(mainCamera.GetComponent<Animator>().GetBool("Zoom"));

        foreach (int count in new[] { 1, 0 })
        {
            ItemManager.count = count;
            Input.keysUp.Add(KeyCode.Space);
            Engine.Frame(0.1f);
            // Expected state is 2 - count, so count 1 gives state 1 and count 0 gives state 2.
            Assert.Equal(2 - count, animator.GetInteger("state"));
        }
        Engine.Frame(2.5f);
        Assert.Empty(GUI.drawn);
        // After 2.5 seconds nothing is drawn. Another 0.5 seconds brings exactly one black overlay
        // at 0.9 alpha, and scene 0 becomes active.
        Engine.Frame(0.5f);
        Assert.Equal(new Color(0, 0, 0, 0.9f), Assert.Single(GUI.drawn).color);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void FinalPhotoShowsSixteenSecondsInOnlyWhenAllWereFound()
    {
        foreach (int count in new[] { 2, 0 })
        {
            ItemManager.count = count;
            end final = Make<end>("final");
            SpriteRenderer sprite = final.gameObject.AddComponent<SpriteRenderer>();
            final.img = new Texture2D();
            Engine.Frame(0.1f);
            // Both counts get reset to 5 on start, yet the sprite's visibility still follows the
            // count set before.
            Assert.Equal(5, ItemManager.count);
            Assert.Equal(count == 0, sprite.enabled);
            Engine.Frame(15.9f);
            Assert.Empty(GUI.drawn);
            // 0.1 + 15.9 is 16.0 seconds with nothing drawn, and this frame carries the time past
            // sixteen seconds.
            Engine.Frame(0.2f);
            Assert.Equal(count == 0, GUI.drawn.Exists(drawn => drawn.texture == final.img));
        }
    }
}

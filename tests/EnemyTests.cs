/*
 * Checks the enemy scripts and the door by driving frames and trigger messages and asserting agent
 * destinations and speeds, sound, alert and scene loads. Enemy builds each enemy at the origin
 * with an agent and AudioSource, and the player is a bare point at (0, 100). Each trigger collider
 * is a plain BoxCollider whose object's name or tag the test picks for that message.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The enemies chase, listen, patrol and catch the dog; the door loads the next scene.
/// </summary>
public class EnemyTests : SceneTest
{
    private GameObject player;

    public EnemyTests()
    {
        player = Point(0, 100).gameObject;
    }

    /// <summary>
    /// The enemy is named Enemy and stays at the origin, since nothing sets its position.
    /// </summary>
    private static T Enemy<T>(out NavMeshAgent agent) where T : MonoBehaviour, new()
    {
        T enemy = Make<T>("Enemy");
        agent = enemy.gameObject.AddComponent<NavMeshAgent>();
        enemy.gameObject.AddComponent<AudioSource>();
        return enemy;
    }

    // The presence zone plays the enemy's sound while inside; the kill zone loads scene 0.
    private static void AssertSoundAndCatch(GameObject enemy)
    {
        BoxCollider presence = Make<BoxCollider>("presenceZone");
        enemy.SendMessage("OnTriggerEnter", presence);
        Assert.True(enemy.GetComponent<AudioSource>().isPlaying);
        enemy.SendMessage("OnTriggerExit", presence);
        Assert.False(enemy.GetComponent<AudioSource>().isPlaying);
        enemy.SendMessage("OnTriggerEnter", Make<BoxCollider>("killZone"));
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ZoneSendsItsEnemyAfterThePlayerAndHomeWhenAnyoneLeaves()
    {
        TriggerZoneEnem zone = Make<TriggerZoneEnem>("zone");
        zone.enemy = Point(5, 0).gameObject;
        NavMeshAgent agent = zone.enemy.AddComponent<NavMeshAgent>();
        zone.player = player;
        BoxCollider body = Make<BoxCollider>("Player");
        body.gameObject.tag = "Player";
        Engine.Frame(0.1f);

        // A collider named Player but left Untagged must not change the destination. It still
        // reads as the enemy point's own position, (5, 0, 0), because none was set.
        zone.gameObject.SendMessage("OnTriggerStay", Make<BoxCollider>("Player"));
        Assert.Equal(new Vector3(5, 0, 0), agent.destination);
        zone.gameObject.SendMessage("OnTriggerStay", body);
        Assert.Equal(player.transform.position, agent.destination);
        // The one-second frame moves the agent toward the player before the exit is sent.
        Engine.Frame(1f);
        // A collider with any other name leaving, here rock, is expected to send the agent back to
        // (5, 0, 0).
        zone.gameObject.SendMessage("OnTriggerExit", Make<BoxCollider>("rock"));
        Assert.Equal(new Vector3(5, 0, 0), agent.destination);
    }

    [Fact]
    public void FollowerPlaysWhilePresentAndCatches()
    {
        EnemFollower follower = Enemy<EnemFollower>(out _);
        AssertSoundAndCatch(follower.gameObject);
    }

    [Fact]
    public void ListenerChasesWhereABarkWasHeardUntilTheDoubledWindowRunsOut()
    {
        EnemListener listener = Enemy<EnemListener>(out NavMeshAgent agent);
        listener.player = player;
        Input.keysUp.Add(KeyCode.Space);
        // The Space release is heard in this frame, which the asserted speed of 20 confirms.
        Engine.Frame(1f);
        Assert.Equal(20f, agent.speed);
        Vector3 heard = player.transform.position;
        // Moving the player afterwards shows the chase aims at where the bark was heard, not at
        // where the player is now.
        player.transform.position = new Vector3(50, 50, 0);
        Frames(3, 1f);
        Assert.Equal(heard, agent.destination);
        Frames(2, 1f);
        // After Frames(2, 1f) more, the destination is the origin, where Enemy left the listener.
        Assert.Equal(new Vector3(0, 0, 0), agent.destination);
        AssertSoundAndCatch(listener.gameObject);
    }

    [Fact]
    public void PatrolWalksItsWaypointsInOrderAndWraps()
    {
        // An idle patrol with no waypoints runs the same frames; its destination is checked later
        // to stay at the origin.
        EnemPatrol idle = Enemy<EnemPatrol>(out NavMeshAgent idleAgent);
        idle.points = new Transform[0];
        EnemPatrol patrol = Enemy<EnemPatrol>(out NavMeshAgent agent);
        patrol.points = new[] { Point(10, 0), Point(10, 10) };
        agent.speed = 5;
        Frames(5, 0.5f);
        Assert.Equal(patrol.points[1].position, agent.destination);
        // The check expects agent.speed to equal the script's initSpeed rather than the 5 set
        // above.
        Assert.Equal(patrol.initSpeed, agent.speed);
        Frames(2, 0.5f);
        Assert.Equal(patrol.points[0].position, agent.destination);
        Assert.Equal(new Vector3(0, 0, 0), idleAgent.destination);
        AssertSoundAndCatch(patrol.gameObject);
    }

    [Fact]
    public void OldManagerPatrolsChasesABarkForTwoSecondsAndSendsThePlayerBack()
    {
        EnemyManager_old enemy = Enemy<EnemyManager_old>(out NavMeshAgent agent);
        (enemy.enemy, enemy.player, enemy.start, enemy.name) = (enemy.gameObject, player, Point(-5, -5), "Enemy-Patrol");
        // lost gets an empty waypoint list and only runs alongside, through the same frames.
        EnemyManager_old lost = Enemy<EnemyManager_old>(out _);
        (lost.enemy, lost.player, lost.points, lost.name) = (lost.gameObject, player, new Transform[0], "Enemy-Patrol");
        enemy.points = new[] { Point(10, 0), Point(10, 10) };
        agent.speed = 5;
        Engine.Frame(0.5f);
        Assert.Equal(enemy.points[0].position, agent.destination);
        Frames(5, 0.5f);
        Assert.Equal(enemy.points[1].position, agent.destination);
        // A bark is expected to send the agent to the player and raise its speed by 10 over
        // initSpeed.
        Input.keysUp.Add(KeyCode.Space);
        Engine.Frame(0.5f);
        Assert.Equal(player.transform.position, agent.destination);
        Assert.Equal(enemy.initSpeed + 10, agent.speed);
        // Counting from the bark frame, alert still holds after Frames(4, 0.5f) and is gone after
        // Frames(2, 0.5f) more.
        Frames(4, 0.5f);
        Assert.True(enemy.alert);
        Frames(2, 0.5f);
        Assert.False(enemy.alert);

        BoxCollider presence = Make<BoxCollider>("presenceZone");
        enemy.gameObject.SendMessage("OnTriggerEnter", presence);
        Assert.True(enemy.alert);
        enemy.gameObject.SendMessage("OnTriggerExit", presence);
        Assert.False(enemy.alert);
        enemy.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("killZone"));
        // The kill zone is expected to move the player to the start waypoint, (-5, -5, 0).
        Assert.Equal(enemy.start.position, player.transform.position);
    }

    [Fact]
    public void DoorLoadsTheSceneNamedAfterNextSceneOnTheKillZone()
    {
        NextSceneManager door = Make<NextSceneManager>("door");
        door.nextScene = new GameObject("Level2");
        door.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("Player_2D"));
        // A Player_2D collider changes nothing: the active scene's name stays test.
        Assert.Equal("test", SceneManager.GetActiveScene().name);
        door.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("killZone"));
        // The kill zone loads the scene named after the nextScene object, Level2.
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
    }
}

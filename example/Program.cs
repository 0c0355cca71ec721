/*
 * Builds a level from game objects in code, then drives it with scripted axis and key input,
 * delivers trigger and particle messages with SendMessage, and logs what the scripts changed on
 * animators, particles, renderers, lights and agents. Messages sent between Run calls reach the
 * scripts at once, while Run advances time in 0.25-second frames. A scene load outside a frame
 * empties Engine's object list straight away, so the door built afterwards, and later PlayPhotos,
 * start in an empty scene.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

/// <summary>
/// Does Unity's part: builds the scenes in code, runs frames with the player's input, delivers the
/// messages where the dog reaches something and prints what the scripts did.
/// </summary>
public static class Program
{
    private static void Main()
    {
        GameObject mainCam = new GameObject("Main Camera");
        PlayerManager dog = Make<PlayerManager>("Player_2D");
        dog.gameObject.AddComponent<AudioSource>();
        Animator dogAnimator = dog.gameObject.AddComponent<Animator>();
        // A separate object named and tagged Player is the body collider handed to the checkpoint
        // and chase-zone messages below.
        BoxCollider body = Make<BoxCollider>("Player");
        body.gameObject.tag = "Player";
        AppearOnCollide bark = Make<AppearOnCollide>("bark");
        // The dog's particleSys is the ParticleSystem on the bark object, so the colour logged
        // after each key is read from that one component.
        dog.particleSys = bark.gameObject.AddComponent<ParticleSystem>();
        MeshRenderer wall = Make<TimedDisappear>("wall").gameObject.AddComponent<MeshRenderer>();
        wall.gameObject.AddComponent<BoxCollider>();
        wall.gameObject.layer = 12;
        Light light = Make<Light>("light");
        light.gameObject.layer = 11;
        light.enabled = false;
        Make<deadEndLightManager>("deadEnd").deLight = light;
        safeZoneHighlight safeZone = Make<safeZoneHighlight>("safeZone");
        MeshRenderer ground = safeZone.gameObject.AddComponent<MeshRenderer>();
        safeZone.grass = new Material { name = "grass" };
        safeZone.grass_lumine = new Material { name = "grass_lumine" };
        CameraManager checkpoint = Make<CameraManager>("checkpoint");
        BoxCollider checkpointBox = checkpoint.gameObject.AddComponent<BoxCollider>();
        checkpoint.mainCam = mainCam;
        EnemFollower follower = Enemy<EnemFollower>("follower", 20, 0);
        TriggerZoneEnem chaseZone = Make<TriggerZoneEnem>("chaseZone");
        chaseZone.enemy = follower.gameObject;
        chaseZone.player = dog.gameObject;
        EnemListener listener = Enemy<EnemListener>("listener", -20, 0);
        listener.player = dog.gameObject;
        EnemPatrol patrol = Enemy<EnemPatrol>("patrol", 0, 20);
        patrol.points = new[] { Point(10, 20), Point(10, 30) };
        EnemyManager_old old = Enemy<EnemyManager_old>("oldEnemy", 0, -20);
        // The manager's enemy field is its own object, and start is a waypoint at the origin; the
        // dog's position is logged against it after the kill zone.
        old.enemy = old.gameObject;
        old.player = dog.gameObject;
        old.points = new[] { Point(10, -20) };
        old.start = Point(0, 0);

        // Each axis pair is held for Run(1), which is four 0.25-second frames. Input.axes keeps
        // its values until changed, so the last pair, (0, 0), leaves no axis input.
        foreach ((float horizontal, float vertical) in new[] { (0f, 1f), (-1f, 0f), (0f, -0.5f), (0.5f, 0f), (0f, 0f) })
        {
            Input.axes["Horizontal"] = horizontal;
            Input.axes["Vertical"] = vertical;
            Run(1);
            Debug.Log($"dog: dogDir {dogAnimator.GetInteger("dogDir")}, at {dog.transform.position}");
        }
        // keysUp is cleared at the end of each frame, so each key is released in exactly the one
        // frame that Run(0.25) runs.
        foreach (KeyCode key in new[] { KeyCode.Alpha1, KeyCode.Alpha2, KeyCode.Space })
        {
            Input.keysUp.Add(key);
            Run(0.25f);
            Color colour = dog.particleSys.startColor;
            Debug.Log($"bark {key}: colour {colour.r * 255:0},{colour.g * 255:0},{colour.b * 255:0}, playing {dog.particleSys.isPlaying}");
        }
        Print(listener);
        Print(old);
        // Outside a frame, SendMessage runs the handler at once, with the hit object as its
        // argument.
        bark.gameObject.SendMessage("OnParticleCollision", wall.gameObject);
        bark.gameObject.SendMessage("OnParticleCollision", light.gameObject);
        Debug.Log($"bark hit: wall shown {wall.enabled}, light on {light.enabled}");
        Run(2.5f);
        Debug.Log($"2.5 s on: wall shown {wall.enabled}, light intensity {light.intensity}, old enemy alert {old.alert}");
        // The collider is added to the dog's own object, so its name is Player_2D, the name
        // LevelTests sends into the safe zone.
        safeZone.gameObject.SendMessage("OnTriggerEnter", dog.gameObject.AddComponent<BoxCollider>());
        Debug.Log($"safe zone: ground {ground.material.name}");
        checkpoint.gameObject.SendMessage("OnTriggerEnter", body);
        checkpoint.gameObject.SendMessage("OnTriggerExit", body);
        Debug.Log($"checkpoint: camera at {mainCam.transform.position}, trigger {checkpointBox.isTrigger}");
        // For each patrol waypoint, second then first, frames run until the agent's destination
        // equals that waypoint, and then the agent is logged. Until a destination is set,
        // destination reads as the agent's own position.
        foreach (Transform point in new[] { patrol.points[1], patrol.points[0] })
        {
            while (patrol.GetComponent<NavMeshAgent>().destination != point.position) Run(0.25f);
            Print(patrol);
        }
        Run(2);
        Print(listener);
        chaseZone.gameObject.SendMessage("OnTriggerStay", body);
        Print(follower);
        chaseZone.gameObject.SendMessage("OnTriggerExit", body);
        Print(follower);
        BoxCollider presenceZone = Make<BoxCollider>("presenceZone");
        follower.gameObject.SendMessage("OnTriggerEnter", presenceZone);
        Debug.Log($"follower: sound playing {follower.GetComponent<AudioSource>().isPlaying}");
        BoxCollider killZone = Make<BoxCollider>("killZone");
        old.gameObject.SendMessage("OnTriggerEnter", killZone);
        Debug.Log($"old enemy caught the dog: dog back at {dog.transform.position}");
        // EnemyTests expects this kill zone to load build index 0. Outside a frame, that load
        // empties the object list at once, so nothing built above gets further frames.
        follower.gameObject.SendMessage("OnTriggerEnter", killZone);
        Debug.Log($"follower caught the dog: scene {SceneManager.GetActiveScene().buildIndex} loaded");

        // The door is built into the scene left after that load. Its nextScene object's name is
        // the scene name read back in the log.
        NextSceneManager door = Make<NextSceneManager>("door");
        door.nextScene = new GameObject("Photos");
        door.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("killZone"));
        Debug.Log($"door: scene {SceneManager.GetActiveScene().name} loaded");
        PlayPhotos();
    }

    /// <summary>
    /// Builds the photo scene: a camera with Camera and Animator, an ending trigger, and five photo
    /// pickups entered one by one, logging what OnGUI drew and the ItemManager.count left. It then
    /// builds the final photo and waits for it to draw.
    /// </summary>
    private static void PlayPhotos()
    {
        GameObject mainCam = new GameObject("Main Camera");
        mainCam.AddComponent<Camera>();
        Animator camAnimator = mainCam.AddComponent<Animator>();
        BoxCollider dog = Make<BoxCollider>("Player_2D");
        ending endingTrigger = Make<ending>("ending");
        Animator endingAnimator = endingTrigger.gameObject.AddComponent<Animator>();
        endingTrigger.fadeTexture = new Texture2D { name = "fade" };
        for (int i = 1; i <= 5; i++)
        {
            displayItem photo = Make<displayItem>("photo" + i);
            photo.gameObject.AddComponent<AudioSource>();
            photo.img = new Texture2D { name = "photo" + i };
            // GUI.drawn is cleared before each frame's OnGUI, so after Run(0.25) its first entry
            // is what that frame drew.
            photo.gameObject.SendMessage("OnTriggerEnter", dog);
            Run(0.25f);
            Debug.Log($"photo {i}: drew {GUI.drawn[0].texture.name} over {GUI.drawn[0].position}");
            // keysDown is read during the next frame and then cleared, so Space is pressed for
            // exactly one frame.
            Input.keysDown.Add(KeyCode.Space);
            Run(0.25f);
            Debug.Log($"photo {i} put away: {ItemManager.count} left");
        }
        endingTrigger.gameObject.SendMessage("OnTriggerEnter", dog);
        Input.keysUp.Add(KeyCode.Space);
        Run(0.25f);
        Debug.Log($"ending: camera Zoom {camAnimator.GetBool("Zoom")}, state {endingAnimator.GetInteger("state")}");
        while (GUI.drawn.Count == 0) Run(0.25f);
        Debug.Log($"ending: drew {GUI.drawn[0].texture.name} with alpha {GUI.drawn[0].color.a}; scene {SceneManager.GetActiveScene().buildIndex} loaded");

        new GameObject("Main Camera").AddComponent<Camera>();
        end final = Make<end>("finalPhoto");
        final.img = new Texture2D { name = "finalPhoto" };
        Run(0.25f);
        float start = Time.time;
        Debug.Log($"final photo: count back to {ItemManager.count}");
        while (GUI.drawn.Count == 0) Run(0.25f);
        Debug.Log($"final photo: drew {GUI.drawn[0].texture.name} {Time.time - start} s after the scene started");
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine.objects, so every object made here
    /// takes part in the following frames.
    /// </summary>
    private static T Make<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    private static T Enemy<T>(string name, float x, float y) where T : MonoBehaviour, new()
    {
        T enemy = Make<T>(name);
        enemy.transform.position = new Vector3(x, y, 0);
        enemy.gameObject.AddComponent<NavMeshAgent>();
        enemy.gameObject.AddComponent<AudioSource>();
        return enemy;
    }

    private static Transform Point(float x, float y)
    {
        Transform point = new GameObject("waypoint").transform;
        point.position = new Vector3(x, y, 0);
        return point;
    }

    /// <summary>
    /// Runs ceil(seconds / 0.25) frames: Run(1) is four, Run(2.5) is ten and Run(0.25) is one.
    /// Because 0.25 is exact in binary, the counter does not drift.
    /// </summary>
    private static void Run(float seconds)
    {
        for (float time = 0; time < seconds; time += 0.25f)
        {
            Engine.Frame(0.25f);
        }
    }

    private static void Print(MonoBehaviour enemy)
    {
        NavMeshAgent agent = enemy.GetComponent<NavMeshAgent>();
        Debug.Log($"{enemy.name}: heads to {agent.destination} at speed {agent.speed}");
    }
}

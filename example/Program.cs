// The host's part: builds the scenes, steps the frames, lands the apples, prints the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each argument is one round: "again" reloads from the End screen, anything else is parsed as
    /// the mouse's pixel x (float.Parse throws if it is not a number); then one second of frames is
    /// played and the screen printed.
    /// </summary>
    public static void Main(string[] args)
    {
        Start();
        foreach (string arg in args)
        {
            if (arg == "again")
            {
                Find<scoreScript>()?.Reload();
            }
            else
            {
                Input.mousePosition.x = float.Parse(arg);
            }
            Play(10);
            Console.WriteLine(Screen());
        }
    }

    // Builds the scenes as their files would; SampleScene loads first.
    public static void Start()
    {
        // A scene's builder runs only inside SceneManager.Step, after the old objects are cleared,
        // so each load makes new objects and references to the old ones go stale.
        SceneManager.scenes["SampleScene"] = () =>
        {
            Camera camera = Add<Camera>("Main Camera");
            happinessMeter meter = Add<happinessMeter>("Meter");
            meter.m_Image = Add<Image>("Face");
            for (int i = 1; i <= 5; i++)
            {
                // GetField without flags finds only public fields, so happy1 to happy5 must be
                // public; the sprite names are what Screen shows as the face.
                typeof(happinessMeter).GetField("happy" + i).SetValue(meter, new Sprite { name = "happy" + i });
            }
            appleSpawner spawner = Add<appleSpawner>("Spawner");
            spawner.main = camera;
            // The prefabs are assets, in no scene.
            spawner.goodApple = new GameObject("good").AddComponent<Collider>().gameObject;
            spawner.badApple = new GameObject("bad") { tag = "bad" }.AddComponent<Collider>().gameObject;
            playerControls catcher = Add<playerControls>("Catcher");
            catcher.Xcamera = camera;
            catcher.happinessMeterScript = meter.gameObject;
            catcher.audioData = Add<AudioSource>("Sad");
            catcher.ding = Add<AudioSource>("Ding");
            Text apples = Add<Text>("Apples");
            apples.text = "Apples: 0";
            // Screen reads the apple count through GetComponentInChildren<Text>, which finds this
            // child because the catcher has no Text of its own.
            catcher.gameObject.children.Add(apples.gameObject);
            missedApple ground = Add<missedApple>("Ground");
            ground.happinessMeterScript = meter.gameObject;
            ground.audioData = Add<AudioSource>("Miss");
        };
        SceneManager.scenes["End"] = () => Add<Text>("Score").gameObject.AddComponent<scoreScript>();
        SceneManager.LoadScene("SampleScene");
    }

    static T Add<T>(string name) where T : Component, new()
    {
        GameObject obj = new GameObject(name);
        SceneManager.objects.Add(obj);
        return obj.AddComponent<T>();
    }

    public static T Find<T>() => SceneManager.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    /// <summary>
    /// None of the objects Add creates has a Collider, so in these scenes this picks out the
    /// Instantiate copies of the prefabs.
    /// </summary>
    public static GameObject[] Apples() => SceneManager.objects.Where(o => o.GetComponent<Collider>() != null).ToArray();

    /// <summary>
    /// ?? binds looser than +, so the whole "Apples: n, happyk" string is the fallback when no
    /// scoreScript exists.
    /// </summary>
    public static string Screen() => Find<scoreScript>()?.GetComponent<Text>().text ?? Find<playerControls>().GetComponentInChildren<Text>().text + ", " + Find<happinessMeter>().m_Image.sprite.name;

    // Frames of 0.1 s; then each apple lands on the catcher if within a unit of it, else on the ground.
    public static void Play(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            SceneManager.Step(0.1f);
            // Looked up every frame because a load in Step replaces all objects; on the End scene
            // it is null, but that scene has no apples to use it.
            Component catcher = Find<playerControls>();
            foreach (GameObject apple in Apples())
            {
                // The window is inclusive: with the catcher at 0, an apple at 0.9 is caught and
                // one at 1.1 goes to the ground.
                bool caught = Math.Abs(apple.transform.position.x - catcher.transform.position.x) <= 1;
                (caught ? catcher : Find<missedApple>()).gameObject.SendMessage("OnTriggerEnter", apple.GetComponent<Collider>());
            }
        }
    }
}

/*
 * Runs the game from standard input. Each line either sends a named message to the menu object or
 * advances the engine one frame with the key names it contains. After each line it prints the
 * time, the zoga and chaser positions, the light, the sound, the object count and the loaded
 * scene. Scena creates every object and wires their components together once, before the loop
 * starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

var scena = new Scena();
var keys = Enum.GetNames<KeyCode>();
// The loop ends at the end of input, or once Application.Quit has set the quit flag.
for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // A first word that is not a KeyCode name is a message name, with the second word or null as
    // its argument, so "menjava igra" calls menjava("igra") on the menu's components. Anything
    // else, a blank line included, runs one frame with the words that are key names. Other words
    // are dropped, so "W x D" holds W and D.
    if (words.Length > 0 && !keys.Contains(words[0])) scena.menu.SendMessage(words[0], words.ElementAtOrDefault(1));
    else Engine.Frame(words.Where(keys.Contains).Select(Enum.Parse<KeyCode>).ToArray());
    Console.WriteLine($"t={Time.time:F2} zoga={scena.zoga.transform.position} chaser={scena.chaser.transform.position} luc={scena.luc.intensity:F4} zvok={scena.zvok.isPlaying} objects={Engine.objects.Count} scene={SceneManager.scene}");
}

public class Scena
{
    public GameObject zoga = new(), chaser = new(), alarm = new(), spawner = new(), menu = new();
    public Light luc = new GameObject().AddComponent<Light>();
    public AudioSource zvok = new GameObject().AddComponent<AudioSource>();

    public Scena()
    {
        Camera.main = new GameObject().AddComponent<Camera>();
        zoga.AddComponent<Rigidbody>();
        zoga.AddComponent<Collider>();
        var player = zoga.AddComponent<HelloWorld>();
        player.zoga = zoga;
        player.hitrost = 50;
        chaser.transform.position = new Vector3(0, 0, -5);
        chaser.AddComponent<Collider>();
        chaser.AddComponent<follow>().igralec = zoga;
        alarm.transform.position = new Vector3(5, 0, 0);
        // Radius 1 plus zoga's default 0.5 means a touch once their centres are less than 1.5
        // apart.
        alarm.AddComponent<Collider>().radius = 1;
        alarm.AddComponent<Alarm>().vsiljivec = zoga;
        alarm.AddComponent<alarem>().vsiljivec = zoga;
        var bullet = new GameObject();
        bullet.AddComponent<Rigidbody>();
        // The template is taken off the engine's list, so Frame never updates or moves it. Copies
        // made by Instantiate go through new GameObject and register as live objects.
        Engine.objects.Remove(bullet);
        spawner.AddComponent<create_stuff>().go = bullet;
        luc.gameObject.AddComponent<kontoler_luci>();
        zvok.gameObject.AddComponent<predvajaj_zvok>();
        menu.AddComponent<start_game>();
        menu.AddComponent<exit>();
    }
}

// The start: does Unity's part and no more. Scene files are not written: Scenes builds each scene's objects with the
// game's own scripts. It loads scene 0, runs frames and prints what the screen shows; then each line of standard input,
// a button's number to click it or empty to wait, is followed by half a second of game time and the screen again.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

PlayerPrefs.Load(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
Scenes.Register();
Engine.Load(0);
Engine.Frame();
Scenes.Print();
while (!Engine.quit && Console.ReadLine() is string line)
{
    // An empty or non-numeric line leaves click at 0, which no button matches, since buttons count
    // from 1.
    int.TryParse(line, out Engine.click);
    // 500 frames of 0.001 s make half a second. Only the first frame sees the click, as each frame
    // resets it to 0.
    for (int i = 0; i < 500 && !Engine.quit; i++) Engine.Frame();
    // PlayerPrefs are saved after every step, so the level reached is there at the next start.
    PlayerPrefs.Save();
    Scenes.Print();
}

public static class Scenes
{
    // Build indexes as the scripts use them: 0 splash, 1 menu, 2 map, 3 game.
    public static void Register()
    {
        Engine.scenes[0] = () => Add<Splashscreen>();
        Engine.scenes[1] = () =>
        {
            var menu = Add<menu>();
            menu.destinoBoton1 = 2;
            menu.destinoBoton2 = 100;
            Add<botones>();
        };
        Engine.scenes[2] = () =>
        {
            var mapa = Add<mapa>(typeof(GUIText), typeof(fontResize));
            mapa.destinoMapa = 3;
            // There are eleven positions, (0,0) to (10,10).
            mapa.posicionNiveles = Enumerable.Range(0, 11).Select(n => new Vector2(n, n)).ToArray();
        };
        Engine.scenes[3] = () =>
        {
            Add<preguntasRespuestas>(typeof(AudioSource), typeof(preguntaspatata));
            Add<cuentaAtras>(typeof(GUIText), typeof(Animator), typeof(fontResize));
            Add<testVelocidad>(typeof(Animator));
            Add<botonSalir>().numeroEscenaSalir = 1;
        };
    }

    // An object with the script T after the components given. Each object, sound and skin field of the inspector gets
    // a plain object named after the field; the objects that the scripts switch on later start switched off.
    static T Add<T>(params Type[] components) where T : MonoBehaviour
    {
        var gameObject = new GameObject(typeof(T).Name);
        foreach (var type in components) gameObject.AddComponent(type);
        var script = gameObject.AddComponent<T>();
        // DeclaredOnly keeps the inherited gameObject field out; otherwise it would be replaced by
        // a switched-off object.
        foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            if (field.FieldType == typeof(GameObject))
            {
                var off = new GameObject(field.Name);
                off.SetActive(false);
                field.SetValue(script, off);
            }
            else if (field.FieldType.IsSubclassOf(typeof(Component)))
                field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
            else if (field.FieldType.IsSubclassOf(typeof(UnityEngine.Object)))
            {
                var asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                asset.name = field.Name;
                field.SetValue(script, asset);
            }
        }
        return script;
    }

    public static void Print()
    {
        Console.WriteLine($"--- escena {Engine.scene}" + (Engine.quit ? ": Application.Quit" : ""));
        foreach (var label in Engine.labels) Console.WriteLine("  " + label);
        for (int i = 0; i < Engine.buttons.Count; i++) Console.WriteLine($"  [{i + 1}] {Engine.buttons[i].script}: {Engine.buttons[i].text}");
        var active = Engine.objects.Where(o => o.activeSelf).ToList();
        foreach (var text in active.Select(o => o.GetComponent<GUIText>()?.text).Where(t => !string.IsNullOrEmpty(t)))
            Console.WriteLine("  texto: " + text);
        Console.WriteLine("  se ve: " + string.Join(", ", active.Where(o => o.components.Count == 0).Select(o => o.name)));
        foreach (var note in Engine.notes) Console.WriteLine("  " + note);
        // Notes are cleared so each screen shows only the sounds and notes since the last one.
        Engine.notes.Clear();
    }
}

using System.Reflection;
using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays on fresh static state: every static field of the game and of the engine
// stand-in goes back to its first value, and a collection to a new empty one, as in a new run.
public abstract class Play
{
    static readonly List<(FieldInfo field, object value)> first = new[] { typeof(configGame), typeof(Host) }
        .SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.Name.Contains('<'))
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToList();

    protected Play()
    {
        foreach (var (field, value) in first)
            field.SetValue(null, value is Array array ? Array.CreateInstance(array.GetType().GetElementType(), array.Length)
                : value is System.Collections.ICollection ? Activator.CreateInstance(value.GetType()) : value);
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands)
            UnityPlayer.Run(command);
    }

    // Starts the player with these levels open and opens the level.
    protected static void Level(int number)
    {
        PlayerPrefs.SetInt("CompleteLevel", number);
        UnityPlayer.Start();
        Run("click Menu StartLevel" + number);
    }

    protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    protected static Vector3 At(string name) => GameObject.Find(name).transform.position;
}

// Plays the host's part for a script of src/Assets: the scene that carries and wires it, and the engine's calls.
using UnityEngine;
using UnityEngine.SceneManagement;

var type = typeof(SpamClick).Assembly.GetType(args[0]);
var player = new GameObject();
var script = player.AddComponent(type);
// Every public field typed GameObject gets a new object, and each Component-typed one a new
// component on its own object; other fields keep their defaults until a set command.
foreach (var field in type.GetFields())
{
    if (field.FieldType == typeof(GameObject)) field.SetValue(script, new GameObject());
    else if (field.FieldType.IsSubclassOf(typeof(Component))) field.SetValue(script, new GameObject().AddComponent(field.FieldType));
}
// Start runs after this wiring, so it sees the filled fields.
player.SendMessage("Start");
var scene = SceneManager.GetActiveScene().buildIndex;
for (string line; (line = Console.ReadLine()) != null;)
{
    // The appended empty word lets short commands read the next word as empty, e.g. "hit Enemy"
    // leaves words[2] empty so no layer or position is set.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Append("").ToArray();
    switch (words[0])
    {
        case "set": var field = type.GetField(words[1]); field.SetValue(script, Parse(words[2], field.FieldType)); break;
        case "key": Input.keys.Add(words[1]); break;
        case "axis": Input.axes[words[1]] = float.Parse(words[2]); break;
        case "click": player.SendMessage("ButtonClicked", words[1] == "" ? null : int.Parse(words[1])); break;
        case "hover": player.SendMessage("OnMouseOver"); break;
        case "hit":
            var other = new GameObject { tag = words[1] };
            if (words[2] != "") (other.layer, other.transform.position) = (LayerMask.NameToLayer(words[2]), (Vector3)Parse(words[3], typeof(Vector3)));
            player.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
            break;
        case "frame": Engine.Frame(float.Parse(words[1])); break;
        // A dotted path is followed from the script, so textTimer.text reads the text of the
        // textTimer field.
        case "show": Console.WriteLine($"{words[1]} = {words[1].Split('.').Aggregate((object)script, Get)}"); break;
    }
    // Storing the new index prints each scene change once.
    if (scene != SceneManager.GetActiveScene().buildIndex) Console.WriteLine($"scene {scene = SceneManager.GetActiveScene().buildIndex}");
}

// Only a Vector3 text is split, as "0,1,0"; other types go through Convert.ChangeType.
static object Parse(string text, Type type) =>
    type == typeof(Vector3) && text.Split(',').Select(float.Parse).ToArray() is var v ? new Vector3(v[0], v[1], v[2]) : Convert.ChangeType(text, type);

static object Get(object owner, string name) =>
    owner.GetType().GetField(name) is { } field ? field.GetValue(owner) : owner.GetType().GetProperty(name).GetValue(owner);

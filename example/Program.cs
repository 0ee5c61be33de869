// The start: does Unity's part. It registers the three scenes, loads the intro, then reads the
// player's input, one command a line, from standard input (see README). Frames advance only
// through wait and key, 1/30 s each.
using System.Globalization;
using System.Reflection;
using Mirelix;
using UnityEngine;
using UnityEngine.UI;

// One simulated frame lasts 1/30 s; wait and key hand this to Host.Frame as the frame's delta
// time.
const float frame = 1 / 30f;
// What a store calls after a paid purchase; there is no store here, so nothing calls them.
string[] storeCallbacks = { "IAPBUTTONAMOUNTSUCESS", "AddFreeSpin" };
// Every type of the assembly that holds GameManager; Loaded searches them by simple name.
Type[] types = typeof(GameManager).Assembly.GetTypes();

Scenes.Register();
Host.Load(0);
string line;
// Reading stops at the end of input or once Application.Quit has set Host.quit.
while (!Host.quit && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "wait":
                // The half-frame margin absorbs rounding: "wait 1" runs t = 0, 1/30 … 29/30, which
                // is 30 frames, and stops at t = 1, which is not below 1 − 1/60; a quit stops it
                // early.
                for (double t = 0; t < double.Parse(words[1], CultureInfo.InvariantCulture) - frame / 2 && !Host.quit; t += frame)
                    Host.Frame(frame);
                break;
            case "key":
                // The key counts as held for one frame only; its name is parsed case-sensitively,
                // as in "key Escape".
                Host.Hold(Enum.Parse<KeyCode>(words[1]), frame);
                break;
            case "click":
                Named(words[1]).GetComponent<Button>().onClick.Invoke();
                break;
            case "touch":
                // Each touch target on the object gets a press and then a release, both with empty
                // arguments.
                foreach (ICustomMessageTarget target in Named(words[1]).GetComponents<ICustomMessageTarget>())
                {
                    target.PointerDown(new TouchPadEventArgs());
                    target.PointerUp(new TouchPadEventArgs());
                }
                break;
            case "call":
                if (storeCallbacks.Contains(words[2]))
                    throw new InvalidOperationException(words[2] + " is a store's purchase callback, and no store is here");
                Component component = Loaded(words[1]);
                // The first public method with that name and that many arguments is taken, as in
                // "call SlotController StartFeatureGames 10 2".
                MethodInfo method = component.GetType().GetMethods().FirstOrDefault(m => m.Name == words[2] && m.GetParameters().Length == words.Length - 3)
                    ?? throw new MissingMethodException(words[1] + " has no public method " + words[2] + " with " + (words.Length - 3) + " arguments");
                // Enum parameters are parsed by name; the rest are converted with the invariant
                // culture, so "10" and "2" become ints and decimals use a dot.
                method.Invoke(component, method.GetParameters().Select((p, i) => p.ParameterType.IsEnum
                    ? Enum.Parse(p.ParameterType, words[i + 3])
                    : Convert.ChangeType(words[i + 3], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
                break;
            case "get":
                object value = Loaded(words[1]);
                foreach (string member in words[2].Split('.'))
                {
                    // The dotted path walks public fields and properties, starting from the found
                    // component, as in "get SlotPlayer Coins".
                    MemberInfo info = value.GetType().GetMember(member).FirstOrDefault()
                        ?? throw new MissingMemberException(value.GetType().Name + " has no public member " + member);
                    value = info is FieldInfo field ? field.GetValue(value) : ((PropertyInfo)info).GetValue(value);
                }
                Console.WriteLine(words[1] + " " + words[2] + " = " + (value is System.Collections.IEnumerable list and not string ? string.Join(", ", list.Cast<object>()) : value));
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }
    catch (Exception e)
    {
        // Reflection wraps what an invoked method throws, so the innermost exception holds the
        // message worth printing.
        while (e.InnerException != null)
            e = e.InnerException;
        Console.WriteLine(e is IndexOutOfRangeException ? "missing argument: " + line : e.Message);
    }
}

Component Loaded(string typeName)
{
    // The first type with that simple name wins, whatever its namespace, and only components on
    // active objects are found.
    Type type = types.FirstOrDefault(t => t.Name == typeName) ?? throw new TypeLoadException("unknown type: " + typeName);
    return (Component)UnityEngine.Object.FindObjectOfType(type) ?? throw new NullReferenceException("no loaded " + typeName);
}

GameObject Named(string name)
{
    // Find sees only active objects, so a hidden button cannot be clicked or touched.
    return GameObject.Find(name) ?? throw new NullReferenceException("no object named " + name);
}

// Stand-in for the Unity engine: saved preferences, kept in PlayerPrefs.txt in the working
// directory so that they last across launches.
namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('\t')).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static string GetString(string key)
        {
            return Values.GetValueOrDefault(key, "");
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            // Each change is written to the file at once; Unity writes preferences on
            // PlayerPrefs.Save or on quitting.
            Save();
        }

        public static int GetInt(string key)
        {
            return int.TryParse(GetString(key), out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key))
                Save();
        }

        static void Save()
        {
            File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value));
        }
    }
}

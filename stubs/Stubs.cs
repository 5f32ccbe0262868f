// Stand-ins for BepInEx, Unity and the game, and a host that plays them.
using System;
using System.IO;
using System.Reflection;

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute
    {
    }

    public class BepInProcess(string processName) : Attribute
    {
    }

    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
    }

    public class BaseUnityPlugin
    {
        protected ManualLogSource Logger = new ManualLogSource();
    }
}

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

public static class GameConfig
{
    public static Version gameVersion = new Version(0, 6, 15, 5706);

    public static string ToFullString(this Version version) => version.ToString();
}

public class Mecha
{
    public float buildArea;

    public void Import(TextReader reader) => buildArea = float.Parse(reader.ReadLine());

    public void Export(TextWriter writer) => writer.WriteLine(buildArea);
}

public static class Host
{
    public static void Main(string[] args)
    {
        foreach (Type type in Assembly.LoadFrom(args[0]).GetTypes())
        {
            if (type.IsDefined(typeof(BepInEx.BepInPlugin)))
            {
                // Unlike BepInEx, which adds the plugin as a component so Unity calls Start, this
                // stub calls Start once by reflection on a plain instance.
                type.GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Activator.CreateInstance(type), null);
            }
        }
        Mecha mecha = new Mecha();
        mecha.Import(new StringReader(File.ReadAllText(args[1])));
        using TextWriter writer = File.CreateText(args[1]);
        mecha.Export(writer);
    }
}

/*
 * Writes this assembly's path as value Hello under the Example key, runs each named extension with
 * the first argument as context and prints its result, then passes the same host object to the
 * manager.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using Autodesk.REX.Framework;
using Autodesk.REX.Loader;

public class Hello : IRexExtension
{
    string context;

    public void Create(object Root, string Context) { context = Context; }

    public bool Run()
    {
        Console.WriteLine("Hello, " + context + "!");
        // With context "" Run returns false, and the tests expect Hello to report -1 in that case.
        return context != "";
    }
}

public class Program : IRex
{
    public void Add(object[] Extensions) { foreach (object name in Extensions) Console.WriteLine("Added " + name); }

    public void Remove(object[] Extensions) { foreach (object name in Extensions) Console.WriteLine("Removed " + name); }

    public void Show(string Title, object[] Extensions) { Console.WriteLine(Title + ": " + string.Join(", ", Extensions)); }

    public static void Main(string[] args)
    {
        Registry.SetValue(@"HKEY_CURRENT_USER\Software\Autodesk\REX\Example", "Hello", typeof(Hello).Assembly.Location);
        object host = new Program();
        Loader loader = new Loader();
        loader.Init(ref host, 0, "Example");
        // args[0] is read only inside the loop, so with one argument or none nothing runs and the
        // array is never indexed.
        foreach (string name in args.Skip(1))
            Console.WriteLine(name + ": " + loader.Run(name, args[0]));
        loader.Dispose();
        Manager manager = new Manager();
        manager.Modify("Example", "1.0", host);
        manager.Show("Example", "1.0", host);
        manager.Remove("Example", "1.0", host);
    }
}

/*
 * Redirects console output to a string, runs Program.Main with the given arguments and matches the
 * text against expected patterns.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

public class Tests
{
    static string Main(params string[] args)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Main(args);
        return output.ToString();
    }

    [Fact]
    public void RunsExtensions()
    {
        Assert.Matches(@"Hello, world!\s+Hello: 0\s+None: -2", Main("world", "Hello", "None"));
    }

    [Fact]
    public void ReturnsEachFailure()
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Autodesk\REX\Example"))
        {
            // Registers a temporary file and the xUnit assembly as extensions Text and Xunit, for
            // which the test expects -3 and -4.
            key.SetValue("Text", Path.GetTempFileName());
            key.SetValue("Xunit", typeof(FactAttribute).Assembly.Location);
            Assert.Matches(@"Hello: -1\s+Text: -3\s+Xunit: -4", Main("", "Hello", "Text", "Xunit"));
            key.DeleteValue("Text");
            key.DeleteValue("Xunit");
        }
    }

    [Fact]
    public void ManagesExtensions()
    {
        // A single argument gives a context but no extension names, so Main prints no Run results
        // and the pattern checks the host's Add, Show and Remove lines in order.
        Assert.Matches(@"Added Hello[^!]+Example 1.0: .*Hello[^!]+Removed Hello", Main("world"));
    }
}

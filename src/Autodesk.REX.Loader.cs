/*
 * Loads a .NET extension assembly registered for a host application and runs it. Init stores the
 * host's root object and application name. Run and Extension both go through Load, which does four
 * things in turn: it reads the assembly path from a per-user registry value named after the
 * extension, loads that assembly, creates the first exported concrete type implementing
 * IRexExtension, and calls its Create with the stored root and the given context. Init must come
 * first, because Load reads appName and root.
 */
using Microsoft.Win32;
using Autodesk.REX.Framework;
using System.Runtime.InteropServices.ComTypes;
using System;
using System.IO;
using System.Reflection;

using IRexLoader = Autodesk.REX.Framework.IRexLoader;
using IRexExtension = Autodesk.REX.Framework.IRexExtension;

namespace Autodesk.REX.Loader
{
    public class Loader : IRexLoaderCOM, IRexLoaderEx, IRexLoaderExCOM
    {
        object root;
        string appName;

        /// <summary>
        /// CreateSubKey opens the key or creates it if absent, so readers get an empty key rather
        /// than null for an unknown application.
        /// </summary>
        internal static RegistryKey Key(string appName)
        {
            return Registry.CurrentUser.CreateSubKey(@"Software\Autodesk\REX\" + appName);
        }

        public Int32 Init(ref object root, Int32 appHWND, string appName)
        {
            this.root = root;
            this.appName = appName;
            return (Int32)LoaderResults.Success;
        }

        IRexExtension Load(string name, string context, out LoaderResults result)
        {
            // The result is advanced before each stage, so a caught exception reports the last
            // stage reached. A missing or non-string registry value gives a null path; File.Exists
            // returns false for that, which yields ModuleNotExists.
            result = LoaderResults.ModuleNotExists;
            string path = Key(appName).GetValue(name) as string;
            if (!File.Exists(path))
                return null;
            try
            {
                result = LoaderResults.ModuleLoadError;
                Type[] types = Assembly.LoadFrom(path).GetExportedTypes();
                result = LoaderResults.ModuleCreateError;
                // If no type matches, Find returns null and CreateInstance throws, which is caught
                // as ModuleCreateError.
                Type type = Array.Find(types, t => !t.IsAbstract && typeof(IRexExtension).IsAssignableFrom(t));
                IRexExtension extension = (IRexExtension)Activator.CreateInstance(type);
                extension.Create(root, context);
                return extension;
            }
            catch { return null; }
        }

        public Int32 Run(string name, string context)
        {
            IRexExtension extension = Load(name, context, out LoaderResults result);
            // Returns the failure stage code when loading failed; otherwise it returns 0 if the
            // extension's Run returns true, and -1 if it returns false.
            return (Int32)(extension == null ? result : extension.Run() ? LoaderResults.Success : LoaderResults.Error);
        }

        public IRexExtensionCOM Extension(string name, string context)
        {
            // The stage code is discarded, so any failure surfaces only as null.
            return Load(name, context, out _);
        }

        public void Dispose()
        {
            root = null;
        }
    }
}

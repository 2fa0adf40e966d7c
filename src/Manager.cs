/*
 * Reports the extensions registered for an application and hands them to the host. Extensions
 * returns the value names under the same registry key that Loader reads paths from. Show, Modify
 * and Remove pass that list to the Application object cast to IRex, so Application must implement
 * IRex or the cast throws.
 */
using Autodesk.REX.Framework;

namespace Autodesk.REX.Loader
{
    public class Manager : IRexManager, IRexManagerEx, IRexModifier, IRexRemover
    {
        /// <summary>
        /// VersionName and Application are not used here. An unregistered application gets an empty
        /// array.
        /// </summary>
        public object[] Extensions(string ApplicationName, string VersionName, object Application)
        {
            return Loader.Key(ApplicationName).GetValueNames();
        }

        /// <summary>
        /// The title joins name and version with a space, for example "App 2".
        /// </summary>
        public void Show(string ApplicationName, string VersionName, object Application)
        {
            ((IRex)Application).Show(ApplicationName + " " + VersionName, Extensions(ApplicationName, VersionName, Application));
        }

        public void Modify(string ApplicationName, string VersionName, object Application)
        {
            ((IRex)Application).Add(Extensions(ApplicationName, VersionName, Application));
        }

        public void Remove(string ApplicationName, string VersionName, object Application)
        {
            ((IRex)Application).Remove(Extensions(ApplicationName, VersionName, Application));
        }
    }
}

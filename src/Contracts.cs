/*
 * Declares the COM-visible contracts between the host and this library: manager operations keyed
 * by application name and version, the loader entry points, a units formatting interface with its
 * format kinds, and the internal result codes the loader returns. Each interface and the public
 * enum carry a fixed Guid, which is the identity COM clients bind to. Changing a Guid therefore
 * detaches existing callers. IRexLoaderEx and IRexLoaderExCOM declare the same Extension signature
 * under different Guids, and Loader satisfies both with a single public method.
 */
using System;
using System.Runtime.InteropServices;

using IRexExtensionCOM = Autodesk.REX.Framework.IRexExtensionCOM;

namespace Autodesk.REX.Loader
{
    #region Interfaces
    [Guid("260CC314-9763-4C5A-9853-1FCA91C7B16E"), ComVisible(true)]
    public interface IRexManager
    {
        void Show(string ApplicationName, string VersionName, object Application);
    }

    [Guid("C1B517DB-A380-48AD-A19A-0D8FBFE8195A"), ComVisible(true)]
    public interface IRexManagerEx
    {
        object[] Extensions(string ApplicationName, string VersionName, object Application);
    }

    [Guid("0D365CF8-3123-4EDD-B08C-56CC43C24611"), ComVisible(true)]
    public interface IRexModifier
    {
        void Modify(string ApplicationName, string VersionName, object Application);
    }

    [Guid("1CDAE7D4-A91E-44D4-9183-20339C99CF4F"), ComVisible(true)]
    public interface IRexRemover
    {
        void Remove(string ApplicationName, string VersionName, object Application);
    }

    /// <summary>
    /// Init is meant to be called before Run, since the loader's Run path reads the root and
    /// application name stored by Init.
    /// </summary>
    [Guid("8ED3DB1B-D1A3-4217-924C-27501C1AA100"), ComVisible(true)]
    public interface IRexLoaderCOM
    {
        Int32 Init(ref object root, Int32 appHWND, string appName);
        Int32 Run(string name, string context);
        void Dispose();
    }

    [Guid("3D97943E-426E-4007-B67E-88369F4CED1B"), ComVisible(true)]
    public interface IRexLoaderEx
    {
        IRexExtensionCOM Extension(string name, string context);
    }

    [Guid("2D4AC4F6-F4CA-4A25-9A73-9B6C6CA08FB3"), ComVisible(true)]
    public interface IRexLoaderExCOM
    {
        IRexExtensionCOM Extension(string name, string context);
    }
    #endregion

    #region Units
    /// <summary>
    /// The values are explicit because COM clients pass and compare them as plain integers.
    /// </summary>
    [Guid("90F3292E-FAE7-4A77-9D46-0C1C8E5FC425"), ComVisible(true)]
    public enum UnitsFormatTypes
    {
        Text=0,
        Decimal=1,
        ImperialFractionalInches=2,
        ImperialFractionalFeetInches=3
    }

    [Guid("AF2E1571-60BB-4C5A-8BA1-3279DF4AA433"), ComVisible(true)]
    public interface IUnitsCOM
    {
        string Format(double Value, UnitsFormatTypes Format, bool Exponential, double Precision, double Power);

        double Value(string FormatedValue, UnitsFormatTypes Format);
    }
    #endregion

    #region Loader
    /// <summary>
    /// Zero means success and every failure is negative. Loader casts these values to Int32 to
    /// return them across COM, so a value a caller already relies on must not be renumbered.
    /// </summary>
    internal enum LoaderResults
    {
        Success = 0,
        Error = -1,
        ModuleNotExists = -2,
        ModuleLoadError = -3,
        ModuleCreateError = -4
    }
    #endregion
}

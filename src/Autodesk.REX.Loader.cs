using Microsoft.Win32;
using Autodesk.REX.Framework;
using System.Runtime.InteropServices.ComTypes;

using IRexLoader = Autodesk.REX.Framework.IRexLoader;
using IRexExtension = Autodesk.REX.Framework.IRexExtension;

namespace Autodesk.REX.Loader
{
}

using System.Runtime.InteropServices.ComTypes;

using IRex = Autodesk.REX.Framework.IRex;

namespace Autodesk.REX.Loader
{
}

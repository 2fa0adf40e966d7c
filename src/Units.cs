using Autodesk.REX.Framework;

using IRex = Autodesk.REX.Framework.IRex;

namespace Autodesk.REX.Loader
{
}

using Autodesk.REX.Framework;

namespace Autodesk.REX.Loader
{
}

// Stand-in for the host's framework assembly Autodesk.REX.Framework, which no registry serves:
// only the types this library names and calls.
namespace Autodesk.REX.Framework
{
    public interface IRexLoader { }

    public interface IRexExtensionCOM { bool Run(); }

    public interface IRexExtension : IRexExtensionCOM { void Create(object Root, string Context); }

    public interface IRex
    {
        void Add(object[] Extensions);
        void Remove(object[] Extensions);
        void Show(string Title, object[] Extensions);
    }
}

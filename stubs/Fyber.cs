// Stands in for Fyber, an ads SDK: src/SoundController.cs imports the namespace and uses nothing of it.
// The namespace keeps one internal class, since a namespace with no type is not seen by another assembly.
namespace Fyber
{
    class Placeholder { }
}

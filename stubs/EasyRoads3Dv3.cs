// Stands in for EasyRoads3Dv3, a road-building asset: src/SoundController.cs imports the namespace and uses nothing of it.
// The namespace keeps one internal class, since a namespace with no type is not seen by another assembly.
namespace EasyRoads3Dv3
{
    class Placeholder { }
}

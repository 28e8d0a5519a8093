// Stand-in of the GUI animation asset: its namespace, which Ore.cs imports. The game uses nothing
// from it (GUIAnimFREE itself is used without the namespace), so it is empty.
namespace GUIAnimator
{
}

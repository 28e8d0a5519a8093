// The game's namespace, which Equipment_Item, ItemDefaultOption and ItemOption import. They use
// nothing from it: every type they name is in the global namespace, so it is empty.
namespace DungeonHunter
{
}

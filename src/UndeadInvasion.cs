// The project's namespace, which `using UndeadInvasion;` names; the game's types are all in the global namespace.
namespace UndeadInvasion { }

// Stand-in for outside code: the namespace Mozilla, which `using Mozilla;` names; the game uses no type from it.
namespace Mozilla { }

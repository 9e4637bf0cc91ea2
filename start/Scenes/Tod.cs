// Leaving by death: the black screen "LeerSchwarz", whose destroyall clears every object and loads the
// death screen "dieded", where Enter goes back to the main menu and Esc quits.
using UnityEngine;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void Register_Tod()
        {
            Engine.Scenes["LeerSchwarz"] = () => Add<destroyall>(Obj("DestroyAll"));
            Engine.Scenes["dieded"] = () =>
            {
                Add<dieded>(Obj("Dieded"));
                Label("YouDied", null, "You died. [Enter] main menu, [Esc] quit");
            };
        }
    }
}

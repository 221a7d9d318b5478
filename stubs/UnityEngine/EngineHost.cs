// Stand-in of the game engine (not the engine itself): the host's part, which the engine keeps from its scripts.
namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>An object kept out of the scene: nothing finds, updates or unloads it; Instantiate puts a live copy in.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Runs one frame of deltaTime seconds: physics, Start, Update, invocations, then destroys and scene loads.</summary>
        public static void Frame(float deltaTime) => World.Frame(deltaTime);

        public static void SetMouse(bool leftButtonHeld, Vector3 position)
        {
            Input.leftButton = leftButtonHeld;
            Input.mousePosition = position;
        }
    }
}

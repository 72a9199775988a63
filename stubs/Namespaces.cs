// Stand-in for the namespaces of third-party packages that the game imports and never calls
// (TextMesh Pro, rendering and scene management, and the save-game asset).
// Each holds one internal placeholder so that its `using` directive compiles.
namespace TMPro { internal static class Placeholder { } }
namespace UnityEngine.Rendering { internal static class Placeholder { } }
namespace UnityEngine.SceneManagement { internal static class Placeholder { } }
namespace SavegameProCore { internal static class Placeholder { } }
namespace SavegameFunctions { internal static class Placeholder { } }

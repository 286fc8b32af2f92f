// Stand-in for the Unity engine's UnityEngine.UI: nothing from it is used.
namespace UnityEngine.UI {
}

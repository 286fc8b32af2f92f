// Stand-in for the Stores.Scripts.Utility namespace: nothing from it is used.
namespace Stores.Scripts.Utility {
}

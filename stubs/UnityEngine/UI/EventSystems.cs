// Stand-in for UnityEngine.EventSystems (com.unity.ugui): UIBehaviour, the base of the UI components, and
// EventTrigger, which src only names (`using static UnityEngine.EventSystems.EventTrigger;`).
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour { }

    public class EventTrigger : MonoBehaviour { }
}

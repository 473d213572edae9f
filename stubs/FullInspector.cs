// Stand-in for the FullInspector asset: only the members this project calls.
namespace FullInspector
{
	public class BaseBehavior : UnityEngine.MonoBehaviour
	{
	}
}

// Stand-in for Unity's UnityEngine.UI.RawImage (uGUI is not rebuilt here; it only holds its texture).
namespace UnityEngine.UI
{
	public class RawImage : MonoBehaviour
	{
		public Texture texture { get; set; }
	}
}

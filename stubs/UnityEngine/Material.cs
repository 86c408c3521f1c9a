// Stand-in for Unity's Material: holds its main texture.
namespace UnityEngine
{
	public class Material : Object
	{
		public Texture mainTexture;
	}
}

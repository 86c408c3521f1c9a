// Stand-in for Unity's Renderer: its material and sorting order; nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material m_material;

		public bool enabled = true;
		public int sortingOrder;

		public Material sharedMaterial
		{
			get
			{
				if (m_material == null)
				{
					m_material = new Material();
				}
				return m_material;
			}
			set { m_material = value; }
		}

		public Material material
		{
			get { return sharedMaterial; }
			set { sharedMaterial = value; }
		}
	}
}

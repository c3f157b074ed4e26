/*
 * Scrolls the renderer's main texture offset by USpeed and VSpeed per second, and rotates the mesh
 * UVs about the texture center by WSpeed degrees per second. Start caches the mesh, its UVs and
 * the starting offset, which Update changes each frame.
 */
using XLua;
using UnityEngine;

[Hotfix]
public class UV_Animation_N : MonoBehaviour
{
	public float USpeed;

	public float VSpeed;

	public float WSpeed;

	private MeshFilter meshFilter;

	private Mesh mesh;

	private Vector2 centerUV = new Vector2(0.5f, 0.5f);

	private Vector2[] uvs;

	public float visibleDistance = 1000f;

	private Vector2 m_offset = Vector2.zero;

	private void Start()
	{
		if (WSpeed != 0f)
		{
			meshFilter = GetComponent<MeshFilter>();
			mesh = meshFilter.mesh;
			uvs = mesh.uv;
		}
		m_offset = transform.GetComponent<Renderer>().material.GetTextureOffset("_MainTex");
	}

	private void Update()
	{
		if (USpeed != 0f || VSpeed != 0f)
		{
			m_offset.x += USpeed * Time.deltaTime;
			// The wrap keeps the offset between -1 and 1: for example, 0.98 plus 0.05 gives 1.03,
			// which becomes 0.03.
			if (m_offset.x > 1f)
			{
				m_offset.x -= 1f;
			}
			else if (m_offset.x < -1f)
			{
				m_offset.x += 1f;
			}
			m_offset.y += VSpeed * Time.deltaTime;
			if (m_offset.y > 1f)
			{
				m_offset.y -= 1f;
			}
			else if (m_offset.y < -1f)
			{
				m_offset.y += 1f;
			}
			transform.GetComponent<Renderer>().material.mainTextureOffset = m_offset;
			transform.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", m_offset);
		}
		if (WSpeed != 0f)
		{
			// Each frame rotates the already rotated UVs by this small angle, so the rotation
			// builds up over time.
			float angle = WSpeed * Mathf.Deg2Rad * Time.deltaTime;
			float sin = Mathf.Sin(angle);
			float cos = Mathf.Cos(angle);
			for (int i = 0; i < uvs.Length; i++)
			{
				Vector2 fromCenter = uvs[i] - centerUV;
				uvs[i].x = fromCenter.x * cos - fromCenter.y * sin;
				uvs[i].y = fromCenter.x * sin + fromCenter.y * cos;
				uvs[i] += centerUV;
			}
			meshFilter.mesh.uv = uvs;
		}
	}
}

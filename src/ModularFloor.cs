/*
 * Fills a rectangle with grid copies of a prefab parented to this object, destroying the previous
 * copies on each refresh. With merging, the copies are baked into one mesh on this object's
 * MeshFilter, cached in Awake, and then destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ModularFloor : MonoBehaviour
{
	private void Awake()
	{
		this.meshFilter = base.GetComponent<MeshFilter>();
	}

	public void RefreshMeshes(bool useMerge = false)
	{
		if (this.mesh == null)
		{
			throw new MissingReferenceException("Mesh field not set to an instance of an object.");
		}
		for (int i = 0; i < this.filters.Count; i++)
		{
			if (this.filters[i] != null)
			{
				UnityEngine.Object.DestroyImmediate(this.filters[i].gameObject);
			}
		}
		this.filters.Clear();
		this.filters = new List<MeshFilter>();
		// Tile counts use integer division, so a size of 10 with an asset size of 3 gives 3 tiles
		// and leaves the remainder uncovered; a zero asset size throws.
		for (int j = 0; j < this.size.x / this.assetSize.x; j++)
		{
			for (int k = 0; k < this.size.y / this.assetSize.y; k++)
			{
				this.filters.Add(UnityEngine.Object.Instantiate(this.mesh, base.transform.position + new Vector3(this.center.x, 0f, this.center.y) + base.transform.TransformVector(new Vector3(j * this.assetSize.x, 0f, k * this.assetSize.y)), base.transform.rotation, base.transform).GetComponent<MeshFilter>());
			}
		}
		if (useMerge)
		{
			CombineInstance[] array = new CombineInstance[this.filters.Count];
			for (int l = 0; l < this.filters.Count; l++)
			{
				array[l].mesh = this.filters[l].sharedMesh;
				// Brings each tile from world space into this object's local space so the combined
				// mesh lines up under this transform.
				array[l].transform = base.transform.worldToLocalMatrix * this.filters[l].transform.localToWorldMatrix;
				UnityEngine.Object.DestroyImmediate(this.filters[l].gameObject);
			}
			this.filters.Clear();
			Mesh mesh = new Mesh();
			mesh.CombineMeshes(array, true, true, true);
			this.meshFilter.mesh = mesh;
		}
		else if (this.meshFilter != null)
		{
			this.meshFilter.mesh = null;
		}
	}

	public GameObject mesh;

	public Vector2Int size;

	public Vector2Int assetSize;

	public Vector2Int center;

	private MeshFilter meshFilter;

	private List<MeshFilter> filters = new List<MeshFilter>();
}

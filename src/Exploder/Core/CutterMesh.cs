/*
 * Pairs a Mesh with its centroid; struct copies still share one Mesh.
 */
using UnityEngine;

namespace Exploder.Core {
	public struct CutterMesh {
		public Mesh mesh;
		public Vector3 centroid;
	}
}

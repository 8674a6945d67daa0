// Stand-in for the A* Pathfinding Project: a Seeker that answers a path request on a later frame with a
// straight path from start to end, and AstarPath with Scan. No graphs are searched.
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
	public delegate void OnPathDelegate(Path p);

	public class Path
	{
		public bool error;
		public List<Vector3> vectorPath = new List<Vector3>();
	}

	public class Seeker : MonoBehaviour
	{
		// Called with every finished path, after the callback given to StartPath.
		public OnPathDelegate pathCallback;

		readonly List<KeyValuePair<int, (Path path, OnPathDelegate callback)>> pending = new List<KeyValuePair<int, (Path, OnPathDelegate)>>();

		public Path StartPath(Vector3 start, Vector3 end, OnPathDelegate callback = null, int graphMask = -1)
		{
			Path p = new Path();
			p.vectorPath.Add(start);
			p.vectorPath.Add(end);
			pending.Add(new KeyValuePair<int, (Path, OnPathDelegate)>(Time.frameCount, (p, callback)));
			return p;
		}

		void Update()
		{
			foreach (var request in pending.ToArray())
				if (request.Key < Time.frameCount)
				{
					pending.Remove(request);
					request.Value.callback?.Invoke(request.Value.path);
					pathCallback?.Invoke(request.Value.path);
				}
		}
	}

	namespace Examples
	{
		// The examples' namespace, which the game imports; it holds nothing the game uses.
		public static class ExampleScripts
		{
		}
	}
}

public class AstarPath : MonoBehaviour
{
	public static AstarPath active;

	// Straight paths need no graph: nothing to scan.
	public void Scan()
	{
	}

	void Awake() { active = this; }

	void OnDestroy()
	{
		if (active == this)
			active = null;
	}
}

/*
 * Wraps a curve handle, either adopted or built from a set of edges, and reads back its edges and
 * type.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Skp.SkpLib;

internal class Curve : SKPObject
{
	internal Curve(IntPtr handle)
	{
		m_Handle = handle;
	}

	public Curve(Edge[] edges)
	{
		List<IntPtr> list = new List<IntPtr>();
		for (int i = 0; i < edges.Length; i++)
		{
			if (edges[i].IsValid)
			{
				list.Add(edges[i].Handle);
			}
		}
		// If no edge is valid, CurveAPI.CreateWithEdges is not called and m_Handle is not assigned
		// here.
		if (list.Count <= 0)
		{
			return;
		}
		IntPtr intPtr = IntPtr.Zero;
		CurveAPI.CreateWithEdges(out intPtr, list.ToArray(), (uint)list.Count);
		m_Handle = intPtr;
	}

	public Edge[] GetEdges()
	{
		uint num = 0u;
		// Edges are read in two steps: the count sizes the array that GetEdges fills. An empty
		// array comes back if either step fails.
		if (CurveAPI.GetNumEdges(m_Handle, out num) == SkpResult.SU_ERROR_NONE)
		{
			IntPtr[] array = new IntPtr[num];
			if (CurveAPI.GetEdges(m_Handle, num, array, out num) == SkpResult.SU_ERROR_NONE)
			{
				global::System.Collections.Generic.List<Edge> list = new global::System.Collections.Generic.List<Edge>();
				for (int i = 0; i < array.Length; i++)
				{
					IntPtr ptr = array[i];
					list.Add(new Edge(ptr));
				}
				return list.ToArray();
			}
		}
		return new Edge[0];
	}

	public CurveType Type
	{
		get
		{
			CurveType result = default(CurveType);
			CurveAPI.GetType(m_Handle, out result);
			return result;
		}
	}

	public override void Dispose()
	{
		m_Handle = IntPtr.Zero;
	}
}

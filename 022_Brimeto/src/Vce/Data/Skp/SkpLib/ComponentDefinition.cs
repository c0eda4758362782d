/*
 * Wraps a component definition handle, either adopted or newly created with an optional name, and
 * forwards geometry and instance operations to its Entities collection. Each member that uses
 * Entities reads the property again, so every call builds a fresh Entities wrapper around the
 * handle from ComponentDefinitionAPI.GetEntities.
 */
using System;

namespace Brimeto.Vce.Data.Skp.SkpLib;

internal class ComponentDefinition : SKPObject
{
	internal Entities Entities
	{
		get
		{
			IntPtr ptr = IntPtr.Zero;
			ComponentDefinitionAPI.GetEntities(m_Handle, out ptr);
			return new Entities(ptr);
		}
	}

	public string Name
	{
		get
		{
			IntPtr value = IntPtr.Zero;
			// A native string is created for GetName to fill and is released in the finally block
			// whether or not GetName succeeds; an empty string is returned when either call fails.
			if (UtilAPI.CreateString(out value) == SkpResult.SU_ERROR_NONE)
			{
				try
				{
					if (ComponentDefinitionAPI.GetName(m_Handle, ref value) == SkpResult.SU_ERROR_NONE)
					{
						return GetString(value);
					}
				}
				finally
				{
					UtilAPI.ReleaseString(ref value);
				}
			}
			return string.Empty;
		}
		set
		{
			// Null or empty names are ignored, leaving the current name unchanged.
			if (!string.IsNullOrEmpty(value))
			{
				ComponentDefinitionAPI.SetName(m_Handle, value);
			}
		}
	}

	internal ComponentDefinition(IntPtr handle)
	{
		m_Handle = handle;
	}

	public ComponentDefinition(string name)
	{
		ComponentDefinitionAPI.Create(out m_Handle);
		if (!string.IsNullOrEmpty(name))
		{
			ComponentDefinitionAPI.SetName(m_Handle, name);
		}
	}

	public bool GetBoundingBox(out global::Brimeto.Vce.Geometry.Point3D mn, out global::Brimeto.Vce.Geometry.Point3D mx)
	{
		return Entities.GetBoundingBox(out mn, out mx);
	}

	public void AddInstance(ComponentInstance ci, string layerName)
	{
		Entities.AddInstance(ci, layerName);
	}

	public ComponentInstance[] GetInstances()
	{
		return Entities.GetInstances();
	}

	public void AddGuidePoints(GuidePoint[] gp)
	{
		Entities.AddPoints(gp);
	}

	public void AddEdges(Edge[] e)
	{
		Entities.AddEdges(e);
	}

	public Edge[] GetEdges()
	{
		return Entities.GetEdges();
	}

	public void AddFace(Face[] f)
	{
		Entities.AddFace(f);
	}

	public Face[] GetFaces()
	{
		return Entities.GetFaces();
	}

	public void AddCureves(Curve[] c)
	{
		Entities.AddCureves(c);
	}

	public Curve[] GetCurves()
	{
		return Entities.GetCurves();
	}

	/// <summary>
	/// The group is added first; a null or empty name then leaves its name untouched.
	/// </summary>
	public void AddGroup(Group group, string name)
	{
		Entities.AddGroup(group);
		if (!string.IsNullOrEmpty(name))
		{
			group.Name = name;
		}
	}

	public Group[] GetGroups()
	{
		return Entities.GetGroups();
	}

	public override void Dispose()
	{
		m_Handle = IntPtr.Zero;
	}
}

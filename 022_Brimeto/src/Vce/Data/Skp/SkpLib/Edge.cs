/*
 * Wraps an edge handle, either adopted or created between two points, and exposes its layer,
 * colour, visibility, soft and smooth flags, end points, adjacent faces and material. Layer,
 * hidden state and material go through the drawing element view of the edge, while the other
 * properties call EdgeAPI on the edge handle directly. An Image can be attached, but it is kept
 * only in a managed field and is not passed to the API.
 */
using System;
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;

namespace Brimeto.Vce.Data.Skp.SkpLib;

internal class Edge : SKPEntity
{
	private Image image;

	public override Layer Layer
	{
		get
		{
			IntPtr handle = IntPtr.Zero;
			if (DrawingElementAPI.GetLayer(EdgeAPI.ToDrawingElement(m_Handle), out handle) == SkpResult.SU_ERROR_NONE)
			{
				return new Layer(handle);
			}
			return null;
		}
		set
		{
			if (value != null)
			{
				DrawingElementAPI.SetLayer(EdgeAPI.ToDrawingElement(m_Handle), value.Handle);
			}
		}
	}

	public Color Color
	{
		get
		{
			SkpColor color = default(SkpColor);
			if (EdgeAPI.GetColor(m_Handle, out color) == SkpResult.SU_ERROR_NONE)
			{
				// The colour is passed through BrimetoColor.GetKnownColor, so a colour matching a
				// known one may come back as that known value rather than a plain ARGB value.
				return BrimetoColor.GetKnownColor(Color.FromArgb(color.alpha, color.red, color.green, color.blue));
			}
			// Color.Empty signals that the colour could not be read.
			return Color.Empty;
		}
		set
		{
			// Each channel of the System.Drawing.Color is copied into the API colour struct, alpha
			// included.
			SkpColor skpColor = default(SkpColor);
			skpColor.blue = value.B;
			skpColor.red = value.R;
			skpColor.green = value.G;
			skpColor.alpha = value.A;
			EdgeAPI.SetColor(m_Handle, ref skpColor);
		}
	}

	public override bool HiddenFlag
	{
		get
		{
			DrawingElementAPI.GetHidden(EdgeAPI.ToDrawingElement(m_Handle), out var hidden);
			return hidden;
		}
		set
		{
			DrawingElementAPI.SetHidden(EdgeAPI.ToDrawingElement(m_Handle), value);
		}
	}

	public bool SoftFlag
	{
		get
		{
			EdgeAPI.GetSoft(m_Handle, out var soft);
			return soft;
		}
		set
		{
			EdgeAPI.SetSoft(m_Handle, value);
		}
	}

	public bool SmoothFlag
	{
		get
		{
			EdgeAPI.GetSmooth(m_Handle, out var smooth);
			return smooth;
		}
		set
		{
			EdgeAPI.SetSmooth(m_Handle, value);
		}
	}

	public Point3D StartPoint
	{
		get
		{
			IntPtr vertex = IntPtr.Zero;
			// The position is read from the start vertex; Point3D.Undefined comes back when the
			// vertex cannot be fetched.
			if (EdgeAPI.GetStart(m_Handle, out vertex) == SkpResult.SU_ERROR_NONE)
			{
				UtilAPI.VertexGetPosition(vertex, out var position);
				return new Point3D(position.X, position.Y, position.Z);
			}
			return Point3D.Undefined;
		}
	}

	public Point3D EndPoint
	{
		get
		{
			IntPtr vertex = IntPtr.Zero;
			if (EdgeAPI.GetEnd(m_Handle, out vertex) == SkpResult.SU_ERROR_NONE)
			{
				UtilAPI.VertexGetPosition(vertex, out var position);
				return new Point3D(position.X, position.Y, position.Z);
			}
			return Point3D.Undefined;
		}
	}

	public Image Image
	{
		get
		{
			return image;
		}
		set
		{
			image = value;
		}
	}

	internal Edge(IntPtr handle)
	{
		m_Handle = handle;
	}

	public Edge(Point3D from, Point3D to)
	{
		SkpPoint3D start = default(SkpPoint3D);
		SkpPoint3D end = default(SkpPoint3D);
		start.X = from.X;
		start.Y = from.Y;
		start.Z = from.Z;
		end.X = to.X;
		end.Y = to.Y;
		end.Z = to.Z;
		EdgeAPI.Create(out m_Handle, ref start, ref end);
	}

	public Face[] GetFaces()
	{
		uint num = 0u;
		// Uses the same count-then-fill pattern as Curve.GetEdges, wrapping each returned handle
		// in a new Face and returning an empty array on failure.
		if (EdgeAPI.GetNumFaces(m_Handle, out num) == SkpResult.SU_ERROR_NONE)
		{
			IntPtr[] array = new IntPtr[num];
			if (EdgeAPI.GetFaces(m_Handle, num, array, out num) == SkpResult.SU_ERROR_NONE)
			{
				global::System.Collections.Generic.List<Face> list = new global::System.Collections.Generic.List<Face>();
				for (int i = 0; i < array.Length; i++)
				{
					IntPtr ptr = array[i];
					list.Add(new Face(ptr));
				}
				return list.ToArray();
			}
		}
		return new Face[0];
	}

	public Material Material
	{
		set
		{
			// Write-only: the material is applied to the drawing element view of the edge through
			// its Handle.
			DrawingElementAPI.SetMaterial(EdgeAPI.ToDrawingElement(m_Handle), value.Handle);
		}
	}

	public override void Dispose()
	{
		m_Handle = IntPtr.Zero;
	}
}

/*
 * Provides static helpers that put .NET XML, marshaling and native calls behind Delphi-style unit
 * functions. The XML helpers expose a node list's count and items, create an empty XmlDocument and
 * give it a root element. The native wrappers forward to NativeApi and ShellLaunchNativeMethods,
 * and the structure helpers copy a marshalable object to or from a FileStream as its raw unmanaged
 * byte layout. The static constructor readies the dependency types before the empty Initialize
 * hook runs.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace GarteRex.Units
{
public /* unit */ sealed class GarteRex
{
	static GarteRex()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ShellLaunchNativeMethods).TypeHandle);
		Initialize();
	}

	public static System.Int32 GetXMLNodeListLength(
			[In] XmlNodeList ElementNodes)
	{
		System.Int32 Result = ElementNodes.Count;
		return Result;
	}

	public static XmlNode GetXMLNodeListItem(
			[In] XmlNodeList ElementNodes,
			[In] System.Int32 Index)
	{
		// XmlNodeList.Item returns null rather than throwing when Index is negative or not below
		// Count, so callers must check the result.
		XmlNode Result = ElementNodes.Item(Index);
		return Result;
	}

	[return: THandle]
	public static IntPtr TELLANIA_LoadLibraryEx(
			[In] System.String DLLName, 
			[In][THandle] IntPtr hFile, 
			[In] System.UInt32 dwFlags)
	{
		IntPtr Result = NativeApi.LoadLibraryEx(DLLName, hFile, dwFlags);
		return Result;
	}

	[return: THandle]
	public static IntPtr TELLANIA_ShellExecute(
			[THandle] IntPtr hWnd,
			System.String Operation,
			System.String FileName,
			System.String Parameters,
			System.String Directory,
			System.Int32 ShowCmd)
	{
		IntPtr Result = ShellLaunchNativeMethods.ShellExecute(hWnd, Operation, FileName, Parameters, Directory, ShowCmd);
		return Result;
	}

	public static System.String GetModuleName(
			[THandle] IntPtr Instance)
	{
		System.String Result;
		// The buffer holds 256 characters and its capacity is passed as the size limit, so a
		// longer module path comes back cut at that length rather than overrunning the buffer.
		System.Text.StringBuilder byModuleNameBuffer = new System.Text.StringBuilder(256);
		NativeApi.GetModuleFileName(Instance, byModuleNameBuffer, (System.UInt32)byModuleNameBuffer.Capacity);
		Result = byModuleNameBuffer.ToString();
		return Result;
	}

	public static Boolean WriteStructureToFile(
			[In] FileStream FileHandle,
			[In] Object Structure)
	{
		Boolean Result;
		Byte[] byStructureBuf;
		GCHandle byGCHByteBuf;

		// The buffer length is the object's unmanaged size, e.g. 8 bytes for a sequential struct
		// of two Int32 fields; Marshal.SizeOf throws if the object has no marshalable layout.
		byStructureBuf = new Byte[Marshal.SizeOf(Structure)];
		// Pinning keeps the array from moving while StructureToPtr writes through its address; the
		// handle is freed as soon as the copy is done.
		byGCHByteBuf = GCHandle.Alloc(byStructureBuf, GCHandleType.Pinned);
		Marshal.StructureToPtr(Structure, byGCHByteBuf.AddrOfPinnedObject(), false);
		byGCHByteBuf.Free();
		// True only when FileWrite reports that every byte of the buffer was written.
		Result = (SysUtils.FileWrite(FileHandle, byStructureBuf, (UInt32)(byStructureBuf != null ? byStructureBuf.Length : 0))) == (byStructureBuf != null ? byStructureBuf.Length : 0);
		return Result;
	}

	public static System.Boolean ReadStructureFromFile(
			[In] FileStream FileHandle,
			ref System.Object Structure)
	{
		System.Boolean Result = false;
		Byte[] byStructureBuf;
		GCHandle byGCHByteBuf;

		// Only the runtime type of the incoming Structure is used, so it must be a non-null
		// instance of the target type.
		byStructureBuf = new Byte[Marshal.SizeOf(Structure.GetType())];
		// A short read, such as 5 of 8 bytes near the end of the file, returns false and leaves
		// Structure unchanged.
		if((SysUtils.FileRead(FileHandle, ref byStructureBuf, (UInt32)(byStructureBuf != null ? byStructureBuf.Length : 0))) == (byStructureBuf != null ? byStructureBuf.Length : 0))
		{
			byGCHByteBuf = GCHandle.Alloc(byStructureBuf, GCHandleType.Pinned);
			// PtrToStructure builds a new object, which replaces the caller's reference.
			Structure = Marshal.PtrToStructure(byGCHByteBuf.AddrOfPinnedObject(), Structure.GetType());
			byGCHByteBuf.Free();
			Result = true;
		}

		return Result;
	}

	public static XmlDocument TELLANIA_CreateXMLDOMDocument()
	{
		XmlDocument Result = new XmlDocument();
		return Result;
	}

	public static void TELLANIA_CreateXMLDocumentElement(
			XmlDocument DomDocument)
	{
		// XmlDocument allows only one document element, so calling this on a document that already
		// has a root throws InvalidOperationException.
		DomDocument.AppendChild(DomDocument.CreateElement("XML"));
	}

	public static void Initialize()
	{
	}
}
}

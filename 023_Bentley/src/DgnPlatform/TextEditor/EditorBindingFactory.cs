namespace Bentley.DgnPlatform.TextEditor
{
	using System;
	using System.Windows;
	using System.Windows.Data;

	/// <summary>
	///  Creates data bindings for the Text Editor window.
	/// </summary>
	/// <remarks>
	///  <para>
	///  Bindings are aimed at the RelativeSource as FindAncestor with an
	///  AncestorType=EditorWindowBase.
	///  </para>
	///  <para>
	///  This factory class is intended to provide a small amount of convenience and ensure
	///  accurate bindings.
	///  </para>
	/// </remarks>
	internal static class EditorBindingFactory
		{
		public static Binding CreateToEditorWindowParent (string propertyPath, IValueConverter valueConverter)
			{
			Binding binding = new Binding (propertyPath);
			binding.Converter = valueConverter;
			// The binding finds the nearest EditorWindowBase up the tree (level 1), so it only
			// resolves once the control sits inside an editor window.
			binding.RelativeSource = new RelativeSource (RelativeSourceMode.FindAncestor, typeof (EditorWindowBase), 1);
			return binding;
			}

		public static Binding CreateToEditorWindowParent (string propertyPath, BindingMode mode, IValueConverter valueConverter)
			{
			// The mode overload builds the relative source, then the converter is added on top.
			Binding binding = CreateToEditorWindowParent (propertyPath, mode);
			binding.Converter = valueConverter;
			return binding;
			}

		public static Binding CreateToEditorWindowParent (string propertyPath, BindingMode mode)
			{
			Binding binding = new Binding (propertyPath);
			binding.Mode = mode;
			binding.RelativeSource = new RelativeSource (RelativeSourceMode.FindAncestor, typeof (EditorWindowBase), 1);
			return binding;
			}
		}
	}

using System;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Sdk.UI
{
  /// <summary>
  /// Contains data to be edited for a layer.  This is used by all controls which allow
  /// the end user to change the layer.
  /// </summary>
  /// <remarks>
  /// It is used by a variety of controls.  At the most basic, it displays the layer
  /// in a simple text control which allows editing.  The UI checks to see if
  /// the layer is valid.  If not, it's shown as a red background.
  /// 
  /// More complex controls use this to get (and set) a LayerEditData value.  Controls such as
  /// LayerTextBox and LayerComboBox use this object to display the layer.  These
  /// controls check to see if the user has entered a valid name.
  /// </remarks>
  public class LayerEditData : EmbeddableControlEditDataBase, IComparable
  {
    #region Fields
    /// <summary>
    /// Zero until a constructor or setter assigns a layer, so a default instance refers to layer 0.
    /// </summary>
    uint m_Layer = 0;
    #endregion

    #region Constructors
    /// <summary>
    /// Default constructor.
    /// </summary>
    public LayerEditData()
    {
    }

    /// <summary>
    /// Constructor containing all fields used for grid control
    /// </summary>
    public LayerEditData(uint Layer, string AlternativeText, bool ShowAlternativeText, bool IsUnusedEditor, string StatusMessage, StatusMessageType StatusMessageType, string InvalidText, bool IsValueSet)
      : base(AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
    {
      m_Layer = Layer;
    }

    /// <summary>
    /// Constructor containing only the data and no other member variables.
    /// </summary>
    public LayerEditData(uint Layer)
    {
      m_Layer = Layer;
    }

    /// <summary>
    /// Constructor containing the data and the project.
    /// </summary>
    public LayerEditData(uint Layer, Project project)
    {
      // Project drives ToString and CompareTo; without it the layer is shown and sorted by number
      // only.
      Project = project;
      m_Layer = Layer;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets or sets the undelrying data.
    /// </summary>
    public override object Data
    {
      get { return m_Layer; }
      // The cast unboxes, so the value must be a boxed uint; any other type, including a boxed
      // int, throws InvalidCastException, and null throws NullReferenceException.
      set { m_Layer = (uint)value; }
    }

    /// <summary>
    /// Gets or sets the uderlying data as an 32-bit unsigned integer.
    /// </summary>
    public uint Layer
    {
      get { return m_Layer; }
      set { m_Layer = value; }
    }
    #endregion

    #region Object Overloads
    /// <summary>
    /// Deep copies the current LayerEditData object.
    /// </summary>
    public override object Clone()
    {
      return new LayerEditData(m_Layer, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet){Project = Project, IsReadOnly = IsReadOnly};
    }

    /// <summary>
    /// Deep copies the object and changes the Layer.
    /// </summary>
    public object Clone(uint Layer)
    {
      return new LayerEditData(Layer, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet){Project = Project};
    }

    /// <summary>
    /// Deep copies the object and changes the Layer and the ShowAlternativeText properties.
    /// </summary>
    public object Clone(uint Layer, bool ShowAlternativeText)
    {
      return new LayerEditData(Layer, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet){Project = Project};
    }

    /// <summary>
    /// Deep copies the object and changes the AlternativeText and ShowAlternativeText properties.
    /// </summary>
    public object Clone(string AlternativeText, bool ShowAlternativeText)
    {
      return new LayerEditData(Layer, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet){Project = Project};
    }

    /// <summary>
    /// Copies everything except IsReadOnly, which stays at its default in the copy, as with the
    /// other overloads that take arguments.
    /// </summary>
    public object Clone(bool IsUnusedEditor)
    {
      return new LayerEditData(Layer, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet){Project = Project};
    }

    /// <summary>
    /// Gets the string value of the layer.
    /// </summary>
    public override string ToString()
    {
      // Falls back to the number when there is no project or the lookup does not yield a Layer,
      // e.g. layer 7 shows as "7".
      if (Project != null)
      {
        Layer layerByName = ((IProjectInternals)Project).Concordance.Lookup(m_Layer) as Layer;
        if (layerByName != null)
          return layerByName.Name;
      }

      return m_Layer.ToString();
    }
    #endregion

    #region Functions
    /// <summary>
    /// Determines how the current instance sorts relative to a specified object.
    /// </summary>
    public int CompareTo(object obj)
    {
      // Only another LayerEditData can be compared; null and every other type throw
      // ArgumentNullException.
      LayerEditData layerObj = obj as LayerEditData;
      if (layerObj == null)
        throw new System.ArgumentNullException();

      // Both lookups use this instance's Project, not the other object's.
      if (Project != null)
      {
        Layer layer = ((IProjectInternals)Project).Concordance.Lookup(m_Layer) as Layer;
        Layer layerObjLayer = ((IProjectInternals)Project).Concordance.Lookup(layerObj.m_Layer) as Layer;

        // Names are used only when both layers resolve; if either fails the two are ordered by
        // number, so a list mixing resolved and unresolved layers can order inconsistently.
        if (layer != null && layerObjLayer != null)
          return String.Compare(layer.Name, layerObjLayer.Name);
      }

      return m_Layer.CompareTo(layerObj.m_Layer);
    }
    #endregion
  }
}

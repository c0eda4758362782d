/*
 * Abstract base for the data behind an embeddable editor control. It holds the display and status
 * state: alternative text and image, status message and type, invalid text, a value-set flag, an
 * optional equality delegate and an overlay snap-in for visualizing. Data and ImageData return
 * null and ignore assignment, so subclasses supply the edited value by overriding them. IsEqualTo
 * compares two edit data objects through the delegate or through their Data. Clone makes a shallow
 * copy, and ProcessError pushes the invalid text into a text box when the status says the value is
 * invalid.
 */
using System;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.SnapIn;


namespace Brimeto.Sdk.UI
{
    public abstract class EmbeddableControlEditDataBase : IEmbeddableControlEditData, ICloneable, IEmbeddableControlBehaviorData, IData, IEmbeddableControlProject
   {
      /// <summary>
      /// Leaves every field at its initializer: empty strings, false flags, a NoMessage status and
      /// no delegate or snap-in.
      /// </summary>
      public EmbeddableControlEditDataBase() { }
      /// <summary>
      /// IEmbeddableControlProject member
      /// </summary>
      public IProject Project { get; set; }
      /// <summary>
      /// Used for unused editors.
      /// </summary>
      public EmbeddableControlEditDataBase(bool IsUnusedEditor)
      {
         // Sets only IsUnusedEditor; all other members keep their defaults.
         this.IsUnusedEditor = IsUnusedEditor;
      }

      /// <summary>
      /// The only constructor that sets IsEqualToDelegate, which then takes over from the Data
      /// comparison in IsEqualTo.
      /// </summary>
      public EmbeddableControlEditDataBase(string AlternativeText,
         bool ShowAlternativeText,
         bool IsUnusedEditor,
         string StatusMessage,
         StatusMessageType StatusMessageType,
         string InvalidText,
         bool IsValueSet,
         IsEqualToDelegate IsEqualToDelegate)
      {
         this.AlternativeText = AlternativeText;
         this.ShowAlternativeText = ShowAlternativeText;
         this.IsUnusedEditor = IsUnusedEditor;
         this.StatusMessage = StatusMessage;
         this.StatusMessageType = StatusMessageType;
         this.InvalidText = InvalidText;
         this.IsValueSet = IsValueSet;
         this.IsEqualToDelegate = IsEqualToDelegate;
      }
      /// <summary>
      /// Used most times.
      /// </summary>
      public EmbeddableControlEditDataBase(string AlternativeText,
         bool ShowAlternativeText,
         bool IsUnusedEditor,
         string StatusMessage,
         StatusMessageType StatusMessageType,
         string InvalidText,
         bool IsValueSet)
      {
         // Leaves IsEqualToDelegate null, so IsEqualTo falls back to comparing Data.
         this.AlternativeText = AlternativeText;
         this.ShowAlternativeText = ShowAlternativeText;
         this.IsUnusedEditor = IsUnusedEditor;
         this.StatusMessage = StatusMessage;
         this.StatusMessageType = StatusMessageType;
         this.InvalidText = InvalidText;
         this.IsValueSet = IsValueSet;
      }

      /// <summary>
      /// Used for snapin visualize.
      /// </summary>
      public EmbeddableControlEditDataBase(string AlternativeText,
         bool ShowAlternativeText,
         bool IsUnusedEditor,
         string StatusMessage,
         StatusMessageType StatusMessageType,
         string InvalidText,
         bool IsValueSet,
         IAddOverlayGraphics VisualizeSnapIn,
         string VisualizeCode)
      {
         this.AlternativeText = AlternativeText;
         this.ShowAlternativeText = ShowAlternativeText;
         this.IsUnusedEditor = IsUnusedEditor;
         this.StatusMessage = StatusMessage;
         this.StatusMessageType = StatusMessageType;
         this.InvalidText = InvalidText;
         this.IsValueSet = IsValueSet;
         // The snap-in argument is stored as VisualizeGeometry, next to the code string it is
         // paired with.
         this.VisualizeGeometry = VisualizeSnapIn;
         this.VisualizeCode = VisualizeCode;
      }


      private string alternativeText = string.Empty;   // text to display when ShowAlternativeText is true
      private bool showAlternativeText = false;        // checks if the alternative text property to be displayed or not.
      private double alternateValue = 0.0;
      private bool isReadOnly = false; // wireframe color control uses this.

      /// <summary>
      /// used in the alignment wizard
      /// </summary>
      private IRasterBitmap alternativeImage;
      /// <summary>
      /// used in the alignment wizard
      /// </summary>
      private string alternativeImageText = string.Empty;
      /// <summary>
      /// used in the alignment wizard
      /// </summary>
      private bool showAlternativeImage = false;
      private bool isUnusedEditor = false;
      private string statusMessage = string.Empty;
      private StatusMessageType statusMessageType = StatusMessageType.NoMessage;
      private string invalidText = string.Empty;              // If !string.IsNullOrEmpty(EditData.StatusMessage) && EditData.StatusMessageType == StatusMessageType.Invalid
      private bool isValueSet = false;
      /// <summary>
      /// While null, IsEqualTo compares Data instead of calling a delegate.
      /// </summary>
      private IsEqualToDelegate isEqualToDelegate = null;

      public string AlternativeText { get => this.alternativeText; set => this.alternativeText = value; }
      public bool ShowAlternativeText { get => this.showAlternativeText; set => this.showAlternativeText = value; }
      public double AlternateValue { get => this.alternateValue; set => this.alternateValue = value; }
      public bool IsReadOnly { get => this.isReadOnly; set => this.isReadOnly = value; }
      public IRasterBitmap AlternativeImage { get => this.alternativeImage; set => this.alternativeImage = value; }
      public string AlternativeImageText { get => this.alternativeImageText; set => this.alternativeImageText = value; }
      public bool ShowAlternativeImage { get => this.showAlternativeImage; set => this.showAlternativeImage = value; }
      public bool IsUnusedEditor { get => this.isUnusedEditor; set => this.isUnusedEditor = value; }
      public string StatusMessage { get => this.statusMessage; set => this.statusMessage = value; }
      public StatusMessageType StatusMessageType { get => this.statusMessageType; set => this.statusMessageType = value; }
      public string InvalidText { get => this.invalidText; set => this.invalidText = value; }
      public bool IsValueSet { get => this.isValueSet; set => this.isValueSet = value; }
      public IsEqualToDelegate IsEqualToDelegate { get => this.isEqualToDelegate; set => this.isEqualToDelegate = value; }
      /// <summary>
      /// Default is to use TypeInformationData.
      /// </summary>
      public virtual bool IsEqualTo(IEmbeddableControlEditData EditData)
      {
         // The delegate gets the other object first and this instance second, and its result is
         // returned unchanged.
         if (IsEqualToDelegate != null)
         {
            return IsEqualToDelegate(EditData, this);
         }

         // Both Data null counts as equal, exactly one null as unequal. Since the base Data always
         // returns null, two instances of a subclass that does not override Data always compare
         // equal. EditData itself must not be null, as its Data is read directly.
         if (EditData.Data == null && this.Data == null)
         {
            return true;
         }
         
         if (EditData.Data == null && this.Data != null)
         {
            return false;
         }
         
         if (EditData.Data != null && this.Data == null)
         {
            return false;
         }
         
         // The exact runtime types must match before Equals is asked, so Data of a derived type
         // never equals Data of its base type, even where Equals would accept it.
         if (EditData.Data.GetType() != this.Data.GetType())
         {
            return false;
         }
         
         if (EditData.Data.Equals(this.Data))
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// used for snapin visualize.
      /// </summary>
      IAddOverlayGraphics visualizeGeometry;
      /// <summary>
      /// used for snapin visualize.
      /// </summary>
      string visualizeCode;

      /// <summary>
      /// used for snapin visualize.
      /// </summary>
      public IAddOverlayGraphics VisualizeGeometry { get => this.visualizeGeometry; set => this.visualizeGeometry = value; }
      /// <summary>
      /// used for snapin visualize.
      /// </summary>
      public string VisualizeCode { get => this.visualizeCode; set => this.visualizeCode = value; }

      #region ICloneable Members

      public virtual object Clone()
      {
         // MemberwiseClone is shallow: the clone shares the image, delegate, project, overlay
         // snap-in and OtherData references with this instance, while value fields are copied.
         return MemberwiseClone();
      }

      #endregion

      #region IEmbeddableControlEditData Members

      /// <summary>
      /// Implementors should derive from this class and use type checking to verify the proper type here.
      /// </summary>
      public virtual object Data { get => null; set { } }

      private object otherData = null;

      /// <summary>
      /// Unlike Data and ImageData, OtherData is backed by a field, so a value set on the base
      /// class is kept and returned.
      /// </summary>
      public virtual object OtherData { get => this.otherData; set => this.otherData = value; }

      /// <summary>
      /// Returns null and discards assignments unless a subclass overrides it.
      /// </summary>
      public virtual object ImageData { get => null; set { } }

      public bool ProcessError(ITextBoxAdapter tb)
      {
         // Writes InvalidText only when a status message exists, InvalidText is non-empty and the
         // type is Invalid, and returns true to say the text box was overwritten. For example, an
         // Invalid status with empty InvalidText returns false and leaves the box untouched.
         // InvalidText's Length is read here, so it must not be null while a status message is
         // set.
         if (!string.IsNullOrEmpty(StatusMessage))
         {
            if (InvalidText.Length > 0 && StatusMessageType == StatusMessageType.Invalid)
            {
               tb.Text = InvalidText;
               return true;
            }
         }
         return false;
      }

      #endregion
   }
}

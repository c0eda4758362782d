using System;
using System.ComponentModel;
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Implements the <see cref="IEditableObject"/> for a collection or class
    /// </summary>
    /// <typeparam name="TClass">The class type</typeparam>
    /// <typeparam name="TInterface">The interface type</typeparam>
    public class EditableObjectImplementation<TClass, TInterface> : IEditableObject
        where TClass : class, TInterface, ICanUpdateFromAnInterface<TInterface>, IEquatable<TInterface>, IValidateAsListItem<TInterface>, new()
    {
        /// <summary>
        /// Holds the temporary information while editing is in progress
        /// </summary>
        TClass _editingPoint;

        /// <summary>
        /// The target editable class
        /// </summary>
        readonly TClass _classToDecorateWithIEditableObject;
        
        private bool _hasStartedEditing;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditableObjectImplementation{TClass, TInterface}"/> class.
        /// </summary>
        /// <param name="editableClass">The editable class.</param>
        public EditableObjectImplementation(TClass editableClass)
        {
            _classToDecorateWithIEditableObject = editableClass;
        }
        
        /// <summary>
        /// Begins the edit mode.  If editing has already begun, this method will exit
        /// </summary>
        public void BeginEdit()
        {
            if (_hasStartedEditing) return;
            _editingPoint = new TClass();
            _hasStartedEditing = true;
            _editingPoint.Update(_classToDecorateWithIEditableObject);
        }
        
        /// <summary>
        /// Cancels the edit mode.  If not already in edit mode, no action is taken
        /// </summary>
        public void CancelEdit()
        {
            if (!_hasStartedEditing) return;
            _classToDecorateWithIEditableObject.Update(_editingPoint);
            _editingPoint = default(TClass);
            _hasStartedEditing = false;
        }

        /// <summary>
        /// Ends the edit operation and sets the internal flag and temporary value to their pre-editing defaults
        /// </summary>
        public void EndEdit()
        {
            _editingPoint = default(TClass);
            _hasStartedEditing = false;
        }
    }
}

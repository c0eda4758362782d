using System.Collections;

using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>A collection of <see cref="DrawingInstruction" />s that can be hidden.</summary>
    public class DrawingInstructionHidingCollection : ICursor
    {
        #region Storage

        private Stack instructions;

        #endregion

        #region ConstructorDefinition

        /// <summary>Constructs a collection of <see cref="DrawingInstruction" />s that can be hidden.</summary>
        /// <param name="initialCapacity">the initial number of elements that the collection can contain.</param>
        public DrawingInstructionHidingCollection(int initialCapacity)
        {
            this.instructions = new Stack(initialCapacity);
        }

        /// <summary>Constructs a collection of <see cref="DrawingInstruction" />s that can be hidden.</summary>
        public DrawingInstructionHidingCollection()
        {
            this.instructions = new Stack();
        }
        #endregion

        #region Properties
        /// <summary>Gets the number of <see cref="DrawingInstruction" />s that it can hide.</summary>
        public int Count
        {
            get
            {
                return instructions.Count;
            }
        }
        #endregion

        #region Methods

        /// <summary>Hides all of the <see cref="DrawingInstruction" />s in this collection (calls <see cref="M:Brimeto.Sdk.UI.DrawingInstruction.Xor(Brimeto.Sdk.Interfaces.UI.ReasonToDraw)" /> on the member instructions) and removes them from the collection.</summary>
        /// <param name="fromHide">a boolean value that selects the reason to draw that is passed to the <see cref="T:Brimeto.Sdk.UI.DrawingInstruction" />s that are in this collection.</param>
        public virtual void Hide(bool fromHide)
        {
            while (this.instructions.Count > 0)
                ((DrawingInstruction) instructions.Pop()).Xor(fromHide ? ReasonToDraw.Hide : ReasonToDraw.Erase);
        }

        /// <summary>Pushes a <see cref="DrawingInstruction" /> on the "stack" so that it can be hidden and shown on command.</summary>
        /// <param name="instruction">a <see cref="DrawingInstruction" /> to be placed on the "hide-able" stack.</param>
        public void PushInstruction(DrawingInstruction instruction)
        {
            if (instruction != null)
                instructions.Push(instruction);
        }
        #endregion
    }
}

using Brimeto.Sdk.Interfaces;
using System;

namespace Brimeto.Vce.Data.SSF
{
    internal abstract class Constant : ITypedIdentifier, IIdentifier
    {
        /// <summary>
        /// Constant value of any object
        /// </summary>
        public abstract object Value 
        { 
            get;
        }
        
        /// <summary>
        /// Unique name of the Constant. Use a prefix for this depending on the various usages you have for constants.
        /// </summary>
        public abstract string Name
        { 
            get; 
        }       

        /// <summary>
        /// Description of this constant. Default is an empty string.
        /// Override this if you want provide more information.
        /// </summary>
        public virtual string Description
        {
            get{ return ""; }
        }

        /// <summary>
        /// Represents the Group to <see cref="Constants.GroupType"/> constant. Default is <see cref="Constants.GroupType.Undefined"/> 
        /// </summary>
        public virtual Constants.GroupType Group
        {
            get { return Constants.GroupType.Undefined; }
        }
        /// <summary>
        /// Class type of the constant value.
        /// </summary>
        public Type Type
        {
            get {return Value.GetType(); }
        }

        public virtual string Syntax
        {
            get { return ""; }
        }

    }

}

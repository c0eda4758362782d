/*
 * Declares two ECOperation types marked as data contracts. RefreshPropertyValueKeysOperation
 * carries no data. UpdateCalculatedECPropertyReferencesOperation carries a set of class definition
 * instances, an old property name, a new name and a flag for removing affected specs. Only the
 * private fields are data members, so the strings passed to DataMember are the serialized names
 * and must stay stable. The public properties read and write those same fields.
 */
namespace Bentley.EC.ClassEditor.Persistence
   {
   using System;
   using System.Collections.Generic;
   using System.Runtime.Serialization;
   using Bentley.ECObjects.Instance;
   using Bentley.ECObjects.Schema;
   using Bentley.ECSystem.Operations;
   using Bentley.EC.Persistence;

   [DataContract]
   public class RefreshPropertyValueKeysOperation : ECOperation
       {
       /// <summary>
       /// Its only constructor takes no arguments and sets nothing.
       /// </summary>
       public RefreshPropertyValueKeysOperation()
           {
           }
       }
   [DataContract]
   public class UpdateCalculatedECPropertyReferencesOperation : ECOperation
       {
       /// <summary>
       /// The serialized name "ClassDefinitionInstances" matches the public property, not the field
       /// name.
       /// </summary>
       [DataMember(Name = "ClassDefinitionInstances")]
       private IEnumerable<IECInstance> m_classDefinitionInstances;
       [DataMember(Name = "OldPropertyName")]
       private string m_oldPropertyName;
       [DataMember(Name = "NewName")]
       private string m_newName;
       [DataMember(Name = "RemoveAffectedSpecs")]
       private Boolean m_removeAffectedSpecs;

       public UpdateCalculatedECPropertyReferencesOperation(IEnumerable<IECInstance> classDefinitions, string oldPropertyName, string newName, Boolean removeAffectedSpecs)
           {
           m_classDefinitionInstances = classDefinitions;
           m_oldPropertyName = oldPropertyName;
           m_newName = newName;
           m_removeAffectedSpecs = removeAffectedSpecs;
           }

       /// <summary>
       /// This overload leaves m_removeAffectedSpecs at the bool default of false, so omitting the
       /// flag means affected specs are kept.
       /// </summary>
       public UpdateCalculatedECPropertyReferencesOperation(IEnumerable<IECInstance> classDefinitions, string oldPropertyName, string newName)
           {
           m_classDefinitionInstances = classDefinitions;
           m_oldPropertyName = oldPropertyName;
           m_newName = newName;
           }

       /// <summary>
       /// The setter swaps the whole enumerable reference that the constructors assigned.
       /// </summary>
       public IEnumerable<IECInstance> ClassDefinitionInstances
           {
           get { return m_classDefinitionInstances; }
           set { m_classDefinitionInstances = value; }
           }

        public string OldPropertyName
           {
           get { return m_oldPropertyName; }
           set { m_oldPropertyName = value; }
           }

       public string NewName
           {
           get { return m_newName; }
           set { m_newName = value; }
           }

       public Boolean RemoveAffectedSpecs
           {
           get { return m_removeAffectedSpecs; }
           set { m_removeAffectedSpecs = value; }
           }
       }
   }

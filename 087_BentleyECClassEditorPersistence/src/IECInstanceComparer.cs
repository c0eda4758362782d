/*
 * Gives IECInstance objects a sort key that depends on their class and orders them by that key.
 * Schema, class, relationship class and property definitions use their "Name" property value, and
 * custom attribute instances use their class name. Every other instance gets an empty key, so
 * those instances sort ahead of any named one.
 */
namespace Bentley.EC.ClassEditor.Persistence
   {
   using System.Collections.Generic;
   using Bentley.ECObjects.Instance;
   using Bentley.ECObjects.Schema;

   /// <summary>
   /// Comparer class to ensure the instance list is sorted by name
   /// </summary>
   class IECInstanceComparer : IComparer<IECInstance>
       {
       public static string GetInstanceName(IECInstance qrInstance)
           {
           string orderId = "";
           switch (qrInstance.ClassDefinition.Name)
               {
               // Instances whose class is itself called "Name" keep the empty key.
               case "Name":
                   break;
               case "ECSchemaDef":
                   orderId = qrInstance["Name"].StringValue;
                   break;
               case "ECClassDef":
               case "ECRelationshipClassDef":
                   orderId = qrInstance["Name"].StringValue;
                   break;
               case "ECPropertyDef":
                   orderId = qrInstance["Name"].StringValue;
                   break;
               default:
                   if (qrInstance.ClassDefinition.IsCustomAttribute)
                       orderId = qrInstance.ClassDefinition.Name;
                   break;
               }

           return orderId;
           }

       #region IComparer<IECInstance> Members

       /// <summary>
       /// Both keys are upper-cased with the invariant culture and then compared ordinally, so
       /// "abc" against "ABD" compares "ABC" with "ABD" and returns a negative value, whatever the
       /// case or culture.
       /// </summary>
       int IComparer<IECInstance>.Compare(IECInstance x, IECInstance y)
           {
           int toReturn = 0;
           // A null on either side throws ArgumentException rather than sorting nulls first or
           // last.
           if (x != null && y != null)
               {
               string s = GetInstanceName(x).ToUpperInvariant();
               string t = GetInstanceName(y).ToUpperInvariant();
               toReturn = string.CompareOrdinal(s, t);
               }
           else
               throw new System.ArgumentException();
           return toReturn;

           }

       #endregion
       }
   }

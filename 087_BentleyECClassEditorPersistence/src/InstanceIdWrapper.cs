using System;

//Source InstanceID format
//
//Schema:   S | N : <schemaName>
//Class:    S | N : <schemaName> : <className> | ||<CustomAttributeClassName> : [ <CustomAttributeClassName> ]
//Property: S | N : <schemaName> : <className> : <propertyName> | ||<CustomAttributeClassName> : [ <CustomAttributeClassName> ]
//
//Target InstanceID format would be the same as source.


namespace Bentley.EC.ClassEditor.Persistence
{
	/// <summary>
	/// Builds and parses colon-separated instance IDs whose first field is the "N" or "S" marker; a
	/// custom attribute ID adds a "||"-prefixed attribute schema field followed by the attribute
	/// class field.
	/// </summary>
	public class InstanceIdWrapper
	{
		#region Create instance IDs
		//Normal & Supplemented

		///<summary>
		///Create a Normal instanceId for Schemas or Contained objects.
		///</summary>
		static public string CreateInstanceID(string strSchemaName, string strClassName, string strPropertyName)
        {
            // Passes false, so the result always starts with "N:".
            return CreateInstanceID(strSchemaName, strClassName, strPropertyName, false);
        }

		/// <summary>
		/// Create an instanceId for Schemas or Contained objects.
		/// </summary>
		/// <param name="strSchemaName">Name of the Schema</param>
		/// <param name="strClassName">Name of the Contained Class</param>
		/// <param name="strPropertyName">Name of the Contained Property</param>
		/// <param name="IsSupplemented">Is Supplemented Schema</param>
		/// <returns></returns>
		static public string CreateInstanceID(
            string strSchemaName, 
            string strClassName,
            string strPropertyName, 
            bool IsSupplemented
            )
        {
            string id = "";

			// Each name is added only when every name before it is non-empty, so a class name with
			// no schema name is dropped, and an all-empty call yields just "N:" or "S:".
			if ( null != strSchemaName &&
			     strSchemaName.Length > 0 )
            {
                id += strSchemaName;

				if ( null != strClassName &&
				     strClassName.Length > 0 )
                {
                    id = id + ":" + strClassName;

					if ( null != strPropertyName &&
					     strPropertyName.Length > 0 )
                    {
                        id = id + ":" + strPropertyName;
                    }
                }
            }

			// The marker is added last, so it is present even when no names were added.
			if ( IsSupplemented )
            {
                id = "S:" + id;
            }
			else
			{
                id = "N:" + id;
            }

            return id;
        }

		/// <summary>
		/// Builds a child ID one level below parentId and keeps the parent's N/S marker. Example:
		/// ("N:Sch:Cls", "P") gives "N:Sch:Cls:P". A property parent matches no branch and gives
		/// "".
		/// </summary>
		static public string CreateInstanceID(string parentId, string name)
		{
			string schemaName, className, propertyName;
			bool isSupplemented = false;
			isSupplemented = IsConsolidated(parentId);

			ParseInstanceID(parentId, out schemaName, out className, out propertyName);

			if (IsClassId(schemaName, className, propertyName))
			{
				return CreateInstanceID(schemaName, className, name, isSupplemented);
			}
			else if (IsSchemaId(schemaName, className, propertyName))
			{
				return CreateInstanceID(schemaName, name, "", isSupplemented);
			}
			else if (IsEmptyId(schemaName, className, propertyName))
			{
				// For an empty parent, the bare name is returned with no marker.
				return name;
			}

			return "";
		}
		#endregion

		#region Parse methods
		/// <summary>
		/// Field 0 is taken to be the N/S marker and is skipped. Example: "N:Sch:Cls:P" gives Sch,
		/// Cls, P. Returns false when there are more than four fields, though the first three names
		/// are still filled in. Throws if strInstanceID is null.
		/// </summary>
		static public bool ParseInstanceID(string strInstanceID, out string strSchemaName, out string strClassName, out string strPropertyName)
		{
			bool result = true;
			
			strSchemaName = strClassName = strPropertyName = "";

			string[] strarrInstanceIDs = strInstanceID.Split(new Char[] { ':' });			
			if (strarrInstanceIDs != null && strarrInstanceIDs.Length > 1)
			{
				strSchemaName = strarrInstanceIDs[1];
				if (strarrInstanceIDs.Length > 2)
				{
					strClassName = strarrInstanceIDs[2];
					if (strarrInstanceIDs.Length > 3)
					{
						strPropertyName = strarrInstanceIDs[3];
						if (strarrInstanceIDs.Length > 4)
						{
							result = false;
						}
					}
				}
			}
			else
			{
				// With no colon, the whole string is treated as the schema name, so "Sch" parses
				// the same way as "N:Sch".
				strSchemaName = strInstanceID;
			}

			return result;
		}

		public static string GetItemName(string instanceId)
		{
			// Custom attribute IDs contain extra fields that would be misread as class or property
			// names, so they are rejected first.
			if (IsCustomAttribute(instanceId))
				return "";

			string strSchemaName, strClassName, strPropertyName;
			ParseInstanceID(instanceId, out strSchemaName, out strClassName, out strPropertyName);

			if (IsPropertyId(strSchemaName, strClassName, strPropertyName))
			{
				return strPropertyName;
			}
			else if (IsClassId(strSchemaName, strClassName, strPropertyName))
			{
				return strClassName;
			}
			else if (IsSchemaId(strSchemaName, strClassName, strPropertyName))
			{
				return strSchemaName;
			}

			return "";
		}

		static bool IsPropertyId(string schemaName, string className, string propertyName)
		{
			return (!string.IsNullOrEmpty(schemaName) && !string.IsNullOrEmpty(className) && !string.IsNullOrEmpty(propertyName));
		}

		static bool IsClassId(string schemaName, string className, string propertyName)
		{
			return (!string.IsNullOrEmpty(schemaName) && !string.IsNullOrEmpty(className) && string.IsNullOrEmpty(propertyName));
		}

		static bool IsSchemaId(string schemaName, string className, string propertyName)
		{
			return (!string.IsNullOrEmpty(schemaName) && string.IsNullOrEmpty(className) && string.IsNullOrEmpty(propertyName));
		}

		static bool IsEmptyId(string schemaName, string className, string propertyName)
		{
			return (string.IsNullOrEmpty(schemaName) && string.IsNullOrEmpty(className) && string.IsNullOrEmpty(propertyName));
		}
		#endregion

		#region CustomAttribute Methods
		///<summary>
		///Create an Normal instanceId for a CustomAttribute with or without Contaienr identify meta data.
		///</summary>
		///<param name="strSchemaName">Schema identify meta data of the Attribute's Container</param>
		///<param name="strClassName">Class identify meta data of the Attribute's Container</param>
		///<param name="strPropertyName">Proerty identify meta data of the Attribute's Container</param>
		///<param name="strAttributeClassSchema">Schema identify meta data of the custom attribute class</param>
		///<param name="strAttributeClass">Class identify meta data of the custom attribute class</param>
		///<returns>Created Normal Custom Attribute InstanceId</returns>
		static public string CreateCustomAttributeInstanceID(
			string strSchemaName,
			string strClassName,
			string strPropertyName,
			string strAttributeClassSchema,
			string strAttributeClass
			)
		{
			// Unlike CreateInstanceID, class and property are added on their own, so an empty
			// class with a non-empty property gives "Sch:Prop". The attribute fields are added
			// only when a schema name is present. The marker is always "N".
			string id = "";

			if (!string.IsNullOrEmpty(strSchemaName))
			{
				id += strSchemaName;

				if (!string.IsNullOrEmpty(strClassName))
				{
					id = id + ":" + strClassName;
				}

				if (!string.IsNullOrEmpty(strPropertyName))
				{
					id = id + ":" + strPropertyName;
				}

				if (!string.IsNullOrEmpty(strAttributeClassSchema))
				{
					id = id + ":||" + strAttributeClassSchema;
					if (!string.IsNullOrEmpty(strAttributeClass))
					{
						id = id + ":" + strAttributeClass;
					}
				}
			}

			id = "N:" + id;

			return id;
		}

		public static string CreateCustomAttributeInstanceID(string strContainerId, string strAttributeClassSchema, string strAttributeClass)
		{
			// The container ID is used as given, with its own marker. All three arguments must be
			// non-empty, or "" is returned.
			if (!string.IsNullOrEmpty(strAttributeClassSchema) && !string.IsNullOrEmpty(strAttributeClass) && !string.IsNullOrEmpty(strContainerId))
			{
				return strContainerId + ":||" + strAttributeClassSchema + ":" + strAttributeClass;
			}
			return "";
		}

		public static string CreateCustomAttributeInstanceID(string strContainerId, string strAttributeClassId)
		{
			string strSchemaName, strClassName, strPropName;
			// Only a class-level ID (schema and class, no property) counts as an attribute class
			// ID. Anything else gives "".
			if (ParseInstanceID(strAttributeClassId, out strSchemaName, out strClassName, out strPropName) &&
				!string.IsNullOrEmpty(strSchemaName) && !string.IsNullOrEmpty(strClassName) &&
				string.IsNullOrEmpty(strPropName))
			{
				return CreateCustomAttributeInstanceID(strContainerId, strSchemaName, strClassName);
			}
			return "";
		}

		/// <summary>
		/// Parse Custom Attribute InstanceID
		/// Before this method, check if ID is a Custom Attribute by IsCustomAttribute method
		/// </summary>
		/// <param name="strInstanceID">Instanc ID</param>
		/// <param name="strSchemaName">Custom Attribute Container's Schema</param>
		/// <param name="strClassName">Custom Attribute Container's Class</param>
		/// <param name="strPropertyName">Custom Attribute Container's Property</param>
		/// <param name="strAttributeClassSchema">Custom Attribute Class Schema</param>
		/// <param name="strAttributeClass">Custom Attribute Class</param>
		/// <returns></returns>
		static public bool ParseCustomAttributeInstanceID(string strInstanceID,
			out string strSchemaName,
			out string strClassName,
			out string strPropertyName,
			out string strAttributeClassSchema,
			out string strAttributeClass)
		{
			bool result = true;

			strSchemaName = strClassName = strPropertyName = strAttributeClassSchema = strAttributeClass = "";

			// Splits on ":", so "||" stays inside a field and marks where the attribute schema
			// begins. The container level is found from which field carries "||" together with the
			// total field count: 4, 5 or 6.
			string[] strarrInstanceIDs = strInstanceID.Split(new Char[] { ':' });

			if (strInstanceID.IndexOf("||", StringComparison.Ordinal) < 0) // if there is no "||" this is not a CustomAttribute
			{
				return false;
			}

			// Needs at least marker, schema, attribute schema and attribute class. If no layout
			// matches, result stays true and the attribute fields stay empty.
			if (strarrInstanceIDs != null && strarrInstanceIDs.Length > 3)
			{
				strSchemaName = strarrInstanceIDs[1];

				// Check if the parameter have one, two or three parameters for the container
				if (strarrInstanceIDs[2].StartsWith("||", StringComparison.Ordinal) && strarrInstanceIDs.Length == 4)
				{
					// Only container schema exist
					strAttributeClassSchema = strarrInstanceIDs[2]; // the "||" will be removed below
					strAttributeClass = strarrInstanceIDs[3];
				}
				else if (strarrInstanceIDs[3].StartsWith("||", StringComparison.Ordinal) && strarrInstanceIDs.Length == 5)
				{
					//container class and schema found
					strClassName = strarrInstanceIDs[2];
					strAttributeClassSchema = strarrInstanceIDs[3];
					strAttributeClass = strarrInstanceIDs[4];
				}
				else if (strarrInstanceIDs.Length == 6 && strarrInstanceIDs[4].StartsWith("||", StringComparison.Ordinal))
				{
					//container property, class and schema found
					strClassName = strarrInstanceIDs[2];
					strPropertyName = strarrInstanceIDs[3];
					strAttributeClassSchema = strarrInstanceIDs[4];
					strAttributeClass = strarrInstanceIDs[5];
				}
				// Removes the "||" prefix. Example: "||CA" becomes "CA".
				strAttributeClassSchema = strAttributeClassSchema.Replace("||", "");
			}
			else
			{
				result = false;
			}

			// Splitting "N:S:C:P:||A:B" gives 6 fields, which is the maximum valid count.
			if (strarrInstanceIDs.Length > 6)
			{
				result = false;
			}

			return result;
		}

		static public bool ParseCustomAttributeInstanceID(string strInstanceID,
			out string strContainerId,
			out string strAttributeClassId)
		{
			strContainerId = strAttributeClassId = "";
			string schemaName, className, propertyName, attSchemaName, attClassName;
			bool bResult = ParseCustomAttributeInstanceID(strInstanceID, out schemaName, out className, out propertyName, out attSchemaName, out attClassName);
			if (bResult)
			{
				// The container keeps the N/S marker from the source ID. The attribute class ID is
				// always built with "N".
				strContainerId = CreateInstanceID(schemaName, className, propertyName, IsConsolidated(strInstanceID));
				strAttributeClassId = CreateInstanceID(attSchemaName, attClassName, "");
			}

			return bResult;
		}

		/// <summary>
		/// Parses the whole ID, so this throws on null like the parsers do.
		/// </summary>
		static public bool IsCustomAttribute(string instanceId)
		{
			string schemaName, className;
			if (ParseCustomAttributeInstanceID(instanceId, out schemaName, out className))
			{
				return true;
			}
			return false;
		}

		public static string GetContainerId(string customAttributeInstanceId)
		{
			string containerId, attClassId;
			if (ParseCustomAttributeInstanceID(customAttributeInstanceId, out containerId, out attClassId))
			{
				return containerId;
			}
			// Returns null rather than "" when the ID is not a custom attribute, unlike the other
			// helpers.
			return null;
		}
		#endregion

		/// <summary>
		/// Opposite of CreateInstnaceId(parentId, name)
		/// </summary>
		/// <param name="instanceId"></param>
		/// <returns></returns>
		public static string GetParentInstanceId(string instanceId)
		{
			string schemaName, className, propName;
			ParseInstanceID(instanceId, out schemaName, out className, out propName);
			bool isConsilidated = IsConsolidated(instanceId);

			// Only property and class IDs have a parent. Schema, empty and custom attribute IDs
			// give "".
			if (IsPropertyId(schemaName, className, propName))
			{
				return InstanceIdWrapper.CreateInstanceID(schemaName, className,"", isConsilidated);
			}
			else if (IsClassId(schemaName, className, propName))
			{
				return InstanceIdWrapper.CreateInstanceID(schemaName,"","" , isConsilidated);
			}

			return "";
		}

		/// <summary>
		/// rename an element
		/// </summary>
		/// <param name="oldID"></param>
		/// <param name="newName"></param>
		/// <returns></returns>
		public static string UpdateInstanceId(string oldID, string newName)
		{
			// Renaming replaces the last name field and keeps the parent and marker. Example:
			// ("N:Sch:Cls", "New") gives "N:Sch:New".
			if (IsCustomAttribute(oldID)) //Cannot rename a CA instance.
				return "";

			string parentId = GetParentInstanceId(oldID);
			return CreateInstanceID(parentId, newName);
		}

		/// <summary>
		/// Check if InstanceId is Consolidated or Unconsolidated.
		/// </summary>
		/// <param name="strInstanceID"></param>
		/// <returns></returns>
		public static bool IsConsolidated(string strInstanceID)
		{
			// True only when the first field is exactly "S" and at least one colon follows. A
			// marker longer than one character counts as not supplemented.
			string[] strarrInstanceIDs = strInstanceID.Split(new Char[] { ':' });
			bool retValue = false;

			if (strarrInstanceIDs != null && strarrInstanceIDs.Length > 1)
			{
				string strManaged = strarrInstanceIDs[0];
				if (strManaged.Length > 1)
					return false;
				retValue = (strManaged == "S") ? true : false;
			}

			return retValue;
		}

		/// <summary>
      /// Create a CustomAttribute value string based on input parameters.
		/// The format of the returned string is: 'shcmeaName:className:propertyName:CustomAttributeLevel:customAttributeValue'
		/// For example: 'MySchema:MyClass:MyProperty:ClassLevel:MyValue'
      /// </summary>
      /// <param name="schemaName">The schema name</param>
      /// <param name="customAttClassName">The CustomAttribute standard class name</param>
      /// <param name="customAttPropertyName">The CustomAttribute standard property name</param>
      /// <param name="customAttLevel">The CustomAttribute level</param>
      /// <param name="customAttValue">The CustomAttribute property value</param>
      /// <returns>string that represents the CustomAttribute value</returns>
      static public string CreateCustomAttributeValueString(
               string schemaName, string customAttClassName, string customAttPropertyName, CustomAttributeLevel customAttLevel, string customAttValue)
      {
          string customAttValString = string.Empty;
          // Empty strings are accepted; only null values give an empty result. The level is
          // written with its enum name.
          if (schemaName==null || customAttClassName==null || customAttPropertyName==null || customAttValue==null)
              return string.Empty;

          customAttValString = schemaName + ":" + customAttClassName + ":" + customAttPropertyName + ":" + customAttLevel.ToString() + ":" + customAttValue;
          return customAttValString;
      }

      /// <summary>
      /// Parse the given CustomAttribute value in the format 'Sh1:CL1:PR1:l1:V1' where:
		/// Sh1 - The Schema name
		/// CL1 - The CustomAttribute standard class name
		/// PR1 - The CustomAttribute standard property name
		/// l1 - The CustomAttribute level
		/// V1 - The value of the CustomAttribute standard property
		/// </summary>
		/// <param name="customAttValString">The input that is being parsed</param>
		/// <param name="schemaName">The schema name</param>
		/// <param name="customAttClassName">The CustomAttribute standard class name</param>
		/// <param name="customAttPropertyName">The CustomAttribute standard property name</param>
		/// <param name="custAttLevel">The CustomAttribute level</param>
		/// <param name="customAttValue">The CustomAttribute property value</param>
		/// <returns>bool indicating if the parse was successful</returns>
	  static public bool ParseCustomAttributeValueString(
		  string customAttValString,
		  out string schemaName,
		  out string customAttClassName,
		  out string customAttPropertyName,
		  out CustomAttributeLevel custAttLevel,
		  out string customAttValue)
	  {
		bool result = false;
		schemaName = customAttClassName = customAttPropertyName = string.Empty;
		custAttLevel = CustomAttributeLevel.noLevel;

		// The marker is checked case-insensitively here, while IsConsolidated matches only an
		// upper-case "S". With no marker, the input is treated as normal.
		bool normal = customAttValString.StartsWith("N:", StringComparison.OrdinalIgnoreCase);
		bool sup = customAttValString.StartsWith("S:", StringComparison.OrdinalIgnoreCase);
		if (normal || sup)
		{
			customAttValString = customAttValString.Substring(2);
		}
		else
		{
			normal = true;
		}

		customAttValue = string.Empty;
		if (string.IsNullOrEmpty(customAttValString))
		{
			return result;
		}
		string[] customAttSplit = customAttValString.Split(new Char[] { ':' });
		if (customAttSplit.Length < 5)
		{
			return result;//bad format, expecting at least five parts
		}

		// The schema comes back as a full instance ID carrying the marker, not as a bare name.
		// Example: "S:Sch:C:P:ClassLevel:v" gives "S:Sch".
		schemaName = InstanceIdWrapper.CreateInstanceID(customAttSplit[0], "", "", sup);
		customAttClassName = customAttSplit[1];
		customAttPropertyName = customAttSplit[2];
		// Case-insensitive, and it throws if field 3 is not a CustomAttributeLevel name.
		custAttLevel = (CustomAttributeLevel)Enum.Parse(typeof(CustomAttributeLevel), customAttSplit[3], true);
		if (customAttSplit.Length == 5)
		{
			customAttValue = customAttSplit[4];
		}
		else if (customAttSplit.Length > 5)
		{
			// The value may itself contain colons, so all fields from index 4 on are joined back
			// together. Example: "a:b" in field 4 onward comes back as "a:b".
			customAttValue = customAttSplit[4];
			for (int i = 5; i < customAttSplit.Length; i++)
			{
				customAttValue += ":" + customAttSplit[i];
			}
		}
		result = true;
		return result;
	  }


	public static string RemoveNormalSupplementedInfoFromInstanceId(string strInstanceID)
	{
		string[] strarrInstances = strInstanceID.Split(new Char[] { ':' });
		// Only an exact upper-case "N" or "S" is removed. A lone marker with no colon gives "".
		// Throws on null.
		if ("N" == strarrInstances[0] || "S" == strarrInstances[0])
		{
			if (strarrInstances.Length > 1)
				return strInstanceID.Substring(2);
			else
				return string.Empty;
		}
		else
			return strInstanceID;
	}
    
		public enum CustomAttributeLevel
		{
		 SchemaLevel,
		 ClassLevel,
		 PropertyLevel,
		 noLevel
		} 
	}
}

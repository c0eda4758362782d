/*
 * Exposes each user-facing message, label and word of the class editor persistence code as a
 * static read-only property whose text comes from the localized resource table. Every getter hands
 * a fixed key to Get, which forwards it to Resources.LocalizedStrings.GetString and returns the
 * result as is. The text is therefore looked up afresh on each read and nothing is cached here.
 * Callers such as ClassFlagsEditor read a property directly, and there is no shared state and no
 * required call order.
 */
namespace Bentley.EC.ClassEditor.Persistence
{
    /// <summary>
    /// Holds only static members and serves as a typed front for resource lookups, so callers never
    /// spell keys themselves.
    /// </summary>
    class Strings
    {
        /// <summary>
        /// The private constructor keeps other code from creating instances, since the class
        /// carries no instance data.
        /// </summary>
        private Strings () { }

        /// <summary>
        /// This is the single lookup point for every property below. The key is a plain runtime
        /// string, so a misspelled key still compiles, and whatever GetString returns for it,
        /// including for a key with no entry, is passed straight back without a check.
        /// </summary>
        private static string Get(string strID) 
            { 
            return Resources.LocalizedStrings.GetString (strID); 
            }
        /// <summary>
        /// Keys in this first run concern name syntax checks. Each key here repeats its property
        /// name letter for letter, so renaming a property leaves its lookup intact, while renaming
        /// a key also requires changing the resource entry.
        /// </summary>
        public static string IncorrectNameSyntax0 
            {
            get { return Get ("IncorrectNameSyntax0"); }
            }   
        public static string ItShouldNotStartFromDigitAndShouldNotContainTheFollowingCharacters0 
            {
            get { return Get ("ItShouldNotStartFromDigitAndShouldNotContainTheFollowingCharacters0"); }
            }
        /// <summary>
        /// The stored text is returned untouched. Inserting field names or old and new values into
        /// it is left to the caller.
        /// </summary>
        public static string In0Field1ChangedFrom2To3 
            {
            get { return Get ("In0Field1ChangedFrom2To3"); }
            }
        /// <summary>
        /// This is a plain display word, not a sentence, but it is read through the same lookup as
        /// the messages.
        /// </summary>
        public static string EmptyValue 
            {
            get { return Get ("EmptyValue"); }
            }
        /// <summary>
        /// This is also a display word, read the same way.
        /// </summary>
        public static string Unbounded 
            {
            get { return Get ("Unbounded"); }
            }
        /// <summary>
        /// ClassFlagsEditor.EditValue reads this as the text of the label in its placeholder
        /// dialog.
        /// </summary>
        public static string SimpleTest
            {
            get { return Get ("SimpleTest"); }
            }
        /// <summary>
        /// This run covers messages for enumeration, labels, expressions and base property
        /// ownership.
        /// </summary>
        public static string PropertyEnumeratorNullValues 
            {
            get { return Get ("PropertyEnumeratorNullValues"); }
            }
        public static string ClassEditorDisplayLabel 
            {
            get { return Get ("ClassEditorDisplayLabel"); }
            }
        public static string EmptyExpression 
            {
            get { return Get ("EmptyExpression"); }
            }
        public static string BaseProperty0HasNoOwnerClass 
            {
            get { return Get ("BaseProperty0HasNoOwnerClass"); }
            }
        /// <summary>
        /// The key searched for is the lowercase "source", not the property name, so the resource
        /// entry must carry that exact spelling.
        /// </summary>
        public static string Source 
            {
            get { return Get ("source"); }
            }
        public static string Target 
            {
            get { return Get ("Target"); }
            }
        /// <summary>
        /// Forward and Backward below are single direction words looked up like the rest.
        /// </summary>
        public static string Forward 
            {
            get { return Get ("Forward"); }
            }
        public static string Backward 
            {
            get { return Get ("Backward"); }
            }
        /// <summary>
        /// Keys from here down to the merge message cover specification and type checks on source,
        /// target and property data.
        /// </summary>
        public static string NotPermissibleECXMLSpecification 
            {
            get { return Get ("NotPermissibleECXMLSpecification"); }
            }
        public static string SourceAnsTargetIncompatibleTypes 
            {
            get { return Get ("SourceAnsTargetIncompatibleTypes"); }
            }
        public static string InvalidProperties 
            {
            get { return Get ("InvalidProperties"); }
            }
        /// <summary>
        /// The key keeps the same unusual capitals as the property name, and both must stay matched
        /// to the resource entry.
        /// </summary>
        public static string UnknownTypePRoperty 
            {
            get { return Get ("UnknownTypePRoperty"); }
            }
        public static string MergeErrorMessage0
            {
            get {return Get ("MergeErrorMessage0"); }
            }
        /// <summary>
        /// This message belongs to committing a change set.
        /// </summary>
        public static string ErrorCommittingChangeSetNoRelatedInstance 
            {
            get { return Get ("ErrorCommittingChangeSetNoRelatedInstance"); }
            }
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot begin with a digit. The
        /// key carries the same underscore.
        /// </summary>
        public static string _0Property 
            {
            get { return Get ("_0Property"); }
            }
        /// <summary>
        /// Keys from here to the schema section concern property-level operations: retyping,
        /// renaming, creating, adding, finding, committing and reporting updates.
        /// </summary>
        public static string UpdatedTypeOfProperty0Overriding1
            {
            get {return Get ("UpdatedTypeOfProperty0Overriding1"); }
            }
        public static string CannotRenameProperty3
            {
            get {return Get ("CannotRenameProperty3"); }
            }
        public static string Type0DoesNotExist
            {
            get {return Get ("Type0DoesNotExist"); }
            }
        public static string CannotCreateProperty0OfType1
            {
            get {return Get ("CannotCreateProperty0OfType1"); }
            }

        public static string CannotAddProperty0ToClass1
            {
            get {return Get ("CannotAddProperty0ToClass1"); }
            }
        public static string CannotFindProperty0InClass1
            {
            get {return Get ("CannotFindProperty0InClass1"); }
            }
        public static string ErrorCommittingChangesInProperty0
            {
            get {return Get ("ErrorCommittingChangesInProperty0"); }
            }
        public static string Property0Updated
            {
            get {return Get ("Property0Updated"); }
            }
        public static string Property0RemovedFrom1Class
            {
            get {return Get ("Property0RemovedFrom1Class"); }
            }
        public static string Property0AddedTo1Class
            {
            get {return Get ("Property0AddedTo1Class"); }
            }
        /// <summary>
        /// These two keys cover rules on the first character of a property name and of a display
        /// label.
        /// </summary>
        public static string PropertyNameCannotStartFromDigit
            {
            get {return Get ("PropertyNameCannotStartFromDigit"); }
            }
        public static string DisplayLabelCannotStartFromSpace
            {
            get {return Get ("DisplayLabelCannotStartFromSpace"); }
            }
        /// <summary>
        /// These keys cover occurrence bounds, checked singly and then as a pair within a named
        /// property.
        /// </summary>
        public static string InvalidMaxOccursValue0 
            {
            get {return Get ("InvalidMaxOccursValue0"); }
            }
        public static string InvalidMinOccursValue0
            {
            get {return Get ("InvalidMinOccursValue0"); }
            }
        public static string InvalidValuesMinOccurs0MaxOccurs1In2Property
            {
            get {return Get ("InvalidValuesMinOccurs0MaxOccurs1In2Property"); }
            }
        /// <summary>
        /// These messages cover a new property that lacks a name or a type.
        /// </summary>
        public static string NameOfNewPropertyIsNotSpecified
            {
            get {return Get ("NameOfNewPropertyIsNotSpecified"); }
            }
        public static string TypeOfNewPropertyIsNotSpecified
            {
            get {return Get ("TypeOfNewPropertyIsNotSpecified"); }
            }
        /// <summary>
        /// These cover min and max value combinations, including the array case.
        /// </summary>
        public static string Invalid0MinMaxValuesCombination
            {
            get {return Get ("Invalid0MinMaxValuesCombination"); }
            }
        public static string InvalidMinMaxIsArray
            {
            get {return Get ("InvalidMinMaxIsArray"); }
            }
        /// <summary>
        /// These keys cover overwriting and duplicate properties within a class.
        /// </summary>
        public static string OverWritingProperty
            {
            get {return Get ("OverWritingProperty"); }
            }
        public static string Class0AlreadyContainsProperty1
            {
            get {return Get ("Class0AlreadyContainsProperty1"); }
            }
        public static string PropertyAlreadyInClass
            {
            get {return Get ("PropertyAlreadyInClass"); }
            }
        public static string IncorrectPropertyName
            {
            get {return Get ("IncorrectPropertyName"); }
            }
        /// <summary>
        /// The underscore prefix follows the same identifier rule as _0Property.
        /// </summary>
        public static string _0Class
            {
            get {return Get ("_0Class"); }
            }
        /// <summary>
        /// Keys from here on concern class-level operations: base classes, renaming, finding,
        /// adding to and creating within a schema.
        /// </summary>
        public static string BaseClass0CouldNotBeFound
            {
            get {return Get ("BaseClass0CouldNotBeFound"); }
            }
        public static string ErrorCommittingChangesInClass0
            {
            get {return Get ("ErrorCommittingChangesInClass0"); }
            }
        public static string CannotRenameClass0
            {
            get {return Get ("CannotRenameClass0"); }
            }
        public static string CannotAddBaseClass0ToClass1
            {
            get {return Get ("CannotAddBaseClass0ToClass1"); }
            }
        public static string CannotFindClass0InSchema1
            {
            get {return Get ("CannotFindClass0InSchema1"); }
            }
        public static string CannotAddClass0ToSchema1
            {
            get {return Get ("CannotAddClass0ToSchema1"); }
            }
        public static string CannotCreateClass0
            {
            get {return Get ("CannotCreateClass0"); }
            }
        /// <summary>
        /// This is the message for a disallowed mix of the three class flags named in the key.
        /// </summary>
        public static string InvalidCombinationOfFlagsIsDomain0IsStruct1IsCustomAttribute2
            {
            get {return Get ("InvalidCombinationOfFlagsIsDomain0IsStruct1IsCustomAttribute2"); }
            }

        /// <summary>
        /// This run reports class sorting and the add, remove and update outcomes for classes in
        /// schemas and in relationship ends.
        /// </summary>
        public static string ClassSortFailed
            {
            get {return Get ("ClassSortFailed"); }
            }
        public static string Class0Updated
            {
            get {return Get ("Class0Updated"); }
            }
        public static string Class0AddedTo1Schema
            {
            get {return Get ("Class0AddedTo1Schema"); }
            }
        public static string Class0AddedToSourceOf1Relationship
            {
            get {return Get ("Class0AddedToSourceOf1Relationship"); }
            }
        public static string Class0AddedToTargetOf1Relationship
            {
            get {return Get ("Class0AddedToTargetOf1Relationship"); }
            }
        public static string Class0RemovedFrom1Schema
            {
            get {return Get ("Class0RemovedFrom1Schema"); }
            }
        public static string Class0RemovedFromSourceOf1Relationship
            {
            get {return Get ("Class0RemovedFromSourceOf1Relationship"); }
            }
        public static string Class0RemovedFromTargetOf1Relationship
            {
            get {return Get ("Class0RemovedFromTargetOf1Relationship"); }
            }
        /// <summary>
        /// These two report base class removal and addition.
        /// </summary>
        public static string BaseClass0RemovedFromClass1
            {
            get {return Get ("BaseClass0RemovedFromClass1"); }
            }
        public static string BaseClass0AddedToClass1
            {
            get {return Get ("BaseClass0AddedToClass1"); }
            }
        public static string Class0IsNotFound
            {
            get {return Get ("Class0IsNotFound"); }
            }
        /// <summary>
        /// This run covers lookup failures and refusals when adding relationship base classes,
        /// overwriting or duplicating classes, and a domain class check.
        /// </summary>
        public static string CannotAddRelationShipBaseClass
            {
            get {return Get ("CannotAddRelationShipBaseClass"); }
            }
        public static string OverWritingClass
            {
            get {return Get ("OverWritingClass"); }
            }
        public static string ClassAlreadyInSchema
            {
            get {return Get ("ClassAlreadyInSchema"); }
            }
        public static string IsDomainClassIncorrect
            {
            get {return Get ("IsDomainClassIncorrect"); }
            }
        /// <summary>
        /// This lowercase key is distinct from SourceOf0RelationshipUpdated below. The two differ
        /// in case and suffix, and each needs its own resource entry.
        /// </summary>
        public static string sourceOf0Relationship
            {
            get {return Get ("sourceOf0Relationship"); }
            }
        public static string SourceOf0RelationshipUpdated
            {
            get {return Get ("SourceOf0RelationshipUpdated"); }
            }
        public static string TargetOf0RelationshipUpdated
            {
            get {return Get ("TargetOf0RelationshipUpdated"); }
            }
        /// <summary>
        /// This is the lowercase counterpart on the target side, separate from
        /// TargetOf0RelationshipUpdated above.
        /// </summary>
        public static string targetOf0Relationship
            {
            get {return Get ("targetOf0Relationship"); }
            }
        /// <summary>
        /// Keys from here to the schema section cover failures in finding relationship classes and
        /// in adding to or committing either relationship end.
        /// </summary>
        public static string CannotFindRelationshipClass0InSchema1
            {
            get {return Get ("CannotFindRelationshipClass0InSchema1"); }
            }
        public static string CannotAddClass0ToSourceOf1Relationship
            {
            get {return Get ("CannotAddClass0ToSourceOf1Relationship"); }
            }
        public static string CannotAddClass0ToTargetOf1Relationship
            {
            get {return Get ("CannotAddClass0ToTargetOf1Relationship"); }
            }
        public static string ErrorCommittingChangesInSourceOf0Relationship
            {
            get {return Get ("ErrorCommittingChangesInSourceOf0Relationship"); }
            }
        public static string ErrorCommittingChangesInTargetOf0Relationship
            {
            get {return Get ("ErrorCommittingChangesInTargetOf0Relationship"); }
            }

        /// <summary>
        /// The schema section starts here, with the same underscore rule for a leading digit.
        /// </summary>
        public static string _0Schema 
            {
            get { return Get ("_0Schema"); }
            }
        public static string Schema0AlreadyContainsClass1 
            {
            get { return Get ("Schema0AlreadyContainsClass1"); }
            }
        public static string ErrorCommittingChangesInSchema0
            {
            get {return Get ("ErrorCommittingChangesInSchema0"); }
            }
        public static string Schema0Updated
            {
            get {return Get ("Schema0Updated"); }
            }
        public static string CannotCreateSchema0
            {
            get {return Get ("CannotCreateSchema0"); }
            }
        /// <summary>
        /// These messages cover schema opening, existence, adding or removing through the
        /// persistence provider, and the meta schema.
        /// </summary>
        public static string Schema0IsNotExplicitlyOpened
            {
            get {return Get ("Schema0IsNotExplicitlyOpened"); }
            }
        public static string Schema0AlreadyExists
            {
            get {return Get ("Schema0AlreadyExists"); }
            }
        public static string CannotAddRemoveSchemasViaPersistenceProvider
            {
            get {return Get ("CannotAddRemoveSchemasViaPersistenceProvider"); }
            }
        public static string CannotFindMetaSchema 
            {
            get {return Get ("CannotFindMetaSchema"); }
            }
        public static string Schema0NotSupplemental
            {
            get {return Get ("CannotFindMetaSchema"); }
            }
    
        /// <summary>
        /// Keys from here to the provider ID cover custom attribute lookup, removal, update,
        /// addition and commit failures.
        /// </summary>
        public static string CannotFindCustomAttributeID0 
            {
            get {return Get ("CannotFindCustomAttributeID0"); }
            }
        public static string CustomAttribute0RemovedFrom 
            {
            get {return Get ("CustomAttribute0RemovedFrom"); }
            }
        public static string CustomAttribute0Of1Updated 
            {
            get {return Get ("CustomAttribute0Of1Updated"); }
            }
        public static string CustomAttribute0AddedTo
            {
            get {return Get ("CustomAttribute0AddedTo"); }
            }
        public static string ErrorCommittingChangesInCustomAttributeID0
            {
            get {return Get ("ErrorCommittingChangesInCustomAttributeID0"); }
            }
        public static string CannotFindCustomAttribute0In
            {
            get {return Get ("CannotFindCustomAttribute0In"); }
            }
        /// <summary>
        /// The provider ID is read from the resource table like the messages. It is not a
        /// compile-time constant and equals whatever that resource entry holds.
        /// </summary>
        public static string ECCLASSEDITOR_PERSISTENCE_PROVIDER_ID 
            {
            get {return Get ("ECCLASSEDITOR_PERSISTENCE_PROVIDER_ID"); }
            }
        /// <summary>
        /// These two keys cover lower and upper limits on the element count of an array property.
        /// </summary>
        public static string Property0CannotHaveLessThan1ElementsInArray 
            {
            get {return Get ("Property0CannotHaveLessThan1ElementsInArray"); }
            }
        public static string Property0CannotHaveGreaterThan1ElementsInArray 
            {
            get {return Get ("Property0CannotHaveGreaterThan1ElementsInArray"); }
            }
        }
    }

/*
 * Checks edits made in the class editor before they are stored. PropValidator's static methods
 * each take the property value being changed and the proposed new value, and refuse it by throwing
 * ECObjectsException.Validation. The name checks also carry the display label along when it still
 * matched the old name. The occurrence checks read the sibling MinOccurs, MaxOccurs and IsArray
 * values from the same container. ECExpressionValidator is set up per edited
 * CalculatedECPropertySpecification instance: SetValidator installs a delegate on its ECExpression
 * property and marks the instance through extended data, and Dispose removes both.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Bentley.ECObjects;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Standards;
using Bentley.ECObjects.Formatting.Schema;
using Bentley.ECObjects.Formatting.Presentation;

using Bentley.EC.Persistence;
using Bentley.EC.Persistence.Common.Query;
using Bentley.EC.Persistence.Custom.SimpleSchemaDefinition;
using Bentley.EC.Persistence.ECSchemaPlugin;
using Bentley.ECObjects.Schema.ClassHierarchy;
using Bentley.ECSystem.Session;
using Bentley.Exceptions;
using System.Drawing.Design;
using Bentley.Logging;


namespace Bentley.EC.ClassEditor.Persistence
    {
    #region PropValidator
    /// <summary>
    /// Each method has the same (property value, new value) parameters as the delegates
    /// ECExpressionValidator installs. Returning normally accepts the value, and throwing
    /// ECObjectsException.Validation refuses it.
    /// </summary>
    internal class PropValidator
        {
        /// <summary>
        /// Runs only after the new name has passed validation. It reads the old name from propValue
        /// before the change and moves DisplayLabel along only if the label still equals it. For
        /// example, name "Pipe" with label "Pipe" renamed to "Duct" gives label "Duct", while a
        /// label already edited to "Main pipe" is left alone. A null old value changes nothing.
        /// </summary>
        private static void SynchDisplayLabel (IECPropertyValue propValue, String newName)
            {
            if (propValue.IsNull)
                return;
            String pvName = propValue.StringValue;
            IECInstance cont = propValue.Container as IECInstance;
            String lbl = (String)cont["DisplayLabel"].StringValue;
            if (pvName == lbl)
                cont["DisplayLabel"].StringValue = newName;
            }

        /// <summary>
        /// Only formatted into the error message text. Whether a name is valid is decided by
        /// ECNameValidation.IsValid in ValidateName, not by this list.
        /// </summary>
        private static char[] s_illegalChars = new char[]{
            ',',
            '<',
            '>',
            '+',
            '-',
            '*',
            '/',
            '&',
            '%',
            '|',
            '^',
            '~',
            '!',
            '=',
            ':',
            '[',
            ']',
            '{',
            '}',
            '(',
            ')',
            '"',
            '\\',
            '.'
            };

        /// <summary>
        /// Schema and class names get the identical check and label sync.
        /// </summary>
        internal static void ValidateSchemaName (IECPropertyValue propVal, Object value)
            {
            String name = Convert.ToString (value);
            ValidateName (name);
            SynchDisplayLabel (propVal, name);
            }

        internal static void ValidateClassName (IECPropertyValue propVal, Object value)
            {
            String name = Convert.ToString (value);
            ValidateName (name);
            SynchDisplayLabel (propVal, name);
            }

        internal static void ValidatePropertyName (IECPropertyValue propVal, Object value)
            {
            String name = Convert.ToString (value);
            // Checked before ValidateName so a leading digit gets its own specific message. A null
            // or empty name skips this test and is left to ValidateName.
            if (!String.IsNullOrEmpty (name) && Char.IsDigit (name[0]))
                {
                String msg = String.Format (Strings.IncorrectNameSyntax0, name) + " " + Strings.PropertyNameCannotStartFromDigit;
                throw new Bentley.ECObjects.ECObjectsException.Validation (msg);
                }

            ValidateName (name);
            SynchDisplayLabel (propVal, name);
            }

        /// <summary>
        /// Used for both MinOccurs and MaxOccurs, told apart by propVal.AccessString. Any failure
        /// inside the try, including a parse or overflow error from a non-numeric or negative
        /// value, is rewrapped as a Validation error with the MinOccurs or MaxOccurs message.
        /// </summary>
        internal static void ValidateArrayPropertyCount (IECPropertyValue propVal, Object value)
            {
            String ErrorMsgTitle;
            try
                {
                // Any value other than the unbounded text must be below 2^31. For example,
                // "3000000000" is rejected here. This bound also lets the Int32 conversions
                // further down succeed.
                if (Strings.Unbounded != value.ToString() && Convert.ToUInt64(value) >= 0x80000000)
                    throw new ProgrammerException();

                // MinOccurs only has to parse as uint, so 0 is allowed. For MaxOccurs, 0 is
                // refused unless the value is the unbounded text.
                if (propVal.AccessString == "MinOccurs")
                   uint.Parse(value.ToString());                                  
                else if (Strings.Unbounded != value.ToString() && uint.Parse(value.ToString()) == 0)
                    throw new ProgrammerException();

                }
            catch (Exception exc)
                {
                // Any access string other than "MinOccurs" gets the MaxOccurs message.
                ErrorMsgTitle = propVal.AccessString == "MinOccurs" ? Strings.InvalidMinOccursValue0 : Strings.InvalidMaxOccursValue0;
                throw new Bentley.ECObjects.ECObjectsException.Validation(String.Format (CultureInfo.CurrentUICulture, ErrorMsgTitle, value), exc);
                }

            // Sibling values are read from the same container so the new value can be checked
            // against the current state of the other two.
            IECPropertyValue maxOccursPropVal = propVal.Container.GetPropertyValue ("MaxOccurs"); 
            IECPropertyValue minOccursPropVal = propVal.Container.GetPropertyValue ("MinOccurs"); 
            IECPropertyValue isArrayPropVal = propVal.Container.GetPropertyValue ("IsArray");


            // When IsArray is present and not 1, both counts must be exactly the string "1", so a
            // value such as "01" is refused.
            if (isArrayPropVal != null && !isArrayPropVal.IsNull && (int)isArrayPropVal.IntValue != 1)
                {
                if (propVal.AccessString == "MinOccurs" || propVal.AccessString == "MaxOccurs")
                    {
                    if ("1" != value.ToString())
                        {
                        throw new Bentley.ECObjects.ECObjectsException.Validation(String.Format (CultureInfo.CurrentUICulture, Strings.InvalidMinMaxIsArray));
                        }

                    }
                }

            // Setting MinOccurs above a bounded MaxOccurs is refused. For example, MaxOccurs "5"
            // and a new MinOccurs of 7 gives 5 < 7, which throws.
            if (maxOccursPropVal != null && !maxOccursPropVal.IsNull && Strings.Unbounded != maxOccursPropVal.StringValue && propVal.AccessString == "MinOccurs" && Convert.ToUInt32(maxOccursPropVal.StringValue) < Convert.ToUInt32(value))
                throw new Bentley.ECObjects.ECObjectsException.Validation(String.Format (CultureInfo.CurrentUICulture, Strings.Invalid0MinMaxValuesCombination, value));

            // Setting a bounded MaxOccurs below the current MinOccurs is refused. For example,
            // MinOccurs "3" and a new MaxOccurs of 2 gives 3 > 2, which throws.
            if (minOccursPropVal != null && !minOccursPropVal.IsNull && Strings.Unbounded != value.ToString() && propVal.AccessString == "MaxOccurs" && (Int32)Convert.ToInt32(minOccursPropVal.StringValue) > (Int32)Convert.ToInt32(value))
                throw new Bentley.ECObjects.ECObjectsException.Validation(String.Format (CultureInfo.CurrentUICulture, Strings.Invalid0MinMaxValuesCombination, value));
            }

        internal static void ValidateClassPropDisplayLabel (IECPropertyValue propVal, Object value)
            {
            // Convert.ToString returns an empty string for null, so a missing label passes. Only a
            // leading space is refused.
            String displayLabel = Convert.ToString (value, CultureInfo.CurrentUICulture);
            //for a class property display label could be empty
            if  (displayLabel.StartsWith (" ",StringComparison.CurrentCulture))
                {
                String msg = String.Format(CultureInfo.CurrentUICulture,Strings.IncorrectNameSyntax0, displayLabel) + " " + Strings.DisplayLabelCannotStartFromSpace;
                throw new Bentley.ECObjects.ECObjectsException.Validation (msg);
                }

           }

        /// <summary>
        /// Same leading-space rule as ValidateClassPropDisplayLabel.
        /// </summary>
        internal static void ValidateSchemaDisplayLabel (IECPropertyValue propVal, Object value)
            {
            String displayLabel = Convert.ToString (value, CultureInfo.CurrentUICulture);
            //for a schema,display label cannot start with space.
            if (displayLabel.StartsWith (" ",StringComparison.CurrentCulture))
                {
                String msg = String.Format(CultureInfo.CurrentUICulture,Strings.IncorrectNameSyntax0, displayLabel) + " " + Strings.DisplayLabelCannotStartFromSpace;
                throw new Bentley.ECObjects.ECObjectsException.Validation (msg);
                }
            }

        internal static void ValidateIsArrayProperty (IECPropertyValue propVal, Object value)
            {
            IECPropertyValue maxOccursPropVal = propVal.Container.GetPropertyValue ("MaxOccurs"); 
            IECPropertyValue minOccursPropVal = propVal.Container.GetPropertyValue ("MinOccurs"); 

            // Turning IsArray off resets both counts to "1". This keeps them within the non-array
            // rule that ValidateArrayPropertyCount enforces. Turning it on changes nothing.
            // MinOccurs goes first: lowering MaxOccurs first is refused while MinOccurs is above 1.
            if (!(Boolean) value)
                {
                if (minOccursPropVal != null && (!minOccursPropVal.IsNull && "1" != minOccursPropVal.StringValue))
                    {
                    minOccursPropVal.StringValue = "1";
                    }
                if (maxOccursPropVal != null && (!maxOccursPropVal.IsNull && "1" != maxOccursPropVal.StringValue))
                    {
                    maxOccursPropVal.StringValue = "1";
                    }
                }

            return;
            }

        private static void ValidateName(string name)
            {
            // On failure the message names the rejected name and then appends the digit rule and
            // the s_illegalChars list.
            if (!Bentley.ECObjects.Schema.ECNameValidation.IsValid(name))
                {
                String err = String.Format(CultureInfo.CurrentUICulture, Strings.IncorrectNameSyntax0, name);
                err += " " + String.Format(CultureInfo.CurrentUICulture, Strings.ItShouldNotStartFromDigitAndShouldNotContainTheFollowingCharacters0, new string(s_illegalChars));
                throw new Bentley.ECObjects.ECObjectsException.Validation(err);
                }
            }
        } // PropValidator
    #endregion PropValidator

    /// <summary>
    /// Validates that a "CalculatedECPropertySpecification" ECExpression is syntactically valid.
    /// </summary>
    public class ECExpressionValidator : IDisposable
        {
        /// <summary>
        /// Extended-data key that marks an instance as one this validator is currently attached to.
        /// The installed delegates act only on instances carrying it.
        /// </summary>
        private const string VALIDATE_KEY = "Validate";

        ECSession m_session;
        IECProperty m_propertyToValidate;
        IECProperty m_calculatedECExpressionOwner;
        IECInstance m_calculatedECPropertySpecificationInstance;

        /// <summary>
        /// Suppress needless validations
        /// </summary>
        /// <param name="inst">The instance being edited</param>
        /// <returns>true if a validation is required</returns>
        public static bool NeedsValidation(IECInstance inst)
            {
            // True only when the instance's class is the standard
            // CalculatedECPropertySpecification custom attribute class, so callers can skip
            // SetValidator for any other instance.
            IECClass calcECProperySpec = StandardSchemas.Bentley_Standard_CustomAttributes[typeof (CalculatedECPropertySpecification).Name];
            return ECClassHelper.AreEqual(inst.ClassDefinition, calcECProperySpec);
            }

        private bool IsOnSupplementalSchema()
            {
            SupplementalSchemaMetaData metaData = null;
            // The null checks return false rather than throw when the owner or its class or schema
            // is missing. The metadata read out is discarded, because only whether the schema
            // carries supplemental metadata matters.
            return m_calculatedECExpressionOwner != null &&
                m_calculatedECExpressionOwner.ClassDefinition != null &&
                m_calculatedECExpressionOwner.ClassDefinition.Schema != null &&
                SupplementalSchemaMetaData.TryGetFromSchema ( m_calculatedECExpressionOwner.ClassDefinition.Schema, out metaData);
            }

        /// <summary>
        /// Sets validator on ECExpression
        /// </summary>
        /// <param name="session">Session for parsing</param>
        /// <param name="inst">The instance being edited</param>
        /// <param name="calculatedECExpressionOwner">The property with the calculate ECExpression</param>
        public void SetValidator ( ECSession session, IECInstance inst, IECProperty calculatedECExpressionOwner )
            {
            // The validator is installed on the ECExpression property of the class definition,
            // which other instances of that class may share. The VALIDATE_KEY entry added here is
            // what lets the delegates ignore instances that SetValidator was not given.
            m_calculatedECPropertySpecificationInstance = inst;
            m_calculatedECPropertySpecificationInstance.ExtendedDataValueSetter.Add ( VALIDATE_KEY, null );
            m_propertyToValidate = inst.ClassDefinition["ECExpression"];
            m_session = session;
            m_calculatedECExpressionOwner = calculatedECExpressionOwner;

            // Expressions on a supplemental schema are not syntax-checked. Edits to them only
            // raise SupplementalECExpressionEdited.
            if (!IsOnSupplementalSchema())
                m_propertyToValidate.Validator = new IECValidatorDelegate ( EvaluateECExpression );
            else
                m_propertyToValidate.Validator = new IECValidatorDelegate ( WarnAboutSupplementalSchemaECExpression );
            }

        /// <summary>
        /// Undoes SetValidator: it clears the delegate, removes the marker key and drops all
        /// references. The null checks let it run again, or before any SetValidator call, without
        /// failing.
        /// </summary>
        private void ResetValidator()
            {
            if ( m_propertyToValidate != null )
                {
                m_propertyToValidate.Validator = null;
                m_propertyToValidate = null;
                }

            m_session = null;

            if ( m_calculatedECPropertySpecificationInstance != null )
                {
                m_calculatedECPropertySpecificationInstance.ExtendedData.Remove ( VALIDATE_KEY );
                m_calculatedECPropertySpecificationInstance = null;
                }

            m_calculatedECExpressionOwner = null;
            }

        #region IDisposable Members

        /// <summary>
        /// Disposes of this instance of an ECExpressionValidator - call this when done with the validator and it's
        /// target.
        /// </summary>
        public void Dispose()
            {
            Dispose ( true );
            GC.SuppressFinalize ( this );
            }

        /// <summary>
        /// The standard dispose implementation used for clean up.
        /// </summary>
        /// <param name="disposing">True if currently disposing the validator object</param>
        protected void Dispose(bool disposing)
            {
            // With disposing false nothing is released.
            if ( disposing )
                {
                ResetValidator();
                }
            }
        #endregion

        private void EvaluateECExpression ( IECPropertyValue propertyValue, object value )
            {
            // don't evaluate unless it has already been evaluated
            if (!propertyValue.Instance.ExtendedData.ContainsKey (VALIDATE_KEY))
                return;

            String expression = Convert.ToString ( value, CultureInfo.CurrentUICulture );

            // An empty expression, an instance without an InstanceId, or a missing owner is
            // accepted without parsing.
            if ( String.IsNullOrEmpty ( expression )
                || string.IsNullOrEmpty ( propertyValue.Instance.InstanceId )
                || null == m_calculatedECExpressionOwner)
                return;

            string errorMessage;
            // Syntax is checked in the context of the owning property, and the parser's error
            // message becomes the Validation error text.
            if (!CalculatedECPropertySpecification.ValidateExpressionSyntax(expression, m_calculatedECExpressionOwner, out errorMessage))
                {
                throw new ECObjectsException.Validation(errorMessage);
                }
            }

        /// <summary>
        /// Tells listeners when supplemental ECExpression is edited.
        /// </summary>
        public event SupplementalECExpressionEditedHandler SupplementalECExpressionEdited; /*only used if the ECExpression is on a supplemental schema */

        /// <summary>
        /// Handler for edits on supplemental ECExpressions.
        /// </summary>
        public delegate void SupplementalECExpressionEditedHandler (object sender, EventArgs e);

        private void WarnAboutSupplementalSchemaECExpression ( IECPropertyValue propertyValue, object value )
            {
            // don't notfiy unless it has already been evaluated
            if (null != SupplementalECExpressionEdited && propertyValue.Instance.ExtendedData.ContainsKey (VALIDATE_KEY))
                {
                SupplementalECExpressionEdited ( this, new EventArgs() );
                }
            }
        } // ECExpressionValidator
    }

/*
 * Builds a record by adding string fields to the inherited Fields collection from an array of
 * feature codes. A feature whose attribute names are all empty gets its own Code field, plus one
 * field for each attribute with a non-empty formatted value. Any other feature has its code and
 * attribute values joined with "|" into a running string, which is then added as a Code field.
 */
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Vce.Data.SDMS
{
    internal class CodeRecord : Record
    {
        /// <summary>
        /// CodeRecord
        /// </summary>
        /// <param name="featureCodes">points codes</param>
        public CodeRecord(IFeatureCode[] featureCodes) : base(0u)
        {
            // Kept across all iterations, so each pipe-joined Code field also holds the codes of
            // earlier features with named attributes.
            string strCode = string.Empty;

            for (int i = 0; i < featureCodes.Length; i++)
            {
                IFeatureCode featureCode = featureCodes[i];

                //Check if Code
                bool bIsCode = true;
                IAttributeBase[] pCodedAttributes = featureCode.Attributes;
                for (int j = 0; j < pCodedAttributes.Length; j++)
                {
                    // A feature with no attributes stays in the first branch, because this loop
                    // never runs.
                    if (pCodedAttributes[j].Name.Length != 0)
                    {
                        bIsCode = false;
                        break;
                    }
                }
                if (bIsCode)
                {
                    //create code field
                    Fields.Add(new StringField(FieldId.Code, featureCode.Code));

                    //Attributes
                    pCodedAttributes = featureCode.Attributes;
                    for (int j = 0; j < pCodedAttributes.Length; j++)
                    {
                        IAttributeBase pCodedAttr = pCodedAttributes[j];

                        //Do not add attribute and value if empty.
                        if (!string.IsNullOrEmpty(pCodedAttr.GetFormattedValue()))
                        {
                            if (!string.Empty.Equals(pCodedAttr.GetFormattedValue()))
                            {
                                Fields.Add(new StringField(pCodedAttr.Name + FieldId.Attributes, pCodedAttr.GetFormattedValue()));
                            }
                        }
                    }
                }
                else
                {
                    //create code field
                    strCode += (strCode.Length > 0 ? "|" : string.Empty);
                    strCode += featureCode.Code;

                    //Attributes
                    pCodedAttributes = featureCode.Attributes;
                    for (int j = 0; j < pCodedAttributes.Length; j++)
                    {
                        IAttributeBase pCodedAttr = pCodedAttributes[j];
                        // Every value is appended, even an empty one. For example, code A with
                        // values 1 and empty gives A|1|.
                        strCode += "|" + pCodedAttr.GetFormattedValue();
                    }
                    // A Code field is added for each such feature. For A with value 1 followed by
                    // B with value 2, the fields are A|1 and then A|1|B|2.
                    Fields.Add(new StringField(FieldId.Code, strCode));
                }
            }
        }
    }
}

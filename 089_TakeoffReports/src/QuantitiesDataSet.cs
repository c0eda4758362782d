namespace Takeoff.Reports {
    using System;
    using System.Data;
    using System.IO;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Diagnostics;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Drawing.Design;

    public partial class QuantitiesDataSet : DataSet, IQuantitiesDataSet {
        public partial class DesignLengthWithCrossSectionalAreaQuantitiesDataTable : TypedTableBase<DesignLengthWithCrossSectionalAreaQuantitiesRow> {
            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                columnUserCategory = Columns["UserCategory"];
                columnAOI = Columns["AOI"];
                columnImprovement = Columns["Improvement"];
                columnMaterial = Columns["Material"];
                columnIsMaterial = Columns["IsMaterial"];
                columnLength = Columns["Length"];
                columnDisplayLength = Columns["DisplayLength"];
                columnLengthType = Columns["LengthType"];
                columnArea = Columns["Area"];
                columnDisplayArea = Columns["DisplayArea"];
                columnAreaType = Columns["AreaType"];
                columnVolume = Columns["Volume"];
                columnDisplayVolume = Columns["DisplayVolume"];
                columnVolumeType = Columns["VolumeType"];
                columnUnitPrice = Columns["UnitPrice"];
                columnPrice = Columns["Price"];
                columnSupCFactor = Columns["SupCFactor"];
                columnSupplementalAmount = Columns["SupplementalAmount"];
                columnSupplementalUnit = Columns["SupplementalUnit"];
                columnLayerCategory = Columns["LayerCategory"];
                columnSlopeLengthFlag = Columns["SlopeLengthFlag"];
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                columnUserCategory = new DataColumn("UserCategory", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserCategory);
                columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                Columns.Add(columnAOI);
                columnImprovement = new DataColumn("Improvement", typeof(string), null, MappingType.Element);
                Columns.Add(columnImprovement);
                columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                Columns.Add(columnMaterial);
                columnIsMaterial = new DataColumn("IsMaterial", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsMaterial);
                columnLength = new DataColumn("Length", typeof(double), null, MappingType.Element);
                Columns.Add(columnLength);
                columnDisplayLength = new DataColumn("DisplayLength", typeof(string), null, MappingType.Element);
                Columns.Add(columnDisplayLength);
                columnLengthType = new DataColumn("LengthType", typeof(int), null, MappingType.Element);
                Columns.Add(columnLengthType);
                columnArea = new DataColumn("Area", typeof(double), null, MappingType.Element);
                Columns.Add(columnArea);
                columnDisplayArea = new DataColumn("DisplayArea", typeof(string), null, MappingType.Element);
                Columns.Add(columnDisplayArea);
                columnAreaType = new DataColumn("AreaType", typeof(int), null, MappingType.Element);
                Columns.Add(columnAreaType);
                columnVolume = new DataColumn("Volume", typeof(double), null, MappingType.Element);
                Columns.Add(columnVolume);
                columnDisplayVolume = new DataColumn("DisplayVolume", typeof(string), null, MappingType.Element);
                Columns.Add(columnDisplayVolume);
                columnVolumeType = new DataColumn("VolumeType", typeof(int), null, MappingType.Element);
                Columns.Add(columnVolumeType);
                columnUnitPrice = new DataColumn("UnitPrice", typeof(string), null, MappingType.Element);
                Columns.Add(columnUnitPrice);
                columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                Columns.Add(columnPrice);
                columnSupCFactor = new DataColumn("SupCFactor", typeof(string), null, MappingType.Element);
                Columns.Add(columnSupCFactor);
                columnSupplementalAmount = new DataColumn("SupplementalAmount", typeof(double), null, MappingType.Element);
                Columns.Add(columnSupplementalAmount);
                columnSupplementalUnit = new DataColumn("SupplementalUnit", typeof(string), null, MappingType.Element);
                Columns.Add(columnSupplementalUnit);
                columnLayerCategory = new DataColumn("LayerCategory", typeof(string), null, MappingType.Element);
                Columns.Add(columnLayerCategory);
                columnSlopeLengthFlag = new DataColumn("SlopeLengthFlag", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSlopeLengthFlag);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public DesignLengthWithCrossSectionalAreaQuantitiesRow NewDesignLengthWithCrossSectionalAreaQuantitiesRow() {
                return (DesignLengthWithCrossSectionalAreaQuantitiesRow)NewRow();
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DesignLengthWithCrossSectionalAreaQuantitiesRow(builder);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override Type GetRowType() {
                return typeof(DesignLengthWithCrossSectionalAreaQuantitiesRow);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if (lq != null) {
                    lq(this, new DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent((DesignLengthWithCrossSectionalAreaQuantitiesRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if (lp != null) {
                    lp(this, new DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent((DesignLengthWithCrossSectionalAreaQuantitiesRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if (ls != null) {
                    ls(this, new DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent((DesignLengthWithCrossSectionalAreaQuantitiesRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if (lr != null) {
                    lr(this, new DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent((DesignLengthWithCrossSectionalAreaQuantitiesRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveDesignLengthWithCrossSectionalAreaQuantitiesRow(DesignLengthWithCrossSectionalAreaQuantitiesRow row) {
                Rows.Remove(row);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType xmlSchemaComplexType = new XmlSchemaComplexType();
                XmlSchemaSequence xmlSchemaSequence = new XmlSchemaSequence();
                QuantitiesDataSet quantitiesDataSet = new QuantitiesDataSet();
                XmlSchemaAny xmlSchemaAny = new XmlSchemaAny();
                xmlSchemaAny.Namespace = "##other";
                xmlSchemaAny.MinOccurs = 0m;
                xmlSchemaAny.MaxOccurs = decimal.MaxValue;
                xmlSchemaAny.ProcessContents = XmlSchemaContentProcessing.Lax;
                xmlSchemaSequence.Items.Add(xmlSchemaAny);
                XmlSchemaAny xmlSchemaAny2 = new XmlSchemaAny();
                xmlSchemaAny2.Namespace = "http://www.w3.org/XML/1998/namespace";
                xmlSchemaAny2.MinOccurs = 1m;
                xmlSchemaAny2.ProcessContents = XmlSchemaContentProcessing.Lax;
                xmlSchemaSequence.Items.Add(xmlSchemaAny2);
                XmlSchemaAttribute xmlSchemaAttribute = new XmlSchemaAttribute();
                xmlSchemaAttribute.Name = "SchemaId";
                xmlSchemaAttribute.FixedValue = quantitiesDataSet.Namespace;
                xmlSchemaComplexType.Attributes.Add(xmlSchemaAttribute);
                XmlSchemaAttribute xmlSchemaAttribute2 = new XmlSchemaAttribute();
                xmlSchemaAttribute2.Name = "namespace";
                xmlSchemaAttribute2.FixedValue = "urn:schemas-microsoft-com:xml-diffgram-v1";
                xmlSchemaComplexType.Attributes.Add(xmlSchemaAttribute2);
                xmlSchemaComplexType.Particle = xmlSchemaSequence;
                XmlSchema xmlSchema = quantitiesDataSet.GetSchemaSerializable();
                if (xs.Contains(xmlSchema.TargetNamespace)) {
                    MemoryStream memoryStream = new MemoryStream();
                    MemoryStream memoryStream2 = new MemoryStream();
                    try {
                        xmlSchema.Write(memoryStream);
                        IEnumerator enumerator = xs.Schemas(xmlSchema.TargetNamespace).GetEnumerator();
                        while (enumerator.MoveNext()) {
                            XmlSchema xmlSchema2 = (XmlSchema)enumerator.Current;
                            memoryStream2.SetLength(0L);
                            xmlSchema2.Write(memoryStream2);
                            if (memoryStream.Length != memoryStream2.Length)
                                continue;
                            memoryStream.Position = 0L;
                            memoryStream2.Position = 0L;
                            while (memoryStream.Position != memoryStream.Length && memoryStream.ReadByte() == memoryStream2.ReadByte()) {
                            }
                            if (memoryStream.Position == memoryStream.Length)
                                return xmlSchemaComplexType;
                        }
                    } finally {
                        if (memoryStream != null)
                            memoryStream.Close();
                        if (memoryStream2 != null)
                            memoryStream2.Close();
                    }
                }
                xs.Add(xmlSchema);
                return xmlSchemaComplexType;
            }
        }

        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public partial class TopsoilReplacementDataTable : TypedTableBase<TopsoilReplacementRow> {
            private DataColumn columnAOI;
            private DataColumn columnName;
            private DataColumn columnArea;
            private DataColumn columnSurfaceArea;
            private DataColumn columnPlanimetricArea;
            private DataColumn columnThickness;
            private DataColumn columnDisplayThickness;
            private DataColumn columnSerialNumber;
            private TopsoilReplacementRowChangeEventHandler lt;
            private TopsoilReplacementRowChangeEventHandler lu;
            private TopsoilReplacementRowChangeEventHandler lv;
            private TopsoilReplacementRowChangeEventHandler lw;

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public TopsoilReplacementDataTable() {
                TableName = "TopsoilReplacementDataTable";
                BeginInit();
                InitClass();
                EndInit();
            }
        }
    }
}

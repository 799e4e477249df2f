#pragma warning disable 1591

namespace MelroLin.Dataset {
    
    
    public partial class AccountingDataSet : global::System.Data.DataSet {
        
        private SUBCTADataTable tableSUBCTA;
        
        private ENTIDADESDataTable tableENTIDADES;
        
        private ASIENTODataTable tableASIENTO;
        
        private APUNTESDataTable tableAPUNTES;
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AccountingDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SUBCTADataTable SUBCTA {
            get {
                return this.tableSUBCTA;
            }
        }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ENTIDADESDataTable ENTIDADES {
            get {
                return this.tableENTIDADES;
            }
        }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ASIENTODataTable ASIENTO {
            get {
                return this.tableASIENTO;
            }
        }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public APUNTESDataTable APUNTES {
            get {
                return this.tableAPUNTES;
            }
        }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "AccountingDataSet";
            this.EnforceConstraints = true;
            this.tableSUBCTA = new SUBCTADataTable();
            base.Tables.Add(this.tableSUBCTA);
            this.tableENTIDADES = new ENTIDADESDataTable();
            base.Tables.Add(this.tableENTIDADES);
            this.tableASIENTO = new ASIENTODataTable();
            base.Tables.Add(this.tableASIENTO);
            this.tableAPUNTES = new APUNTESDataTable();
            base.Tables.Add(this.tableAPUNTES);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class SUBCTADataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnIDSUBCTA;
            
            private global::System.Data.DataColumn columnIDEJER;
            
            private global::System.Data.DataColumn columnROWID;
            
            private global::System.Data.DataColumn columnCOD;
            
            private global::System.Data.DataColumn columnTITULO;
            
            private global::System.Data.DataColumn columnCODDIVISA;
            
            private global::System.Data.DataColumn columnTPC;
            
            private global::System.Data.DataColumn columnTIPOIVA;
            
            private global::System.Data.DataColumn columnRECEQUIV;
            
            private global::System.Data.DataColumn columnIDSUBEQ;
            
            private global::System.Data.DataColumn columnHUELLASC;
            
            private global::System.Data.DataColumn columnESDIVISA;
            
            private global::System.Data.DataColumn columnPROYECTO;
            
            private global::System.Data.DataColumn columnSEGMENTO;
            
            private global::System.Data.DataColumn columnIDESTADOREGISTRO;
            
            private global::System.Data.DataColumn columnMETCOBRO;
            
            private global::System.Data.DataColumn columnMETCOBFRE;
            
            private global::System.Data.DataColumn columnIMPORTEMET;
            
            private global::System.Data.DataColumn columnSALDODEBE;
            
            private global::System.Data.DataColumn columnSALDOHABER;
            
            private global::System.Data.DataColumn columnFECHACREACION;
            
            private global::System.Data.DataColumn columnFECHAULTIMAMODIFICACION;
            
            private global::System.Data.DataColumn columnFECHAELIMINACION;
            
            private global::System.Data.DataColumn columnFECHAEXPORTACION;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SUBCTADataTable() {
                this.TableName = "SUBCTA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDSUBCTAColumn {
                get {
                    return this.columnIDSUBCTA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDEJERColumn {
                get {
                    return this.columnIDEJER;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ROWIDColumn {
                get {
                    return this.columnROWID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODColumn {
                get {
                    return this.columnCOD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TITULOColumn {
                get {
                    return this.columnTITULO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODDIVISAColumn {
                get {
                    return this.columnCODDIVISA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TPCColumn {
                get {
                    return this.columnTPC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TIPOIVAColumn {
                get {
                    return this.columnTIPOIVA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RECEQUIVColumn {
                get {
                    return this.columnRECEQUIV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDSUBEQColumn {
                get {
                    return this.columnIDSUBEQ;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HUELLASCColumn {
                get {
                    return this.columnHUELLASC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ESDIVISAColumn {
                get {
                    return this.columnESDIVISA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROYECTOColumn {
                get {
                    return this.columnPROYECTO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SEGMENTOColumn {
                get {
                    return this.columnSEGMENTO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDESTADOREGISTROColumn {
                get {
                    return this.columnIDESTADOREGISTRO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn METCOBROColumn {
                get {
                    return this.columnMETCOBRO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn METCOBFREColumn {
                get {
                    return this.columnMETCOBFRE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IMPORTEMETColumn {
                get {
                    return this.columnIMPORTEMET;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SALDODEBEColumn {
                get {
                    return this.columnSALDODEBE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SALDOHABERColumn {
                get {
                    return this.columnSALDOHABER;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHACREACIONColumn {
                get {
                    return this.columnFECHACREACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHAULTIMAMODIFICACIONColumn {
                get {
                    return this.columnFECHAULTIMAMODIFICACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHAELIMINACIONColumn {
                get {
                    return this.columnFECHAELIMINACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHAEXPORTACIONColumn {
                get {
                    return this.columnFECHAEXPORTACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SUBCTARow this[int index] {
                get {
                    return ((SUBCTARow)(this.Rows[index]));
                }
            }
            
            public event SUBCTARowChangeEventHandler SUBCTARowChanging;
            
            public event SUBCTARowChangeEventHandler SUBCTARowChanged;
            
            public event SUBCTARowChangeEventHandler SUBCTARowDeleting;
            
            public event SUBCTARowChangeEventHandler SUBCTARowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSUBCTARow(SUBCTARow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SUBCTARow NewSUBCTARow() {
                return ((SUBCTARow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SUBCTARow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SUBCTARow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SUBCTARowChanged != null)) {
                    this.SUBCTARowChanged(this, new SUBCTARowChangeEvent(((SUBCTARow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SUBCTARowChanging != null)) {
                    this.SUBCTARowChanging(this, new SUBCTARowChangeEvent(((SUBCTARow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SUBCTARowDeleted != null)) {
                    this.SUBCTARowDeleted(this, new SUBCTARowChangeEvent(((SUBCTARow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SUBCTARowDeleting != null)) {
                    this.SUBCTARowDeleting(this, new SUBCTARowChangeEvent(((SUBCTARow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDSUBCTA = new global::System.Data.DataColumn("IDSUBCTA", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDSUBCTA);
                this.columnIDEJER = new global::System.Data.DataColumn("IDEJER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDEJER);
                this.columnROWID = new global::System.Data.DataColumn("ROWID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROWID);
                this.columnCOD = new global::System.Data.DataColumn("COD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOD);
                this.columnTITULO = new global::System.Data.DataColumn("TITULO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTITULO);
                this.columnCODDIVISA = new global::System.Data.DataColumn("CODDIVISA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODDIVISA);
                this.columnTPC = new global::System.Data.DataColumn("TPC", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTPC);
                this.columnTIPOIVA = new global::System.Data.DataColumn("TIPOIVA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIPOIVA);
                this.columnRECEQUIV = new global::System.Data.DataColumn("RECEQUIV", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECEQUIV);
                this.columnIDSUBEQ = new global::System.Data.DataColumn("IDSUBEQ", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDSUBEQ);
                this.columnHUELLASC = new global::System.Data.DataColumn("HUELLASC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHUELLASC);
                this.columnESDIVISA = new global::System.Data.DataColumn("ESDIVISA", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnESDIVISA);
                this.columnPROYECTO = new global::System.Data.DataColumn("PROYECTO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROYECTO);
                this.columnSEGMENTO = new global::System.Data.DataColumn("SEGMENTO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEGMENTO);
                this.columnIDESTADOREGISTRO = new global::System.Data.DataColumn("IDESTADOREGISTRO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDESTADOREGISTRO);
                this.columnMETCOBRO = new global::System.Data.DataColumn("METCOBRO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMETCOBRO);
                this.columnMETCOBFRE = new global::System.Data.DataColumn("METCOBFRE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMETCOBFRE);
                this.columnIMPORTEMET = new global::System.Data.DataColumn("IMPORTEMET", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIMPORTEMET);
                this.columnSALDODEBE = new global::System.Data.DataColumn("SALDODEBE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSALDODEBE);
                this.columnSALDOHABER = new global::System.Data.DataColumn("SALDOHABER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSALDOHABER);
                this.columnFECHACREACION = new global::System.Data.DataColumn("FECHACREACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHACREACION);
                this.columnFECHAULTIMAMODIFICACION = new global::System.Data.DataColumn("FECHAULTIMAMODIFICACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHAULTIMAMODIFICACION);
                this.columnFECHAELIMINACION = new global::System.Data.DataColumn("FECHAELIMINACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHAELIMINACION);
                this.columnFECHAEXPORTACION = new global::System.Data.DataColumn("FECHAEXPORTACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHAEXPORTACION);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ENTIDADESDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnIDTPERS;
            
            private global::System.Data.DataColumn columnIDTRESID;
            
            private global::System.Data.DataColumn columnNIF;
            
            private global::System.Data.DataColumn columnNIF_OK;
            
            private global::System.Data.DataColumn columnIDPAIS;
            
            private global::System.Data.DataColumn columnHUELLAENT;
            
            private global::System.Data.DataColumn columnEMAIL;
            
            private global::System.Data.DataColumn columnTELEFONO;
            
            private global::System.Data.DataColumn columnIDTENT;
            
            private global::System.Data.DataColumn columnIDESTADOREGISTRO;
            
            private global::System.Data.DataColumn columnIDTDOCID;
            
            private global::System.Data.DataColumn columnREP14NIF;
            
            private global::System.Data.DataColumn columnREP14NOM;
            
            private global::System.Data.DataColumn columnFECHACREACION;
            
            private global::System.Data.DataColumn columnFECHAULTIMAMODIFICACION;
            
            private global::System.Data.DataColumn columnFECHAELIMINACION;
            
            private global::System.Data.DataColumn columnFECHAEXPORTACION;
            
            private global::System.Data.DataColumn columnIDEJER;
            
            private global::System.Data.DataColumn columnNOM_COM;
            
            private global::System.Data.DataColumn columnNOMBRE;
            
            private global::System.Data.DataColumn columnDIRECC;
            
            private global::System.Data.DataColumn columnCODPOST;
            
            private global::System.Data.DataColumn columnCIUDAD;
            
            private global::System.Data.DataColumn columnPROVIN;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ENTIDADESDataTable() {
                this.TableName = "ENTIDADES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDTPERSColumn {
                get {
                    return this.columnIDTPERS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDTRESIDColumn {
                get {
                    return this.columnIDTRESID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NIFColumn {
                get {
                    return this.columnNIF;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NIF_OKColumn {
                get {
                    return this.columnNIF_OK;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDPAISColumn {
                get {
                    return this.columnIDPAIS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HUELLAENTColumn {
                get {
                    return this.columnHUELLAENT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMAILColumn {
                get {
                    return this.columnEMAIL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TELEFONOColumn {
                get {
                    return this.columnTELEFONO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDTENTColumn {
                get {
                    return this.columnIDTENT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDESTADOREGISTROColumn {
                get {
                    return this.columnIDESTADOREGISTRO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDTDOCIDColumn {
                get {
                    return this.columnIDTDOCID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn REP14NIFColumn {
                get {
                    return this.columnREP14NIF;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn REP14NOMColumn {
                get {
                    return this.columnREP14NOM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHACREACIONColumn {
                get {
                    return this.columnFECHACREACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHAULTIMAMODIFICACIONColumn {
                get {
                    return this.columnFECHAULTIMAMODIFICACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHAELIMINACIONColumn {
                get {
                    return this.columnFECHAELIMINACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHAEXPORTACIONColumn {
                get {
                    return this.columnFECHAEXPORTACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDEJERColumn {
                get {
                    return this.columnIDEJER;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NOM_COMColumn {
                get {
                    return this.columnNOM_COM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NOMBREColumn {
                get {
                    return this.columnNOMBRE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DIRECCColumn {
                get {
                    return this.columnDIRECC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODPOSTColumn {
                get {
                    return this.columnCODPOST;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CIUDADColumn {
                get {
                    return this.columnCIUDAD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROVINColumn {
                get {
                    return this.columnPROVIN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ENTIDADESRow this[int index] {
                get {
                    return ((ENTIDADESRow)(this.Rows[index]));
                }
            }
            
            public event ENTIDADESRowChangeEventHandler ENTIDADESRowChanging;
            
            public event ENTIDADESRowChangeEventHandler ENTIDADESRowChanged;
            
            public event ENTIDADESRowChangeEventHandler ENTIDADESRowDeleting;
            
            public event ENTIDADESRowChangeEventHandler ENTIDADESRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddENTIDADESRow(ENTIDADESRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ENTIDADESRow NewENTIDADESRow() {
                return ((ENTIDADESRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ENTIDADESRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ENTIDADESRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ENTIDADESRowChanged != null)) {
                    this.ENTIDADESRowChanged(this, new ENTIDADESRowChangeEvent(((ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ENTIDADESRowChanging != null)) {
                    this.ENTIDADESRowChanging(this, new ENTIDADESRowChangeEvent(((ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ENTIDADESRowDeleted != null)) {
                    this.ENTIDADESRowDeleted(this, new ENTIDADESRowChangeEvent(((ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ENTIDADESRowDeleting != null)) {
                    this.ENTIDADESRowDeleting(this, new ENTIDADESRowChangeEvent(((ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDTPERS = new global::System.Data.DataColumn("IDTPERS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDTPERS);
                this.columnIDTRESID = new global::System.Data.DataColumn("IDTRESID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDTRESID);
                this.columnNIF = new global::System.Data.DataColumn("NIF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNIF);
                this.columnNIF_OK = new global::System.Data.DataColumn("NIF_OK", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNIF_OK);
                this.columnIDPAIS = new global::System.Data.DataColumn("IDPAIS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPAIS);
                this.columnHUELLAENT = new global::System.Data.DataColumn("HUELLAENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHUELLAENT);
                this.columnEMAIL = new global::System.Data.DataColumn("EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL);
                this.columnTELEFONO = new global::System.Data.DataColumn("TELEFONO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTELEFONO);
                this.columnIDTENT = new global::System.Data.DataColumn("IDTENT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDTENT);
                this.columnIDESTADOREGISTRO = new global::System.Data.DataColumn("IDESTADOREGISTRO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDESTADOREGISTRO);
                this.columnIDTDOCID = new global::System.Data.DataColumn("IDTDOCID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDTDOCID);
                this.columnREP14NIF = new global::System.Data.DataColumn("REP14NIF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP14NIF);
                this.columnREP14NOM = new global::System.Data.DataColumn("REP14NOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP14NOM);
                this.columnFECHACREACION = new global::System.Data.DataColumn("FECHACREACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHACREACION);
                this.columnFECHAULTIMAMODIFICACION = new global::System.Data.DataColumn("FECHAULTIMAMODIFICACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHAULTIMAMODIFICACION);
                this.columnFECHAELIMINACION = new global::System.Data.DataColumn("FECHAELIMINACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHAELIMINACION);
                this.columnFECHAEXPORTACION = new global::System.Data.DataColumn("FECHAEXPORTACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHAEXPORTACION);
                this.columnIDEJER = new global::System.Data.DataColumn("IDEJER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDEJER);
                this.columnNOM_COM = new global::System.Data.DataColumn("NOM_COM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOM_COM);
                this.columnNOMBRE = new global::System.Data.DataColumn("NOMBRE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOMBRE);
                this.columnDIRECC = new global::System.Data.DataColumn("DIRECC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIRECC);
                this.columnCODPOST = new global::System.Data.DataColumn("CODPOST", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODPOST);
                this.columnCIUDAD = new global::System.Data.DataColumn("CIUDAD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCIUDAD);
                this.columnPROVIN = new global::System.Data.DataColumn("PROVIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROVIN);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ASIENTODataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnIDASIENTO;
            
            private global::System.Data.DataColumn columnASIEN;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ASIENTODataTable() {
                this.TableName = "ASIENTO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDASIENTOColumn {
                get {
                    return this.columnIDASIENTO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASIENColumn {
                get {
                    return this.columnASIEN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ASIENTORow this[int index] {
                get {
                    return ((ASIENTORow)(this.Rows[index]));
                }
            }
            
            public event ASIENTORowChangeEventHandler ASIENTORowChanging;
            
            public event ASIENTORowChangeEventHandler ASIENTORowChanged;
            
            public event ASIENTORowChangeEventHandler ASIENTORowDeleting;
            
            public event ASIENTORowChangeEventHandler ASIENTORowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddASIENTORow(ASIENTORow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ASIENTORow NewASIENTORow() {
                return ((ASIENTORow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ASIENTORow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ASIENTORow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ASIENTORowChanged != null)) {
                    this.ASIENTORowChanged(this, new ASIENTORowChangeEvent(((ASIENTORow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ASIENTORowChanging != null)) {
                    this.ASIENTORowChanging(this, new ASIENTORowChangeEvent(((ASIENTORow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ASIENTORowDeleted != null)) {
                    this.ASIENTORowDeleted(this, new ASIENTORowChangeEvent(((ASIENTORow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ASIENTORowDeleting != null)) {
                    this.ASIENTORowDeleting(this, new ASIENTORowChangeEvent(((ASIENTORow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDASIENTO = new global::System.Data.DataColumn("IDASIENTO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDASIENTO);
                this.columnASIEN = new global::System.Data.DataColumn("ASIEN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASIEN);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class APUNTESDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnIDAPUNTE;
            
            private global::System.Data.DataColumn columnASIEN;
            
            private global::System.Data.DataColumn columnIDEJER;
            
            private global::System.Data.DataColumn columnCONCEPTO;
            
            private global::System.Data.DataColumn columnDOCUMENTO;
            
            private global::System.Data.DataColumn columnEURODEBE;
            
            private global::System.Data.DataColumn columnEUROHABER;
            
            private global::System.Data.DataColumn columnFACTURA;
            
            private global::System.Data.DataColumn columnSERIE;
            
            private global::System.Data.DataColumn columnIVA;
            
            private global::System.Data.DataColumn columnRECEQUIV;
            
            private global::System.Data.DataColumn columnBASEEURO;
            
            private global::System.Data.DataColumn columnFECHA;
            
            private global::System.Data.DataColumn columnDEPARTA;
            
            private global::System.Data.DataColumn columnCLAVE;
            
            private global::System.Data.DataColumn columnTIPOFACT;
            
            private global::System.Data.DataColumn columnCODDIVISA;
            
            private global::System.Data.DataColumn columnCAMBIO;
            
            private global::System.Data.DataColumn columnDEBEME;
            
            private global::System.Data.DataColumn columnHABERME;
            
            private global::System.Data.DataColumn columnSEGACTIV;
            
            private global::System.Data.DataColumn columnSEGGEOGR;
            
            private global::System.Data.DataColumn columnLRECT349;
            
            private global::System.Data.DataColumn columnAUXILIAR;
            
            private global::System.Data.DataColumn columnRECTIFICA;
            
            private global::System.Data.DataColumn columnSERIE_RT;
            
            private global::System.Data.DataColumn columnFACTU_RT;
            
            private global::System.Data.DataColumn columnBASEIMP_RT;
            
            private global::System.Data.DataColumn columnBASEIMP_RF;
            
            private global::System.Data.DataColumn columnFECHA_RT;
            
            private global::System.Data.DataColumn columnLINTERRUMP;
            
            private global::System.Data.DataColumn columnFECHA_OP;
            
            private global::System.Data.DataColumn columnNFACTICK;
            
            private global::System.Data.DataColumn columnNUMACUINI;
            
            private global::System.Data.DataColumn columnNUMACUFIN;
            
            private global::System.Data.DataColumn columnTERNIF;
            
            private global::System.Data.DataColumn columnTERNOM;
            
            private global::System.Data.DataColumn columnTERNIF14;
            
            private global::System.Data.DataColumn columnTBIENTRAN;
            
            private global::System.Data.DataColumn columnTRANSINM;
            
            private global::System.Data.DataColumn columnMETAL;
            
            private global::System.Data.DataColumn columnMETALIMP;
            
            private global::System.Data.DataColumn columnIDTBIEN;
            
            private global::System.Data.DataColumn columnESREGULARIZACION;
            
            private global::System.Data.DataColumn columnFACTURAEX;
            
            private global::System.Data.DataColumn columnGUID;
            
            private global::System.Data.DataColumn columnFECHA_EX;
            
            private global::System.Data.DataColumn columnFECHACREACION;
            
            private global::System.Data.DataColumn columnFECHAULTIMAMODIFICACION;
            
            private global::System.Data.DataColumn columnFECHAELIMINACION;
            
            private global::System.Data.DataColumn columnFECHAEXPORTACION;
            
            private global::System.Data.DataColumn columnFACTURA_ORIGINAL;
            
            private global::System.Data.DataColumn columnINCLUIR_347_349;
            
            private global::System.Data.DataColumn columnINCLUIR_340;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public APUNTESDataTable() {
                this.TableName = "APUNTES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDAPUNTEColumn {
                get {
                    return this.columnIDAPUNTE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASIENColumn {
                get {
                    return this.columnASIEN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDEJERColumn {
                get {
                    return this.columnIDEJER;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CONCEPTOColumn {
                get {
                    return this.columnCONCEPTO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DOCUMENTOColumn {
                get {
                    return this.columnDOCUMENTO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EURODEBEColumn {
                get {
                    return this.columnEURODEBE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EUROHABERColumn {
                get {
                    return this.columnEUROHABER;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FACTURAColumn {
                get {
                    return this.columnFACTURA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SERIEColumn {
                get {
                    return this.columnSERIE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IVAColumn {
                get {
                    return this.columnIVA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RECEQUIVColumn {
                get {
                    return this.columnRECEQUIV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BASEEUROColumn {
                get {
                    return this.columnBASEEURO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHAColumn {
                get {
                    return this.columnFECHA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEPARTAColumn {
                get {
                    return this.columnDEPARTA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CLAVEColumn {
                get {
                    return this.columnCLAVE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TIPOFACTColumn {
                get {
                    return this.columnTIPOFACT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODDIVISAColumn {
                get {
                    return this.columnCODDIVISA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CAMBIOColumn {
                get {
                    return this.columnCAMBIO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEBEMEColumn {
                get {
                    return this.columnDEBEME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HABERMEColumn {
                get {
                    return this.columnHABERME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SEGACTIVColumn {
                get {
                    return this.columnSEGACTIV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SEGGEOGRColumn {
                get {
                    return this.columnSEGGEOGR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LRECT349Column {
                get {
                    return this.columnLRECT349;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AUXILIARColumn {
                get {
                    return this.columnAUXILIAR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RECTIFICAColumn {
                get {
                    return this.columnRECTIFICA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SERIE_RTColumn {
                get {
                    return this.columnSERIE_RT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FACTU_RTColumn {
                get {
                    return this.columnFACTU_RT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BASEIMP_RTColumn {
                get {
                    return this.columnBASEIMP_RT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BASEIMP_RFColumn {
                get {
                    return this.columnBASEIMP_RF;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHA_RTColumn {
                get {
                    return this.columnFECHA_RT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LINTERRUMPColumn {
                get {
                    return this.columnLINTERRUMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHA_OPColumn {
                get {
                    return this.columnFECHA_OP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NFACTICKColumn {
                get {
                    return this.columnNFACTICK;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NUMACUINIColumn {
                get {
                    return this.columnNUMACUINI;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NUMACUFINColumn {
                get {
                    return this.columnNUMACUFIN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TERNIFColumn {
                get {
                    return this.columnTERNIF;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TERNOMColumn {
                get {
                    return this.columnTERNOM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TERNIF14Column {
                get {
                    return this.columnTERNIF14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TBIENTRANColumn {
                get {
                    return this.columnTBIENTRAN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TRANSINMColumn {
                get {
                    return this.columnTRANSINM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn METALColumn {
                get {
                    return this.columnMETAL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn METALIMPColumn {
                get {
                    return this.columnMETALIMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDTBIENColumn {
                get {
                    return this.columnIDTBIEN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ESREGULARIZACIONColumn {
                get {
                    return this.columnESREGULARIZACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FACTURAEXColumn {
                get {
                    return this.columnFACTURAEX;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GUIDColumn {
                get {
                    return this.columnGUID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHA_EXColumn {
                get {
                    return this.columnFECHA_EX;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHACREACIONColumn {
                get {
                    return this.columnFECHACREACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHAULTIMAMODIFICACIONColumn {
                get {
                    return this.columnFECHAULTIMAMODIFICACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHAELIMINACIONColumn {
                get {
                    return this.columnFECHAELIMINACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FECHAEXPORTACIONColumn {
                get {
                    return this.columnFECHAEXPORTACION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FACTURA_ORIGINALColumn {
                get {
                    return this.columnFACTURA_ORIGINAL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn INCLUIR_347_349Column {
                get {
                    return this.columnINCLUIR_347_349;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn INCLUIR_340Column {
                get {
                    return this.columnINCLUIR_340;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public APUNTESRow this[int index] {
                get {
                    return ((APUNTESRow)(this.Rows[index]));
                }
            }
            
            public event APUNTESRowChangeEventHandler APUNTESRowChanging;
            
            public event APUNTESRowChangeEventHandler APUNTESRowChanged;
            
            public event APUNTESRowChangeEventHandler APUNTESRowDeleting;
            
            public event APUNTESRowChangeEventHandler APUNTESRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddAPUNTESRow(APUNTESRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public APUNTESRow NewAPUNTESRow() {
                return ((APUNTESRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new APUNTESRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(APUNTESRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.APUNTESRowChanged != null)) {
                    this.APUNTESRowChanged(this, new APUNTESRowChangeEvent(((APUNTESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.APUNTESRowChanging != null)) {
                    this.APUNTESRowChanging(this, new APUNTESRowChangeEvent(((APUNTESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.APUNTESRowDeleted != null)) {
                    this.APUNTESRowDeleted(this, new APUNTESRowChangeEvent(((APUNTESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.APUNTESRowDeleting != null)) {
                    this.APUNTESRowDeleting(this, new APUNTESRowChangeEvent(((APUNTESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDAPUNTE = new global::System.Data.DataColumn("IDAPUNTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDAPUNTE);
                this.columnASIEN = new global::System.Data.DataColumn("ASIEN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASIEN);
                this.columnIDEJER = new global::System.Data.DataColumn("IDEJER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDEJER);
                this.columnCONCEPTO = new global::System.Data.DataColumn("CONCEPTO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONCEPTO);
                this.columnDOCUMENTO = new global::System.Data.DataColumn("DOCUMENTO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCUMENTO);
                this.columnEURODEBE = new global::System.Data.DataColumn("EURODEBE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEURODEBE);
                this.columnEUROHABER = new global::System.Data.DataColumn("EUROHABER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEUROHABER);
                this.columnFACTURA = new global::System.Data.DataColumn("FACTURA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFACTURA);
                this.columnSERIE = new global::System.Data.DataColumn("SERIE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERIE);
                this.columnIVA = new global::System.Data.DataColumn("IVA", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIVA);
                this.columnRECEQUIV = new global::System.Data.DataColumn("RECEQUIV", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECEQUIV);
                this.columnBASEEURO = new global::System.Data.DataColumn("BASEEURO", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBASEEURO);
                this.columnFECHA = new global::System.Data.DataColumn("FECHA", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHA);
                this.columnDEPARTA = new global::System.Data.DataColumn("DEPARTA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPARTA);
                this.columnCLAVE = new global::System.Data.DataColumn("CLAVE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCLAVE);
                this.columnTIPOFACT = new global::System.Data.DataColumn("TIPOFACT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIPOFACT);
                this.columnCODDIVISA = new global::System.Data.DataColumn("CODDIVISA", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODDIVISA);
                this.columnCAMBIO = new global::System.Data.DataColumn("CAMBIO", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCAMBIO);
                this.columnDEBEME = new global::System.Data.DataColumn("DEBEME", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEBEME);
                this.columnHABERME = new global::System.Data.DataColumn("HABERME", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHABERME);
                this.columnSEGACTIV = new global::System.Data.DataColumn("SEGACTIV", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEGACTIV);
                this.columnSEGGEOGR = new global::System.Data.DataColumn("SEGGEOGR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEGGEOGR);
                this.columnLRECT349 = new global::System.Data.DataColumn("LRECT349", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLRECT349);
                this.columnAUXILIAR = new global::System.Data.DataColumn("AUXILIAR", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUXILIAR);
                this.columnRECTIFICA = new global::System.Data.DataColumn("RECTIFICA", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECTIFICA);
                this.columnSERIE_RT = new global::System.Data.DataColumn("SERIE_RT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERIE_RT);
                this.columnFACTU_RT = new global::System.Data.DataColumn("FACTU_RT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFACTU_RT);
                this.columnBASEIMP_RT = new global::System.Data.DataColumn("BASEIMP_RT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBASEIMP_RT);
                this.columnBASEIMP_RF = new global::System.Data.DataColumn("BASEIMP_RF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBASEIMP_RF);
                this.columnFECHA_RT = new global::System.Data.DataColumn("FECHA_RT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHA_RT);
                this.columnLINTERRUMP = new global::System.Data.DataColumn("LINTERRUMP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINTERRUMP);
                this.columnFECHA_OP = new global::System.Data.DataColumn("FECHA_OP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHA_OP);
                this.columnNFACTICK = new global::System.Data.DataColumn("NFACTICK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNFACTICK);
                this.columnNUMACUINI = new global::System.Data.DataColumn("NUMACUINI", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMACUINI);
                this.columnNUMACUFIN = new global::System.Data.DataColumn("NUMACUFIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMACUFIN);
                this.columnTERNIF = new global::System.Data.DataColumn("TERNIF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERNIF);
                this.columnTERNOM = new global::System.Data.DataColumn("TERNOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERNOM);
                this.columnTERNIF14 = new global::System.Data.DataColumn("TERNIF14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERNIF14);
                this.columnTBIENTRAN = new global::System.Data.DataColumn("TBIENTRAN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTBIENTRAN);
                this.columnTRANSINM = new global::System.Data.DataColumn("TRANSINM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRANSINM);
                this.columnMETAL = new global::System.Data.DataColumn("METAL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMETAL);
                this.columnMETALIMP = new global::System.Data.DataColumn("METALIMP", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMETALIMP);
                this.columnIDTBIEN = new global::System.Data.DataColumn("IDTBIEN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDTBIEN);
                this.columnESREGULARIZACION = new global::System.Data.DataColumn("ESREGULARIZACION", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnESREGULARIZACION);
                this.columnFACTURAEX = new global::System.Data.DataColumn("FACTURAEX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFACTURAEX);
                this.columnGUID = new global::System.Data.DataColumn("GUID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGUID);
                this.columnFECHA_EX = new global::System.Data.DataColumn("FECHA_EX", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHA_EX);
                this.columnFECHACREACION = new global::System.Data.DataColumn("FECHACREACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHACREACION);
                this.columnFECHAULTIMAMODIFICACION = new global::System.Data.DataColumn("FECHAULTIMAMODIFICACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHAULTIMAMODIFICACION);
                this.columnFECHAELIMINACION = new global::System.Data.DataColumn("FECHAELIMINACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHAELIMINACION);
                this.columnFECHAEXPORTACION = new global::System.Data.DataColumn("FECHAEXPORTACION", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFECHAEXPORTACION);
                this.columnFACTURA_ORIGINAL = new global::System.Data.DataColumn("FACTURA_ORIGINAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFACTURA_ORIGINAL);
                this.columnINCLUIR_347_349 = new global::System.Data.DataColumn("INCLUIR_347_349", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINCLUIR_347_349);
                this.columnINCLUIR_340 = new global::System.Data.DataColumn("INCLUIR_340", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINCLUIR_340);
            }
        }
        
        public partial class ENTIDADESRow : global::System.Data.DataRow {
            
            private ENTIDADESDataTable tableENTIDADES;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ENTIDADESRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableENTIDADES = ((ENTIDADESDataTable)(this.Table));
            }
        }
    }
}

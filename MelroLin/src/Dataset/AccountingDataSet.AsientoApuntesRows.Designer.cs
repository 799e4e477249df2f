namespace MelroLin.Dataset {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccountingDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SUBCTARow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRECEQUIVNull() {
                this[this.tableSUBCTA.RECEQUIVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDSUBEQNull() {
                return this.IsNull(this.tableSUBCTA.IDSUBEQColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDSUBEQNull() {
                this[this.tableSUBCTA.IDSUBEQColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHUELLASCNull() {
                return this.IsNull(this.tableSUBCTA.HUELLASCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHUELLASCNull() {
                this[this.tableSUBCTA.HUELLASCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsESDIVISANull() {
                return this.IsNull(this.tableSUBCTA.ESDIVISAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetESDIVISANull() {
                this[this.tableSUBCTA.ESDIVISAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROYECTONull() {
                return this.IsNull(this.tableSUBCTA.PROYECTOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROYECTONull() {
                this[this.tableSUBCTA.PROYECTOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSEGMENTONull() {
                return this.IsNull(this.tableSUBCTA.SEGMENTOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSEGMENTONull() {
                this[this.tableSUBCTA.SEGMENTOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDESTADOREGISTRONull() {
                return this.IsNull(this.tableSUBCTA.IDESTADOREGISTROColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDESTADOREGISTRONull() {
                this[this.tableSUBCTA.IDESTADOREGISTROColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMETCOBRONull() {
                return this.IsNull(this.tableSUBCTA.METCOBROColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMETCOBRONull() {
                this[this.tableSUBCTA.METCOBROColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMETCOBFRENull() {
                return this.IsNull(this.tableSUBCTA.METCOBFREColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMETCOBFRENull() {
                this[this.tableSUBCTA.METCOBFREColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIMPORTEMETNull() {
                return this.IsNull(this.tableSUBCTA.IMPORTEMETColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIMPORTEMETNull() {
                this[this.tableSUBCTA.IMPORTEMETColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSALDODEBENull() {
                return this.IsNull(this.tableSUBCTA.SALDODEBEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSALDODEBENull() {
                this[this.tableSUBCTA.SALDODEBEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSALDOHABERNull() {
                return this.IsNull(this.tableSUBCTA.SALDOHABERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSALDOHABERNull() {
                this[this.tableSUBCTA.SALDOHABERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHAULTIMAMODIFICACIONNull() {
                return this.IsNull(this.tableSUBCTA.FECHAULTIMAMODIFICACIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHAULTIMAMODIFICACIONNull() {
                this[this.tableSUBCTA.FECHAULTIMAMODIFICACIONColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHAELIMINACIONNull() {
                return this.IsNull(this.tableSUBCTA.FECHAELIMINACIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHAELIMINACIONNull() {
                this[this.tableSUBCTA.FECHAELIMINACIONColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHAEXPORTACIONNull() {
                return this.IsNull(this.tableSUBCTA.FECHAEXPORTACIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHAEXPORTACIONNull() {
                this[this.tableSUBCTA.FECHAEXPORTACIONColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ASIENTORow : global::System.Data.DataRow {
            
            private ASIENTODataTable tableASIENTO;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ASIENTORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableASIENTO = ((ASIENTODataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDASIENTO {
                get {
                    return ((int)(this[this.tableASIENTO.IDASIENTOColumn]));
                }
                set {
                    this[this.tableASIENTO.IDASIENTOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ASIEN {
                get {
                    try {
                        return ((string)(this[this.tableASIENTO.ASIENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ASIEN\' in table \'ASIENTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableASIENTO.ASIENColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASIENNull() {
                return this.IsNull(this.tableASIENTO.ASIENColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASIENNull() {
                this[this.tableASIENTO.ASIENColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class APUNTESRow : global::System.Data.DataRow {
            
            private APUNTESDataTable tableAPUNTES;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal APUNTESRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAPUNTES = ((APUNTESDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDAPUNTE {
                get {
                    return ((int)(this[this.tableAPUNTES.IDAPUNTEColumn]));
                }
                set {
                    this[this.tableAPUNTES.IDAPUNTEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ASIEN {
                get {
                    return ((string)(this[this.tableAPUNTES.ASIENColumn]));
                }
                set {
                    this[this.tableAPUNTES.ASIENColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDEJER {
                get {
                    try {
                        return ((int)(this[this.tableAPUNTES.IDEJERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDEJER\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.IDEJERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CONCEPTO {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.CONCEPTOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CONCEPTO\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.CONCEPTOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DOCUMENTO {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.DOCUMENTOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DOCUMENTO\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.DOCUMENTOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal EURODEBE {
                get {
                    try {
                        return ((decimal)(this[this.tableAPUNTES.EURODEBEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EURODEBE\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.EURODEBEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal EUROHABER {
                get {
                    try {
                        return ((decimal)(this[this.tableAPUNTES.EUROHABERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EUROHABER\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.EUROHABERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FACTURA {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.FACTURAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FACTURA\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.FACTURAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SERIE {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.SERIEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SERIE\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.SERIEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal IVA {
                get {
                    try {
                        return ((decimal)(this[this.tableAPUNTES.IVAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IVA\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.IVAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RECEQUIV {
                get {
                    try {
                        return ((decimal)(this[this.tableAPUNTES.RECEQUIVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RECEQUIV\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.RECEQUIVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BASEEURO {
                get {
                    try {
                        return ((decimal)(this[this.tableAPUNTES.BASEEUROColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BASEEURO\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.BASEEUROColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHA {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAPUNTES.FECHAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHA\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.FECHAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEPARTA {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.DEPARTAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEPARTA\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.DEPARTAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CLAVE {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.CLAVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CLAVE\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.CLAVEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TIPOFACT {
                get {
                    try {
                        return ((short)(this[this.tableAPUNTES.TIPOFACTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TIPOFACT\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.TIPOFACTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CODDIVISA {
                get {
                    try {
                        return ((int)(this[this.tableAPUNTES.CODDIVISAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CODDIVISA\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.CODDIVISAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal CAMBIO {
                get {
                    try {
                        return ((decimal)(this[this.tableAPUNTES.CAMBIOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CAMBIO\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.CAMBIOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DEBEME {
                get {
                    try {
                        return ((decimal)(this[this.tableAPUNTES.DEBEMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEBEME\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.DEBEMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal HABERME {
                get {
                    try {
                        return ((decimal)(this[this.tableAPUNTES.HABERMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HABERME\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.HABERMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEGACTIV {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.SEGACTIVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SEGACTIV\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.SEGACTIVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEGGEOGR {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.SEGGEOGRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SEGGEOGR\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.SEGGEOGRColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short LRECT349 {
                get {
                    try {
                        return ((short)(this[this.tableAPUNTES.LRECT349Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LRECT349\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.LRECT349Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short AUXILIAR {
                get {
                    try {
                        return ((short)(this[this.tableAPUNTES.AUXILIARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AUXILIAR\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.AUXILIARColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short RECTIFICA {
                get {
                    try {
                        return ((short)(this[this.tableAPUNTES.RECTIFICAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RECTIFICA\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.RECTIFICAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SERIE_RT {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.SERIE_RTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SERIE_RT\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.SERIE_RTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FACTU_RT {
                get {
                    try {
                        return ((int)(this[this.tableAPUNTES.FACTU_RTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FACTU_RT\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.FACTU_RTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BASEIMP_RT {
                get {
                    try {
                        return ((decimal)(this[this.tableAPUNTES.BASEIMP_RTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BASEIMP_RT\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.BASEIMP_RTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BASEIMP_RF {
                get {
                    try {
                        return ((decimal)(this[this.tableAPUNTES.BASEIMP_RFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BASEIMP_RF\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.BASEIMP_RFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHA_RT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAPUNTES.FECHA_RTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHA_RT\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.FECHA_RTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LINTERRUMP {
                get {
                    try {
                        return ((int)(this[this.tableAPUNTES.LINTERRUMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LINTERRUMP\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.LINTERRUMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHA_OP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAPUNTES.FECHA_OPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHA_OP\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.FECHA_OPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NFACTICK {
                get {
                    try {
                        return ((int)(this[this.tableAPUNTES.NFACTICKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NFACTICK\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.NFACTICKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NUMACUINI {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.NUMACUINIColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NUMACUINI\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.NUMACUINIColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NUMACUFIN {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.NUMACUFINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NUMACUFIN\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.NUMACUFINColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TERNIF {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.TERNIFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TERNIF\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.TERNIFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TERNOM {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.TERNOMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TERNOM\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.TERNOMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TERNIF14 {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.TERNIF14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TERNIF14\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.TERNIF14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TBIENTRAN {
                get {
                    try {
                        return ((int)(this[this.tableAPUNTES.TBIENTRANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TBIENTRAN\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.TBIENTRANColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TRANSINM {
                get {
                    try {
                        return ((int)(this[this.tableAPUNTES.TRANSINMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TRANSINM\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.TRANSINMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int METAL {
                get {
                    try {
                        return ((int)(this[this.tableAPUNTES.METALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'METAL\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.METALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal METALIMP {
                get {
                    try {
                        return ((decimal)(this[this.tableAPUNTES.METALIMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'METALIMP\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.METALIMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDTBIEN {
                get {
                    try {
                        return ((int)(this[this.tableAPUNTES.IDTBIENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDTBIEN\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.IDTBIENColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ESREGULARIZACION {
                get {
                    try {
                        return ((short)(this[this.tableAPUNTES.ESREGULARIZACIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ESREGULARIZACION\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.ESREGULARIZACIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FACTURAEX {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.FACTURAEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FACTURAEX\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.FACTURAEXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GUID {
                get {
                    try {
                        return ((string)(this[this.tableAPUNTES.GUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GUID\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.GUIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHA_EX {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAPUNTES.FECHA_EXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHA_EX\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.FECHA_EXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHACREACION {
                get {
                    return ((global::System.DateTime)(this[this.tableAPUNTES.FECHACREACIONColumn]));
                }
                set {
                    this[this.tableAPUNTES.FECHACREACIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHAULTIMAMODIFICACION {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAPUNTES.FECHAULTIMAMODIFICACIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHAULTIMAMODIFICACION\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.FECHAULTIMAMODIFICACIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHAELIMINACION {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAPUNTES.FECHAELIMINACIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHAELIMINACION\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPUNTES.FECHAELIMINACIONColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace MelroLin.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccountingDataSet : global::System.Data.DataSet
    {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SUBCTARow : global::System.Data.DataRow
        {
            
            private SUBCTADataTable tableSUBCTA;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SUBCTARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableSUBCTA = ((SUBCTADataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDSUBCTA
            {
                get
                {
                    return ((int)(this[this.tableSUBCTA.IDSUBCTAColumn]));
                }
                set
                {
                    this[this.tableSUBCTA.IDSUBCTAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDEJER
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableSUBCTA.IDEJERColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDEJER\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.IDEJERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ROWID
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSUBCTA.ROWIDColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'ROWID\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.ROWIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COD
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSUBCTA.CODColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'COD\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.CODColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TITULO
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSUBCTA.TITULOColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'TITULO\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.TITULOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CODDIVISA
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSUBCTA.CODDIVISAColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'CODDIVISA\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.CODDIVISAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal TPC
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableSUBCTA.TPCColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'TPC\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.TPCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TIPOIVA
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSUBCTA.TIPOIVAColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'TIPOIVA\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.TIPOIVAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RECEQUIV
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableSUBCTA.RECEQUIVColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'RECEQUIV\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.RECEQUIVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDSUBEQ
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableSUBCTA.IDSUBEQColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDSUBEQ\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.IDSUBEQColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HUELLASC
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSUBCTA.HUELLASCColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'HUELLASC\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.HUELLASCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ESDIVISA
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableSUBCTA.ESDIVISAColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'ESDIVISA\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.ESDIVISAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROYECTO
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSUBCTA.PROYECTOColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'PROYECTO\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.PROYECTOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEGMENTO
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSUBCTA.SEGMENTOColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'SEGMENTO\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.SEGMENTOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDESTADOREGISTRO
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableSUBCTA.IDESTADOREGISTROColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDESTADOREGISTRO\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.IDESTADOREGISTROColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int METCOBRO
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableSUBCTA.METCOBROColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'METCOBRO\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.METCOBROColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int METCOBFRE
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableSUBCTA.METCOBFREColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'METCOBFRE\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.METCOBFREColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal IMPORTEMET
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableSUBCTA.IMPORTEMETColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'IMPORTEMET\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.IMPORTEMETColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SALDODEBE
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableSUBCTA.SALDODEBEColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'SALDODEBE\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.SALDODEBEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SALDOHABER
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableSUBCTA.SALDOHABERColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'SALDOHABER\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.SALDOHABERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHACREACION
            {
                get
                {
                    return ((global::System.DateTime)(this[this.tableSUBCTA.FECHACREACIONColumn]));
                }
                set
                {
                    this[this.tableSUBCTA.FECHACREACIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHAULTIMAMODIFICACION
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableSUBCTA.FECHAULTIMAMODIFICACIONColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHAULTIMAMODIFICACION\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.FECHAULTIMAMODIFICACIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHAELIMINACION
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableSUBCTA.FECHAELIMINACIONColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHAELIMINACION\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.FECHAELIMINACIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHAEXPORTACION
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableSUBCTA.FECHAEXPORTACIONColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHAEXPORTACION\' in table \'SUBCTA\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSUBCTA.FECHAEXPORTACIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDEJERNull()
            {
                return this.IsNull(this.tableSUBCTA.IDEJERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDEJERNull()
            {
                this[this.tableSUBCTA.IDEJERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsROWIDNull()
            {
                return this.IsNull(this.tableSUBCTA.ROWIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetROWIDNull()
            {
                this[this.tableSUBCTA.ROWIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCODNull()
            {
                return this.IsNull(this.tableSUBCTA.CODColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCODNull()
            {
                this[this.tableSUBCTA.CODColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTITULONull()
            {
                return this.IsNull(this.tableSUBCTA.TITULOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTITULONull()
            {
                this[this.tableSUBCTA.TITULOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCODDIVISANull()
            {
                return this.IsNull(this.tableSUBCTA.CODDIVISAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCODDIVISANull()
            {
                this[this.tableSUBCTA.CODDIVISAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTPCNull()
            {
                return this.IsNull(this.tableSUBCTA.TPCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTPCNull()
            {
                this[this.tableSUBCTA.TPCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTIPOIVANull()
            {
                return this.IsNull(this.tableSUBCTA.TIPOIVAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTIPOIVANull()
            {
                this[this.tableSUBCTA.TIPOIVAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRECEQUIVNull()
            {
                return this.IsNull(this.tableSUBCTA.RECEQUIVColumn);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ENTIDADESRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDTPERS {
                get {
                    try {
                        return ((int)(this[this.tableENTIDADES.IDTPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDTPERS\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.IDTPERSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDTRESID {
                get {
                    try {
                        return ((int)(this[this.tableENTIDADES.IDTRESIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDTRESID\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.IDTRESIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NIF {
                get {
                    try {
                        return ((string)(this[this.tableENTIDADES.NIFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NIF\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.NIFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short NIF_OK {
                get {
                    try {
                        return ((short)(this[this.tableENTIDADES.NIF_OKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NIF_OK\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.NIF_OKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDPAIS {
                get {
                    try {
                        return ((int)(this[this.tableENTIDADES.IDPAISColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDPAIS\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.IDPAISColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HUELLAENT {
                get {
                    try {
                        return ((string)(this[this.tableENTIDADES.HUELLAENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HUELLAENT\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.HUELLAENTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EMAIL {
                get {
                    try {
                        return ((string)(this[this.tableENTIDADES.EMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EMAIL\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.EMAILColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TELEFONO {
                get {
                    try {
                        return ((string)(this[this.tableENTIDADES.TELEFONOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TELEFONO\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.TELEFONOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDTENT {
                get {
                    try {
                        return ((int)(this[this.tableENTIDADES.IDTENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDTENT\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.IDTENTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDESTADOREGISTRO {
                get {
                    try {
                        return ((int)(this[this.tableENTIDADES.IDESTADOREGISTROColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDESTADOREGISTRO\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.IDESTADOREGISTROColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDTDOCID {
                get {
                    try {
                        return ((int)(this[this.tableENTIDADES.IDTDOCIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDTDOCID\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.IDTDOCIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REP14NIF {
                get {
                    try {
                        return ((string)(this[this.tableENTIDADES.REP14NIFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REP14NIF\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.REP14NIFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REP14NOM {
                get {
                    try {
                        return ((string)(this[this.tableENTIDADES.REP14NOMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REP14NOM\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.REP14NOMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHACREACION {
                get {
                    return ((global::System.DateTime)(this[this.tableENTIDADES.FECHACREACIONColumn]));
                }
                set {
                    this[this.tableENTIDADES.FECHACREACIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHAULTIMAMODIFICACION {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableENTIDADES.FECHAULTIMAMODIFICACIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHAULTIMAMODIFICACION\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.FECHAULTIMAMODIFICACIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHAELIMINACION {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableENTIDADES.FECHAELIMINACIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHAELIMINACION\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.FECHAELIMINACIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHAEXPORTACION {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableENTIDADES.FECHAEXPORTACIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHAEXPORTACION\' in table \'ENTIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTIDADES.FECHAEXPORTACIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDEJERNull() {
                return this.IsNull(this.tableENTIDADES.IDEJERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDEJERNull() {
                this[this.tableENTIDADES.IDEJERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNOM_COMNull() {
                return this.IsNull(this.tableENTIDADES.NOM_COMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNOM_COMNull() {
                this[this.tableENTIDADES.NOM_COMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNOMBRENull() {
                return this.IsNull(this.tableENTIDADES.NOMBREColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNOMBRENull() {
                this[this.tableENTIDADES.NOMBREColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDIRECCNull() {
                return this.IsNull(this.tableENTIDADES.DIRECCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDIRECCNull() {
                this[this.tableENTIDADES.DIRECCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCODPOSTNull() {
                return this.IsNull(this.tableENTIDADES.CODPOSTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCODPOSTNull() {
                this[this.tableENTIDADES.CODPOSTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCIUDADNull() {
                return this.IsNull(this.tableENTIDADES.CIUDADColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCIUDADNull() {
                this[this.tableENTIDADES.CIUDADColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROVINNull() {
                return this.IsNull(this.tableENTIDADES.PROVINColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROVINNull() {
                this[this.tableENTIDADES.PROVINColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDTPERSNull() {
                return this.IsNull(this.tableENTIDADES.IDTPERSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDTPERSNull() {
                this[this.tableENTIDADES.IDTPERSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDTRESIDNull() {
                return this.IsNull(this.tableENTIDADES.IDTRESIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDTRESIDNull() {
                this[this.tableENTIDADES.IDTRESIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNIFNull() {
                return this.IsNull(this.tableENTIDADES.NIFColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNIFNull() {
                this[this.tableENTIDADES.NIFColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNIF_OKNull() {
                return this.IsNull(this.tableENTIDADES.NIF_OKColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNIF_OKNull() {
                this[this.tableENTIDADES.NIF_OKColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDPAISNull() {
                return this.IsNull(this.tableENTIDADES.IDPAISColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDPAISNull() {
                this[this.tableENTIDADES.IDPAISColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHUELLAENTNull() {
                return this.IsNull(this.tableENTIDADES.HUELLAENTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHUELLAENTNull() {
                this[this.tableENTIDADES.HUELLAENTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEMAILNull() {
                return this.IsNull(this.tableENTIDADES.EMAILColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEMAILNull() {
                this[this.tableENTIDADES.EMAILColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTELEFONONull() {
                return this.IsNull(this.tableENTIDADES.TELEFONOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTELEFONONull() {
                this[this.tableENTIDADES.TELEFONOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDTENTNull() {
                return this.IsNull(this.tableENTIDADES.IDTENTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDTENTNull() {
                this[this.tableENTIDADES.IDTENTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDESTADOREGISTRONull() {
                return this.IsNull(this.tableENTIDADES.IDESTADOREGISTROColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDESTADOREGISTRONull() {
                this[this.tableENTIDADES.IDESTADOREGISTROColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDTDOCIDNull() {
                return this.IsNull(this.tableENTIDADES.IDTDOCIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDTDOCIDNull() {
                this[this.tableENTIDADES.IDTDOCIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREP14NIFNull() {
                return this.IsNull(this.tableENTIDADES.REP14NIFColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREP14NIFNull() {
                this[this.tableENTIDADES.REP14NIFColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREP14NOMNull() {
                return this.IsNull(this.tableENTIDADES.REP14NOMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREP14NOMNull() {
                this[this.tableENTIDADES.REP14NOMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHAULTIMAMODIFICACIONNull() {
                return this.IsNull(this.tableENTIDADES.FECHAULTIMAMODIFICACIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHAULTIMAMODIFICACIONNull() {
                this[this.tableENTIDADES.FECHAULTIMAMODIFICACIONColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHAELIMINACIONNull() {
                return this.IsNull(this.tableENTIDADES.FECHAELIMINACIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHAELIMINACIONNull() {
                this[this.tableENTIDADES.FECHAELIMINACIONColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHAEXPORTACIONNull() {
                return this.IsNull(this.tableENTIDADES.FECHAEXPORTACIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHAEXPORTACIONNull() {
                this[this.tableENTIDADES.FECHAEXPORTACIONColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591

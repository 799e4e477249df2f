namespace MelroLin.Dataset
{
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccountingDataSet : global::System.Data.DataSet
    {

        public delegate void APUNTESRowChangeEventHandler(object sender, APUNTESRowChangeEvent e);

        public delegate void ASIENTORowChangeEventHandler(object sender, ASIENTORowChangeEvent e);

        public delegate void ENTIDADESRowChangeEventHandler(object sender, ENTIDADESRowChangeEvent e);

        public delegate void SUBCTARowChangeEventHandler(object sender, SUBCTARowChangeEvent e);

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class APUNTESRow : global::System.Data.DataRow
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FECHAEXPORTACION
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableAPUNTES.FECHAEXPORTACIONColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'FECHAEXPORTACION\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableAPUNTES.FECHAEXPORTACIONColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FACTURA_ORIGINAL
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableAPUNTES.FACTURA_ORIGINALColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'FACTURA_ORIGINAL\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableAPUNTES.FACTURA_ORIGINALColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool INCLUIR_347_349
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableAPUNTES.INCLUIR_347_349Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'INCLUIR_347_349\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableAPUNTES.INCLUIR_347_349Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool INCLUIR_340
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableAPUNTES.INCLUIR_340Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'INCLUIR_340\' in table \'APUNTES\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableAPUNTES.INCLUIR_340Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDEJERNull()
            {
                return this.IsNull(this.tableAPUNTES.IDEJERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDEJERNull()
            {
                this[this.tableAPUNTES.IDEJERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCONCEPTONull()
            {
                return this.IsNull(this.tableAPUNTES.CONCEPTOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCONCEPTONull()
            {
                this[this.tableAPUNTES.CONCEPTOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDOCUMENTONull()
            {
                return this.IsNull(this.tableAPUNTES.DOCUMENTOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDOCUMENTONull()
            {
                this[this.tableAPUNTES.DOCUMENTOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEURODEBENull()
            {
                return this.IsNull(this.tableAPUNTES.EURODEBEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEURODEBENull()
            {
                this[this.tableAPUNTES.EURODEBEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEUROHABERNull()
            {
                return this.IsNull(this.tableAPUNTES.EUROHABERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEUROHABERNull()
            {
                this[this.tableAPUNTES.EUROHABERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFACTURANull()
            {
                return this.IsNull(this.tableAPUNTES.FACTURAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFACTURANull()
            {
                this[this.tableAPUNTES.FACTURAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSERIENull()
            {
                return this.IsNull(this.tableAPUNTES.SERIEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSERIENull()
            {
                this[this.tableAPUNTES.SERIEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIVANull()
            {
                return this.IsNull(this.tableAPUNTES.IVAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIVANull()
            {
                this[this.tableAPUNTES.IVAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRECEQUIVNull()
            {
                return this.IsNull(this.tableAPUNTES.RECEQUIVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRECEQUIVNull()
            {
                this[this.tableAPUNTES.RECEQUIVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBASEEURONull()
            {
                return this.IsNull(this.tableAPUNTES.BASEEUROColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBASEEURONull()
            {
                this[this.tableAPUNTES.BASEEUROColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHANull()
            {
                return this.IsNull(this.tableAPUNTES.FECHAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHANull()
            {
                this[this.tableAPUNTES.FECHAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEPARTANull()
            {
                return this.IsNull(this.tableAPUNTES.DEPARTAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEPARTANull()
            {
                this[this.tableAPUNTES.DEPARTAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCLAVENull()
            {
                return this.IsNull(this.tableAPUNTES.CLAVEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCLAVENull()
            {
                this[this.tableAPUNTES.CLAVEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTIPOFACTNull()
            {
                return this.IsNull(this.tableAPUNTES.TIPOFACTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTIPOFACTNull()
            {
                this[this.tableAPUNTES.TIPOFACTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCODDIVISANull()
            {
                return this.IsNull(this.tableAPUNTES.CODDIVISAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCODDIVISANull()
            {
                this[this.tableAPUNTES.CODDIVISAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCAMBIONull()
            {
                return this.IsNull(this.tableAPUNTES.CAMBIOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCAMBIONull()
            {
                this[this.tableAPUNTES.CAMBIOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEBEMENull()
            {
                return this.IsNull(this.tableAPUNTES.DEBEMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEBEMENull()
            {
                this[this.tableAPUNTES.DEBEMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHABERMENull()
            {
                return this.IsNull(this.tableAPUNTES.HABERMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHABERMENull()
            {
                this[this.tableAPUNTES.HABERMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSEGACTIVNull()
            {
                return this.IsNull(this.tableAPUNTES.SEGACTIVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSEGACTIVNull()
            {
                this[this.tableAPUNTES.SEGACTIVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSEGGEOGRNull()
            {
                return this.IsNull(this.tableAPUNTES.SEGGEOGRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSEGGEOGRNull()
            {
                this[this.tableAPUNTES.SEGGEOGRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLRECT349Null()
            {
                return this.IsNull(this.tableAPUNTES.LRECT349Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLRECT349Null()
            {
                this[this.tableAPUNTES.LRECT349Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAUXILIARNull()
            {
                return this.IsNull(this.tableAPUNTES.AUXILIARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAUXILIARNull()
            {
                this[this.tableAPUNTES.AUXILIARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRECTIFICANull()
            {
                return this.IsNull(this.tableAPUNTES.RECTIFICAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRECTIFICANull()
            {
                this[this.tableAPUNTES.RECTIFICAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSERIE_RTNull()
            {
                return this.IsNull(this.tableAPUNTES.SERIE_RTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSERIE_RTNull()
            {
                this[this.tableAPUNTES.SERIE_RTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFACTU_RTNull()
            {
                return this.IsNull(this.tableAPUNTES.FACTU_RTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFACTU_RTNull()
            {
                this[this.tableAPUNTES.FACTU_RTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBASEIMP_RTNull()
            {
                return this.IsNull(this.tableAPUNTES.BASEIMP_RTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBASEIMP_RTNull()
            {
                this[this.tableAPUNTES.BASEIMP_RTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBASEIMP_RFNull()
            {
                return this.IsNull(this.tableAPUNTES.BASEIMP_RFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBASEIMP_RFNull()
            {
                this[this.tableAPUNTES.BASEIMP_RFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHA_RTNull()
            {
                return this.IsNull(this.tableAPUNTES.FECHA_RTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHA_RTNull()
            {
                this[this.tableAPUNTES.FECHA_RTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLINTERRUMPNull()
            {
                return this.IsNull(this.tableAPUNTES.LINTERRUMPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLINTERRUMPNull()
            {
                this[this.tableAPUNTES.LINTERRUMPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHA_OPNull()
            {
                return this.IsNull(this.tableAPUNTES.FECHA_OPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHA_OPNull()
            {
                this[this.tableAPUNTES.FECHA_OPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNFACTICKNull()
            {
                return this.IsNull(this.tableAPUNTES.NFACTICKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNFACTICKNull()
            {
                this[this.tableAPUNTES.NFACTICKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNUMACUININull()
            {
                return this.IsNull(this.tableAPUNTES.NUMACUINIColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNUMACUININull()
            {
                this[this.tableAPUNTES.NUMACUINIColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNUMACUFINNull()
            {
                return this.IsNull(this.tableAPUNTES.NUMACUFINColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNUMACUFINNull()
            {
                this[this.tableAPUNTES.NUMACUFINColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTERNIFNull()
            {
                return this.IsNull(this.tableAPUNTES.TERNIFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTERNIFNull()
            {
                this[this.tableAPUNTES.TERNIFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTERNOMNull()
            {
                return this.IsNull(this.tableAPUNTES.TERNOMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTERNOMNull()
            {
                this[this.tableAPUNTES.TERNOMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTERNIF14Null()
            {
                return this.IsNull(this.tableAPUNTES.TERNIF14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTERNIF14Null()
            {
                this[this.tableAPUNTES.TERNIF14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTBIENTRANNull()
            {
                return this.IsNull(this.tableAPUNTES.TBIENTRANColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTBIENTRANNull()
            {
                this[this.tableAPUNTES.TBIENTRANColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTRANSINMNull()
            {
                return this.IsNull(this.tableAPUNTES.TRANSINMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTRANSINMNull()
            {
                this[this.tableAPUNTES.TRANSINMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMETALNull()
            {
                return this.IsNull(this.tableAPUNTES.METALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMETALNull()
            {
                this[this.tableAPUNTES.METALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMETALIMPNull()
            {
                return this.IsNull(this.tableAPUNTES.METALIMPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMETALIMPNull()
            {
                this[this.tableAPUNTES.METALIMPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDTBIENNull()
            {
                return this.IsNull(this.tableAPUNTES.IDTBIENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDTBIENNull()
            {
                this[this.tableAPUNTES.IDTBIENColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsESREGULARIZACIONNull()
            {
                return this.IsNull(this.tableAPUNTES.ESREGULARIZACIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetESREGULARIZACIONNull()
            {
                this[this.tableAPUNTES.ESREGULARIZACIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFACTURAEXNull()
            {
                return this.IsNull(this.tableAPUNTES.FACTURAEXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFACTURAEXNull()
            {
                this[this.tableAPUNTES.FACTURAEXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGUIDNull()
            {
                return this.IsNull(this.tableAPUNTES.GUIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGUIDNull()
            {
                this[this.tableAPUNTES.GUIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHA_EXNull()
            {
                return this.IsNull(this.tableAPUNTES.FECHA_EXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHA_EXNull()
            {
                this[this.tableAPUNTES.FECHA_EXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHAULTIMAMODIFICACIONNull()
            {
                return this.IsNull(this.tableAPUNTES.FECHAULTIMAMODIFICACIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHAULTIMAMODIFICACIONNull()
            {
                this[this.tableAPUNTES.FECHAULTIMAMODIFICACIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHAELIMINACIONNull()
            {
                return this.IsNull(this.tableAPUNTES.FECHAELIMINACIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHAELIMINACIONNull()
            {
                this[this.tableAPUNTES.FECHAELIMINACIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFECHAEXPORTACIONNull()
            {
                return this.IsNull(this.tableAPUNTES.FECHAEXPORTACIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFECHAEXPORTACIONNull()
            {
                this[this.tableAPUNTES.FECHAEXPORTACIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFACTURA_ORIGINALNull()
            {
                return this.IsNull(this.tableAPUNTES.FACTURA_ORIGINALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFACTURA_ORIGINALNull()
            {
                this[this.tableAPUNTES.FACTURA_ORIGINALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsINCLUIR_347_349Null()
            {
                return this.IsNull(this.tableAPUNTES.INCLUIR_347_349Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetINCLUIR_347_349Null()
            {
                this[this.tableAPUNTES.INCLUIR_347_349Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsINCLUIR_340Null()
            {
                return this.IsNull(this.tableAPUNTES.INCLUIR_340Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetINCLUIR_340Null()
            {
                this[this.tableAPUNTES.INCLUIR_340Column] = global::System.Convert.DBNull;
            }
        }

        public partial class ENTIDADESRowChangeEvent : global::System.EventArgs
        {

            private ENTIDADESRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ENTIDADESRowChangeEvent(ENTIDADESRow row, global::System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ENTIDADESRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        public partial class SUBCTARowChangeEvent : global::System.EventArgs
        {

            private SUBCTARow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SUBCTARowChangeEvent(SUBCTARow row, global::System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SUBCTARow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        public partial class ASIENTORowChangeEvent : global::System.EventArgs
        {

            private ASIENTORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ASIENTORowChangeEvent(ASIENTORow row, global::System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ASIENTORow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        public partial class APUNTESRowChangeEvent : global::System.EventArgs
        {

            private APUNTESRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public APUNTESRowChangeEvent(APUNTESRow row, global::System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public APUNTESRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }
    }
}

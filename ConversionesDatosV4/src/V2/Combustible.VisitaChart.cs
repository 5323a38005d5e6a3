namespace V2
{
    internal partial class DataSetFuentes : System.Data.DataSet
    {
        public partial class TIPOSUMIDERORow : System.Data.DataRow
        {
            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double masa_co2
            {
                get { return (double)this[this.tableTIPOSUMIDERO.masa_co2Column]; }
                set { this[this.tableTIPOSUMIDERO.masa_co2Column] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int idu_masa_co2
            {
                get { return (int)this[this.tableTIPOSUMIDERO.idu_masa_co2Column]; }
                set { this[this.tableTIPOSUMIDERO.idu_masa_co2Column] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int idu_cantidad
            {
                get { return (int)this[this.tableTIPOSUMIDERO.idu_cantidadColumn]; }
                set { this[this.tableTIPOSUMIDERO.idu_cantidadColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int referencias
            {
                get { return (int)this[this.tableTIPOSUMIDERO.referenciasColumn]; }
                set { this[this.tableTIPOSUMIDERO.referenciasColumn] = value; }
            }
        }

        public class SERVICIORow : System.Data.DataRow
        {
            private SERVICIODataTable tableSERVICIO;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal SERVICIORow(System.Data.DataRowBuilder rb) : base(rb)
            {
                this.tableSERVICIO = (SERVICIODataTable)this.Table;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int id_servicio
            {
                get { return (int)this[this.tableSERVICIO.id_servicioColumn]; }
                set { this[this.tableSERVICIO.id_servicioColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string categoria
            {
                get { return (string)this[this.tableSERVICIO.categoriaColumn]; }
                set { this[this.tableSERVICIO.categoriaColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string nombre
            {
                get { return (string)this[this.tableSERVICIO.nombreColumn]; }
                set { this[this.tableSERVICIO.nombreColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string descripcion
            {
                get { return (string)this[this.tableSERVICIO.descripcionColumn]; }
                set { this[this.tableSERVICIO.descripcionColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string fuente
            {
                get { return (string)this[this.tableSERVICIO.fuenteColumn]; }
                set { this[this.tableSERVICIO.fuenteColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double factor_emision
            {
                get { return (double)this[this.tableSERVICIO.factor_emisionColumn]; }
                set { this[this.tableSERVICIO.factor_emisionColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int factor_emision_dividendo
            {
                get { return (int)this[this.tableSERVICIO.factor_emision_dividendoColumn]; }
                set { this[this.tableSERVICIO.factor_emision_dividendoColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int factor_emision_divisor
            {
                get { return (int)this[this.tableSERVICIO.factor_emision_divisorColumn]; }
                set { this[this.tableSERVICIO.factor_emision_divisorColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double coste
            {
                get { return (double)this[this.tableSERVICIO.costeColumn]; }
                set { this[this.tableSERVICIO.costeColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int id_unidad_coste
            {
                get { return (int)this[this.tableSERVICIO.id_unidad_costeColumn]; }
                set { this[this.tableSERVICIO.id_unidad_costeColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double agua_verde
            {
                get { return (double)this[this.tableSERVICIO.agua_verdeColumn]; }
                set { this[this.tableSERVICIO.agua_verdeColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int idu_agua_verde
            {
                get { return (int)this[this.tableSERVICIO.idu_agua_verdeColumn]; }
                set { this[this.tableSERVICIO.idu_agua_verdeColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double agua_azul
            {
                get { return (double)this[this.tableSERVICIO.agua_azulColumn]; }
                set { this[this.tableSERVICIO.agua_azulColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int idu_agua_azul
            {
                get { return (int)this[this.tableSERVICIO.idu_agua_azulColumn]; }
                set { this[this.tableSERVICIO.idu_agua_azulColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double agua_gris
            {
                get { return (double)this[this.tableSERVICIO.agua_grisColumn]; }
                set { this[this.tableSERVICIO.agua_grisColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int idu_agua_gris
            {
                get { return (int)this[this.tableSERVICIO.idu_agua_grisColumn]; }
                set { this[this.tableSERVICIO.idu_agua_grisColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool residuo
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableSERVICIO.residuoColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'residuo' in table 'SERVICIO' is DBNull.", e);
                    }
                }
                set { this[this.tableSERVICIO.residuoColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int referencias
            {
                get { return (int)this[this.tableSERVICIO.referenciasColumn]; }
                set { this[this.tableSERVICIO.referenciasColumn] = value; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsresiduoNull()
            {
                return this.IsNull(this.tableSERVICIO.residuoColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetresiduoNull()
            {
                this[this.tableSERVICIO.residuoColumn] = System.Convert.DBNull;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class CAMBIOUSOTERRENORowChangeEvent : System.EventArgs
        {
            private CAMBIOUSOTERRENORow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CAMBIOUSOTERRENORowChangeEvent(CAMBIOUSOTERRENORow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CAMBIOUSOTERRENORow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class GASESEMISIONRowChangeEvent : System.EventArgs
        {
            private GASESEMISIONRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GASESEMISIONRowChangeEvent(GASESEMISIONRow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GASESEMISIONRow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class MATERIAPRIMARowChangeEvent : System.EventArgs
        {
            private MATERIAPRIMARow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MATERIAPRIMARowChangeEvent(MATERIAPRIMARow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MATERIAPRIMARow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class PAISRowChangeEvent : System.EventArgs
        {
            private PAISRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PAISRowChangeEvent(PAISRow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PAISRow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class PERFILUSORowChangeEvent : System.EventArgs
        {
            private PERFILUSORow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PERFILUSORowChangeEvent(PERFILUSORow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PERFILUSORow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class PRODUCTOSERVICIORowChangeEvent : System.EventArgs
        {
            private PRODUCTOSERVICIORow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PRODUCTOSERVICIORowChangeEvent(PRODUCTOSERVICIORow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PRODUCTOSERVICIORow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TIPOCOMPONENTERowChangeEvent : System.EventArgs
        {
            private TIPOCOMPONENTERow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOCOMPONENTERowChangeEvent(TIPOCOMPONENTERow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOCOMPONENTERow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TIPOELIMINACIONRowChangeEvent : System.EventArgs
        {
            private TIPOELIMINACIONRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOELIMINACIONRowChangeEvent(TIPOELIMINACIONRow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOELIMINACIONRow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TIPOENERGIARowChangeEvent : System.EventArgs
        {
            private TIPOENERGIARow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOENERGIARowChangeEvent(TIPOENERGIARow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOENERGIARow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TIPOPROCESORowChangeEvent : System.EventArgs
        {
            private TIPOPROCESORow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOPROCESORowChangeEvent(TIPOPROCESORow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOPROCESORow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TIPOTRANSPORTERowChangeEvent : System.EventArgs
        {
            private TIPOTRANSPORTERow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOTRANSPORTERowChangeEvent(TIPOTRANSPORTERow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOTRANSPORTERow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class UBICACIONRowChangeEvent : System.EventArgs
        {
            private UBICACIONRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UBICACIONRowChangeEvent(UBICACIONRow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UBICACIONRow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TIPORESIDUORowChangeEvent : System.EventArgs
        {
            private TIPORESIDUORow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPORESIDUORowChangeEvent(TIPORESIDUORow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPORESIDUORow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TIPOSUMIDERORowChangeEvent : System.EventArgs
        {
            private TIPOSUMIDERORow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOSUMIDERORowChangeEvent(TIPOSUMIDERORow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TIPOSUMIDERORow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class SERVICIORowChangeEvent : System.EventArgs
        {
            private SERVICIORow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SERVICIORowChangeEvent(SERVICIORow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SERVICIORow Row
            {
                get { return this.eventRow; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void CAMBIOUSOTERRENORowChangeEventHandler(object sender, CAMBIOUSOTERRENORowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void GASESEMISIONRowChangeEventHandler(object sender, GASESEMISIONRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void MATERIAPRIMARowChangeEventHandler(object sender, MATERIAPRIMARowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void PAISRowChangeEventHandler(object sender, PAISRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void PERFILUSORowChangeEventHandler(object sender, PERFILUSORowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void PRODUCTOSERVICIORowChangeEventHandler(object sender, PRODUCTOSERVICIORowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void SERVICIORowChangeEventHandler(object sender, SERVICIORowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void TIPOCOMPONENTERowChangeEventHandler(object sender, TIPOCOMPONENTERowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void TIPOELIMINACIONRowChangeEventHandler(object sender, TIPOELIMINACIONRowChangeEvent e);
    }
}

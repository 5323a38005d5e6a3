namespace ConversionesDatosV3.AireV3001 {
    internal partial class DataSetAire {
        public partial class HOJACALCULOSRow : System.Data.DataRow {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SERVICIORow[] GetSERVICIORowsByFK_HOJACALCULOS_SERVICIO1() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO1"] == null)) {
                    return new SERVICIORow[0];
                }
                else {
                    return ((SERVICIORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO1"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SERVICIORow[] GetSERVICIORowsByFK_HOJACALCULOS_SERVICIO2() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO2"] == null)) {
                    return new SERVICIORow[0];
                }
                else {
                    return ((SERVICIORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO2"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SERVICIORow[] GetSERVICIORowsByFK_HOJACALCULOS_SERVICIO4() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO4"] == null)) {
                    return new SERVICIORow[0];
                }
                else {
                    return ((SERVICIORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO4"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SERVICIORow[] GetSERVICIORowsByFK_HOJACALCULOS_SERVICIO6() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO6"] == null)) {
                    return new SERVICIORow[0];
                }
                else {
                    return ((SERVICIORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO6"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SERVICIORow[] GetSERVICIORowsByFK_HOJACALCULOS_SERVICIO5() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO5"] == null)) {
                    return new SERVICIORow[0];
                }
                else {
                    return ((SERVICIORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO5"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SERVICIORow[] GetSERVICIORowsByFK_HOJACALCULOS_SERVICIO3() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO3"] == null)) {
                    return new SERVICIORow[0];
                }
                else {
                    return ((SERVICIORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_SERVICIO3"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public USOTERRENORow[] GetUSOTERRENORowsByFK_HOJACALCULOS_USOTERRENO() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO"] == null)) {
                    return new USOTERRENORow[0];
                }
                else {
                    return ((USOTERRENORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public USOTERRENORow[] GetUSOTERRENORowsByFK_HOJACALCULOS_USOTERRENO1() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO1"] == null)) {
                    return new USOTERRENORow[0];
                }
                else {
                    return ((USOTERRENORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO1"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public USOTERRENORow[] GetUSOTERRENORowsByFK_HOJACALCULOS_USOTERRENO2() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO2"] == null)) {
                    return new USOTERRENORow[0];
                }
                else {
                    return ((USOTERRENORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO2"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public USOTERRENORow[] GetUSOTERRENORowsByFK_HOJACALCULOS_USOTERRENO3() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO3"] == null)) {
                    return new USOTERRENORow[0];
                }
                else {
                    return ((USOTERRENORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO3"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public USOTERRENORow[] GetUSOTERRENORowsByFK_HOJACALCULOS_USOTERRENO4() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO4"] == null)) {
                    return new USOTERRENORow[0];
                }
                else {
                    return ((USOTERRENORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO4"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public USOTERRENORow[] GetUSOTERRENORowsByFK_HOJACALCULOS_USOTERRENO5() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO5"] == null)) {
                    return new USOTERRENORow[0];
                }
                else {
                    return ((USOTERRENORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO5"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public USOTERRENORow[] GetUSOTERRENORowsByFK_HOJACALCULOS_USOTERRENO6() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO6"] == null)) {
                    return new USOTERRENORow[0];
                }
                else {
                    return ((USOTERRENORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_USOTERRENO6"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENERGIARow[] GetENERGIARowsByFK_HOJACALCULOS_ENERGIA() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA"] == null)) {
                    return new ENERGIARow[0];
                }
                else {
                    return ((ENERGIARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENERGIARow[] GetENERGIARowsByFK_HOJACALCULOS_ENERGIA1() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA1"] == null)) {
                    return new ENERGIARow[0];
                }
                else {
                    return ((ENERGIARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA1"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENERGIARow[] GetENERGIARowsByFK_HOJACALCULOS_ENERGIA2() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA2"] == null)) {
                    return new ENERGIARow[0];
                }
                else {
                    return ((ENERGIARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA2"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENERGIARow[] GetENERGIARowsByFK_HOJACALCULOS_ENERGIA3() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA3"] == null)) {
                    return new ENERGIARow[0];
                }
                else {
                    return ((ENERGIARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA3"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENERGIARow[] GetENERGIARowsByFK_HOJACALCULOS_ENERGIA4() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA4"] == null)) {
                    return new ENERGIARow[0];
                }
                else {
                    return ((ENERGIARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA4"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENERGIARow[] GetENERGIARowsByFK_HOJACALCULOS_ENERGIA5() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA5"] == null)) {
                    return new ENERGIARow[0];
                }
                else {
                    return ((ENERGIARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA5"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENERGIARow[] GetENERGIARowsByFK_HOJACALCULOS_ENERGIA6() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA6"] == null)) {
                    return new ENERGIARow[0];
                }
                else {
                    return ((ENERGIARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA6"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENERGIARow[] GetENERGIARowsByFK_HOJACALCULOS_ENERGIA7() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA7"] == null)) {
                    return new ENERGIARow[0];
                }
                else {
                    return ((ENERGIARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_ENERGIA7"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public VEHICULORow[] GetVEHICULORowsByFK_HOJACALCULOS_VEHICULO() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO"] == null)) {
                    return new VEHICULORow[0];
                }
                else {
                    return ((VEHICULORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public VEHICULORow[] GetVEHICULORowsByFK_HOJACALCULOS_VEHICULO1() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO1"] == null)) {
                    return new VEHICULORow[0];
                }
                else {
                    return ((VEHICULORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO1"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public VEHICULORow[] GetVEHICULORowsByFK_HOJACALCULOS_VEHICULO2() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO2"] == null)) {
                    return new VEHICULORow[0];
                }
                else {
                    return ((VEHICULORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO2"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public VEHICULORow[] GetVEHICULORowsByFK_HOJACALCULOS_VEHICULO3() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO3"] == null)) {
                    return new VEHICULORow[0];
                }
                else {
                    return ((VEHICULORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO3"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public VEHICULORow[] GetVEHICULORowsByFK_HOJACALCULOS_VEHICULO4() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO4"] == null)) {
                    return new VEHICULORow[0];
                }
                else {
                    return ((VEHICULORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO4"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public VEHICULORow[] GetVEHICULORowsByFK_HOJACALCULOS_VEHICULO5() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO5"] == null)) {
                    return new VEHICULORow[0];
                }
                else {
                    return ((VEHICULORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO5"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public VEHICULORow[] GetVEHICULORowsByFK_HOJACALCULOS_VEHICULO6() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO6"] == null)) {
                    return new VEHICULORow[0];
                }
                else {
                    return ((VEHICULORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO6"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public VEHICULORow[] GetVEHICULORowsByFK_HOJACALCULOS_VEHICULO7() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO7"] == null)) {
                    return new VEHICULORow[0];
                }
                else {
                    return ((VEHICULORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO7"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public VEHICULORow[] GetVEHICULORowsByFK_HOJACALCULOS_VEHICULO8() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO8"] == null)) {
                    return new VEHICULORow[0];
                }
                else {
                    return ((VEHICULORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_VEHICULO8"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SUBENTORNORow[] GetSUBENTORNORowsByFK_HOJACALCULOS_SUBENTORNO() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_SUBENTORNO"] == null)) {
                    return new SUBENTORNORow[0];
                }
                else {
                    return ((SUBENTORNORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_SUBENTORNO"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SUBENTORNORow[] GetSUBENTORNORowsByFK_HOJACALCULOS_SUBENTORNO1() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_SUBENTORNO1"] == null)) {
                    return new SUBENTORNORow[0];
                }
                else {
                    return ((SUBENTORNORow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_SUBENTORNO1"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COMBUSTIBLERow[] GetCOMBUSTIBLERowsByFK_HOJACALCULOS_COMBUSTIBLE1() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE1"] == null)) {
                    return new COMBUSTIBLERow[0];
                }
                else {
                    return ((COMBUSTIBLERow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE1"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COMBUSTIBLERow[] GetCOMBUSTIBLERowsByFK_HOJACALCULOS_COMBUSTIBLE() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE"] == null)) {
                    return new COMBUSTIBLERow[0];
                }
                else {
                    return ((COMBUSTIBLERow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COMBUSTIBLERow[] GetCOMBUSTIBLERowsByFK_HOJACALCULOS_COMBUSTIBLE7() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE7"] == null)) {
                    return new COMBUSTIBLERow[0];
                }
                else {
                    return ((COMBUSTIBLERow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE7"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COMBUSTIBLERow[] GetCOMBUSTIBLERowsByFK_HOJACALCULOS_COMBUSTIBLE6() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE6"] == null)) {
                    return new COMBUSTIBLERow[0];
                }
                else {
                    return ((COMBUSTIBLERow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE6"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COMBUSTIBLERow[] GetCOMBUSTIBLERowsByFK_HOJACALCULOS_COMBUSTIBLE5() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE5"] == null)) {
                    return new COMBUSTIBLERow[0];
                }
                else {
                    return ((COMBUSTIBLERow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE5"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COMBUSTIBLERow[] GetCOMBUSTIBLERowsByFK_HOJACALCULOS_COMBUSTIBLE2() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE2"] == null)) {
                    return new COMBUSTIBLERow[0];
                }
                else {
                    return ((COMBUSTIBLERow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE2"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COMBUSTIBLERow[] GetCOMBUSTIBLERowsByFK_HOJACALCULOS_COMBUSTIBLE3() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE3"] == null)) {
                    return new COMBUSTIBLERow[0];
                }
                else {
                    return ((COMBUSTIBLERow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE3"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COMBUSTIBLERow[] GetCOMBUSTIBLERowsByFK_HOJACALCULOS_COMBUSTIBLE4() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE4"] == null)) {
                    return new COMBUSTIBLERow[0];
                }
                else {
                    return ((COMBUSTIBLERow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_COMBUSTIBLE4"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MATERIAPRIMARow[] GetMATERIAPRIMARowsByFK_HOJACALCULOS_MATERIAPRIMA3() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_MATERIAPRIMA3"] == null)) {
                    return new MATERIAPRIMARow[0];
                }
                else {
                    return ((MATERIAPRIMARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_MATERIAPRIMA3"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MATERIAPRIMARow[] GetMATERIAPRIMARowsByFK_HOJACALCULOS_MATERIAPRIMA2() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_MATERIAPRIMA2"] == null)) {
                    return new MATERIAPRIMARow[0];
                }
                else {
                    return ((MATERIAPRIMARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_MATERIAPRIMA2"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MATERIAPRIMARow[] GetMATERIAPRIMARowsByFK_HOJACALCULOS_MATERIAPRIMA1() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_MATERIAPRIMA1"] == null)) {
                    return new MATERIAPRIMARow[0];
                }
                else {
                    return ((MATERIAPRIMARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_MATERIAPRIMA1"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MATERIAPRIMARow[] GetMATERIAPRIMARowsByFK_HOJACALCULOS_MATERIAPRIMA() {
                if ((this.Table.ChildRelations["FK_HOJACALCULOS_MATERIAPRIMA"] == null)) {
                    return new MATERIAPRIMARow[0];
                }
                else {
                    return ((MATERIAPRIMARow[])(base.GetChildRows(this.Table.ChildRelations["FK_HOJACALCULOS_MATERIAPRIMA"])));
                }
            }
        }

        public partial class ALMACENRow : System.Data.DataRow {

            private ALMACENDataTable tableALMACEN;

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ALMACENRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableALMACEN = ((ALMACENDataTable)(this.Table));
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int id {
                get {
                    return ((int)(this[this.tableALMACEN.idColumn]));
                }
                set {
                    this[this.tableALMACEN.idColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int id_elemento {
                get {
                    return ((int)(this[this.tableALMACEN.id_elementoColumn]));
                }
                set {
                    this[this.tableALMACEN.id_elementoColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int id_almacen {
                get {
                    return ((int)(this[this.tableALMACEN.id_almacenColumn]));
                }
                set {
                    this[this.tableALMACEN.id_almacenColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool interno {
                get {
                    return ((bool)(this[this.tableALMACEN.internoColumn]));
                }
                set {
                    this[this.tableALMACEN.internoColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double cantidad {
                get {
                    return ((double)(this[this.tableALMACEN.cantidadColumn]));
                }
                set {
                    this[this.tableALMACEN.cantidadColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591

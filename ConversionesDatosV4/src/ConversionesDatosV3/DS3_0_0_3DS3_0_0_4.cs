using ConversionesDatosV3.AireV3003;
using ConversionesDatosV3.BasesDatos.Exportados;

namespace ConversionesDatosV3;

class DS3_0_0_3DS3_0_0_4
{
   public static void ConvertirEntorno(ref DataSetAire dsnuevo)
   {
      // Renaming a DataColumn keeps its data and the same column object, so typed accessors such
      // as consumoColumn still work afterwards; only lookups by string name see the new text. A
      // new name already used by another column of the same table would throw
      // DuplicateNameException, and none of the names set here collide with each other.
      dsnuevo.COMBUSTIBLE.consumoColumn.ColumnName = "cantidad";
      // Caption falls back to ColumnName only while it has never been set, so it is set explicitly
      // to keep both in step.
      dsnuevo.COMBUSTIBLE.consumoColumn.Caption = "cantidad";
      dsnuevo.COMBUSTIBLE.idt_consumoColumn.ColumnName = "idt_cantidad";
      dsnuevo.COMBUSTIBLE.idt_consumoColumn.Caption = "idt_cantidad";
      // The dividend unit column takes the plain idu_cantidad name while the divisor keeps a
      // _divisor suffix, the same pairing used for ENERGIA and VEHICULO.
      dsnuevo.COMBUSTIBLE.idu_consumo_dividendoColumn.ColumnName = "idu_cantidad";
      dsnuevo.COMBUSTIBLE.idu_consumo_dividendoColumn.Caption = "idu_cantidad";
      dsnuevo.COMBUSTIBLE.idu_consumo_divisorColumn.ColumnName = "idu_cantidad_divisor";
      dsnuevo.COMBUSTIBLE.idu_consumo_divisorColumn.Caption = "idu_cantidad_divisor";
      dsnuevo.COMBUSTIBLE.coste_consumoColumn.ColumnName = "coste_cantidad";
      dsnuevo.COMBUSTIBLE.coste_consumoColumn.Caption = "coste_cantidad";
      dsnuevo.COMBUSTIBLE.idt_coste_consumoColumn.ColumnName = "idt_coste_cantidad";
      dsnuevo.COMBUSTIBLE.idt_coste_consumoColumn.Caption = "idt_coste_cantidad";
      dsnuevo.COMBUSTIBLE.idu_coste_consumoColumn.ColumnName = "idu_coste_cantidad";
      dsnuevo.COMBUSTIBLE.idu_coste_consumoColumn.Caption = "idu_coste_cantidad";
      dsnuevo.COMBUSTIBLE.coste_periodoColumn.ColumnName = "coste_duracion";
      dsnuevo.COMBUSTIBLE.coste_periodoColumn.Caption = "coste_duracion";
      dsnuevo.COMBUSTIBLE.idt_coste_periodoColumn.ColumnName = "idt_coste_duracion";
      dsnuevo.COMBUSTIBLE.idt_coste_periodoColumn.Caption = "idt_coste_duracion";
      dsnuevo.COMBUSTIBLE.idu_coste_periodoColumn.ColumnName = "idu_coste_duracion";
      dsnuevo.COMBUSTIBLE.idu_coste_periodoColumn.Caption = "idu_coste_duracion";

      // Same renames as COMBUSTIBLE, plus generada_on_site renamed to interno.
      dsnuevo.ENERGIA.consumoColumn.ColumnName = "cantidad";
      dsnuevo.ENERGIA.consumoColumn.Caption = "cantidad";
      dsnuevo.ENERGIA.idt_consumoColumn.ColumnName = "idt_cantidad";
      dsnuevo.ENERGIA.idt_consumoColumn.Caption = "idt_cantidad";
      dsnuevo.ENERGIA.idu_consumo_dividendoColumn.ColumnName = "idu_cantidad";
      dsnuevo.ENERGIA.idu_consumo_dividendoColumn.Caption = "idu_cantidad";
      dsnuevo.ENERGIA.idu_consumo_divisorColumn.ColumnName = "idu_cantidad_divisor";
      dsnuevo.ENERGIA.idu_consumo_divisorColumn.Caption = "idu_cantidad_divisor";
      dsnuevo.ENERGIA.coste_consumoColumn.ColumnName = "coste_cantidad";
      dsnuevo.ENERGIA.coste_consumoColumn.Caption = "coste_cantidad";
      dsnuevo.ENERGIA.idt_coste_consumoColumn.ColumnName = "idt_coste_cantidad";
      dsnuevo.ENERGIA.idt_coste_consumoColumn.Caption = "idt_coste_cantidad";
      dsnuevo.ENERGIA.idu_coste_consumoColumn.ColumnName = "idu_coste_cantidad";
      dsnuevo.ENERGIA.idu_coste_consumoColumn.Caption = "idu_coste_cantidad";
      dsnuevo.ENERGIA.coste_periodoColumn.ColumnName = "coste_duracion";
      dsnuevo.ENERGIA.coste_periodoColumn.Caption = "coste_duracion";
      dsnuevo.ENERGIA.idt_coste_periodoColumn.ColumnName = "idt_coste_duracion";
      dsnuevo.ENERGIA.idt_coste_periodoColumn.Caption = "idt_coste_duracion";
      dsnuevo.ENERGIA.idu_coste_periodoColumn.ColumnName = "idu_coste_duracion";
      dsnuevo.ENERGIA.idu_coste_periodoColumn.Caption = "idu_coste_duracion";
      dsnuevo.ENERGIA.generada_on_siteColumn.ColumnName = "interno";
      dsnuevo.ENERGIA.generada_on_siteColumn.Caption = "interno";

      // USOTERRENO has a single unit column for superficie, so idu_superficie maps straight to
      // idu_cantidad with no divisor, and it has no period cost columns.
      dsnuevo.USOTERRENO.superficieColumn.ColumnName = "cantidad";
      dsnuevo.USOTERRENO.superficieColumn.Caption = "cantidad";
      dsnuevo.USOTERRENO.idt_superficieColumn.ColumnName = "idt_cantidad";
      dsnuevo.USOTERRENO.idt_superficieColumn.Caption = "idt_cantidad";
      dsnuevo.USOTERRENO.idu_superficieColumn.ColumnName = "idu_cantidad";
      dsnuevo.USOTERRENO.idu_superficieColumn.Caption = "idu_cantidad";
      dsnuevo.USOTERRENO.coste_superficieColumn.ColumnName = "coste_cantidad";
      dsnuevo.USOTERRENO.coste_superficieColumn.Caption = "coste_cantidad";
      dsnuevo.USOTERRENO.idt_coste_superficieColumn.ColumnName = "idt_coste_cantidad";
      dsnuevo.USOTERRENO.idt_coste_superficieColumn.Caption = "idt_coste_cantidad";
      dsnuevo.USOTERRENO.idu_coste_superficieColumn.ColumnName = "idu_coste_cantidad";
      dsnuevo.USOTERRENO.idu_coste_superficieColumn.Caption = "idu_coste_cantidad";

      // VEHICULO gets the consumo and consumo-cost renames but has no coste_periodo columns to
      // rename.
      dsnuevo.VEHICULO.consumoColumn.ColumnName = "cantidad";
      dsnuevo.VEHICULO.consumoColumn.Caption = "cantidad";
      dsnuevo.VEHICULO.idt_consumoColumn.ColumnName = "idt_cantidad";
      dsnuevo.VEHICULO.idt_consumoColumn.Caption = "idt_cantidad";
      dsnuevo.VEHICULO.idu_consumo_dividendoColumn.ColumnName = "idu_cantidad";
      dsnuevo.VEHICULO.idu_consumo_dividendoColumn.Caption = "idu_cantidad";
      dsnuevo.VEHICULO.idu_consumo_divisorColumn.ColumnName = "idu_cantidad_divisor";
      dsnuevo.VEHICULO.idu_consumo_divisorColumn.Caption = "idu_cantidad_divisor";
      dsnuevo.VEHICULO.coste_consumoColumn.ColumnName = "coste_cantidad";
      dsnuevo.VEHICULO.coste_consumoColumn.Caption = "coste_cantidad";
      dsnuevo.VEHICULO.idt_coste_consumoColumn.ColumnName = "idt_coste_cantidad";
      dsnuevo.VEHICULO.idt_coste_consumoColumn.Caption = "idt_coste_cantidad";
      dsnuevo.VEHICULO.idu_coste_consumoColumn.ColumnName = "idu_coste_cantidad";
      dsnuevo.VEHICULO.idu_coste_consumoColumn.Caption = "idu_coste_cantidad";
      // Written after all renames so the version only advances once every table's schema has been
      // changed; an exception above leaves the old version in place.
      dsnuevo.VERSION.Rows[0][0] = "3.0.0.4";
   }
}

/*
 * Tests the electronic-invoice settings form FactElectr_Conf and the Global FE_ values it fills
 * when it is shown. Each test calls Arnes.CarpetaNueva and reopens Global.conexion before anything
 * else. One test saves through the button, clears the globals and reopens the form, checking that
 * an http address comes back as https. The other lays a table with fewer columns and checks that
 * its values are still read.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using NORSARIA;
using Xunit;

namespace SYRETIX.Tests
{
    public class FacturaElectronicaTests
    {
        [Fact]
        public void AceptarGuardaLaConfiguracionYLaProximaAperturaLaLee()
        {
            Arnes.CarpetaNueva();
            Global.conexion.Close();
            Global.conexion.Open();
            Arnes arnes = new Arnes();
            arnes.Operar(() =>
            {
                FactElectr_Conf conf = new FactElectr_Conf();
                conf.Show();
                ((TextBox)Arnes.Campo(conf, "Txt_ID")).Text = "tienda";
                ((TextBox)Arnes.Campo(conf, "Txt_URL")).Text = "http://127.0.0.1:8890/";
                Arnes.Llamar(conf, "Btn_Guardar_Click", null, EventArgs.Empty);
                // Clearing the globals means the asserts below can only pass if the second form's
                // load reads the saved row back.
                Global.FE_URL = Global.FE_TenantId = "";
                new FactElectr_Conf().Show();
            });
            Assert.Equal("tienda", Global.FE_TenantId);
            Assert.Equal("https://127.0.0.1:8890/", Global.FE_URL);
            // Exactly one message is shown across the save and the reopening together.
            Assert.Single(arnes.Mensajes);
        }

        [Fact]
        public void UnaTablaDeUnaVersionAnteriorSeLeePorNombre()
        {
            Arnes.CarpetaNueva();
            Global.conexion.Close();
            Global.conexion.Open();
            // The columns added since go to the end of the table, NULL in its row.
            new SQLiteCommand("CREATE TABLE fact_elec_conf (id INTEGER PRIMARY KEY, id_fe, apikey, url); INSERT INTO fact_elec_conf (id_fe, apikey, url) VALUES ('tienda', 'clave', 'https://127.0.0.1:8890/')", Global.conexion).ExecuteNonQuery();
            new Arnes().Operar(() => new FactElectr_Conf().Show());
            // This table has no punto column, so FE_Punto comes back empty instead of the load
            // failing.
            Assert.Equal(("tienda", "clave", "", "https://127.0.0.1:8890/"), (Global.FE_TenantId, Global.FE_ApiKey, Global.FE_Punto, Global.FE_URL));
        }
    }
}

/*
 * Drives the Analysieren window through its controls against the MySQL database named by the
 * herbar_digital connection string, then checks grid contents and stored column values. The
 * constructor empties four tables. Each test inserts word rows through Wort, opens the window,
 * sets text boxes or the current row, clicks a button or navigator item, and reads back grids with
 * Spalte or single columns with Feld. Every open and click goes through MitFehlerbox, which closes
 * any open form titled "Fehler" and reports whether one appeared. Parallel test runs are disabled
 * because all tests share the same tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wortanalyse.Tests
{
    // Jeder Test legt seine Zeilen in herbar_digital an und bedient das Fenster wie ein Benutzer.
    public class AnalysierenTests : IDisposable
    {
        /// <summary>
        /// Read once when the class is initialized; a missing entry makes the indexer return null,
        /// so type initialization fails before any test runs.
        /// </summary>
        static readonly string Verbindung = System.Configuration.ConfigurationManager.ConnectionStrings["herbar_digital"].ConnectionString;
        /// <summary>
        /// Set only by Oeffnen, so it stays null in a test that fails before opening, and Dispose
        /// allows for that.
        /// </summary>
        Analysieren fenster;

        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test and gives
        /// each one empty tables, sent as a single command.
        /// </summary>
        public AnalysierenTests()
        {
            Sql("DELETE FROM wortanalysieren; DELETE FROM land; DELETE FROM pflanzen; DELETE FROM abkuerzungen;");
        }

        /// <summary>
        /// Closes the window after each test so forms from earlier tests do not pile up in
        /// Application.OpenForms.
        /// </summary>
        public void Dispose()
        {
            if (fenster != null) fenster.Dispose();
        }

        static object Sql(string befehl, params object[] werte)
        {
            using (var verbindung = new MySqlConnection(Verbindung))
            {
                verbindung.Open();
                var cmd = new MySqlCommand(befehl, verbindung);
                for (int i = 0; i < werte.Length; i++) cmd.Parameters.AddWithValue("@p" + i, werte[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// The defaults give the corners (100,100) and (300,150); tests change y2 to make otherwise
        /// equal rows distinct or to set their order.
        /// </summary>
        static void Wort(string bild, string wort, int x1 = 100, int y1 = 100, int x2 = 300, int y2 = 150, bool ueberprueft = false)
        {
            Sql("INSERT INTO wortanalysieren (Bildquelle, Wort, ObenLinks, UntenRechts, Ueberpruefen) "
                + "VALUES (@p0, @p1, POINT(@p2, @p3), POINT(@p4, @p5), @p6);", bild, wort, x1, y1, x2, y2, ueberprueft);
        }

        /// <summary>
        /// The column name is pasted into the SQL, while the word is bound. A NULL value converts
        /// to an empty string, which tests use to check that a column stayed unset, and booleans
        /// come back as "True" or "False".
        /// </summary>
        static string Feld(string spalte, string wort)
        {
            return Convert.ToString(Sql("SELECT " + spalte + " FROM wortanalysieren WHERE Wort = @p0;", wort));
        }

        // Führt die Aktion aus, schließt jede Meldung "Fehler" und sagt, ob eine kam.
        static bool MitFehlerbox(Action aktion)
        {
            bool fehler = false;
            // A Windows Forms timer ticks on the UI thread, so it can only fire while the action
            // or DoEvents is pumping messages.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The matches are copied with ToList first, because closing a form removes it from
                // OpenForms while the loop would still be enumerating it.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Fehler").ToList())
                {
                    fehler = true;
                    f.Close();
                }
            };
            timer.Start();
            aktion();
            // Gives queued messages, including a tick that is already due, one more chance to run
            // before the timer is stopped.
            Application.DoEvents();
            timer.Stop();
            timer.Dispose();
            return fehler;
        }

        void Oeffnen()
        {
            // Both construction and Show run inside the watcher, so an error form raised while the
            // window loads its data fails the test.
            Assert.False(MitFehlerbox(() => { fenster = new Analysieren(); fenster.Show(); }));
        }

        T Steuer<T>(string name) where T : Control
        {
            // Searches nested controls too; a missing name throws on [0], and a control of another
            // type throws on the cast.
            return (T)fenster.Controls.Find(name, true)[0];
        }

        ToolStripItem Werkzeug(string name)
        {
            return Steuer<BindingNavigator>("bindingNavigator1").Items[name];
        }

        /// <summary>
        /// Looks for a Button with this name first and falls back to a navigator item. The lookup
        /// happens before the watcher starts, so only the click itself is watched for an error
        /// form.
        /// </summary>
        bool Klick(string name)
        {
            Control[] knopf = fenster.Controls.Find(name, true);
            return MitFehlerbox(() =>
            {
                if (knopf.Length > 0) ((Button)knopf[0]).PerformClick();
                else Werkzeug(name).PerformClick();
            });
        }

        List<string> Spalte(string raster, string spalte)
        {
            // Skips the empty new-row placeholder and converts each cell to a string, so counts
            // read as "2" and booleans as "True" or "False".
            return Steuer<DataGridView>(raster).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => Convert.ToString(r.Cells[spalte].Value)).ToList();
        }

        void Waehlen(string wort)
        {
            var raster = Steuer<DataGridView>("dataGridView1");
            // Moves the current cell to the first column of the first row whose Wort matches;
            // First throws if no row matches.
            raster.CurrentCell = raster.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["Wort"].Value) == wort).Cells[0];
        }

        [Fact]
        public void Start_zeigt_Woerter_mit_Haeufigkeit_und_Laender()
        {
            Wort("B1.jpg", "Quercus");
            Wort("B1.jpg", "Quercus", y2: 160);
            Wort("B2.jpg", "robur");
            Sql("INSERT INTO land (Name) VALUES ('Italien'), ('Deutschland');");
            Oeffnen();

            var woerter = Spalte("dataGridView1", "Wort");
            Assert.Equal(new[] { "Quercus", "robur" }, woerter.OrderBy(w => w));
            // The two Quercus rows differ only in y2, so the test expects them grouped into one
            // word with a count of 2. The word order is not fixed and is sorted before comparing,
            // while the country list must arrive already sorted.
            Assert.Equal("2", Spalte("dataGridView1", "Haeufigkeit")[woerter.IndexOf("Quercus")]);
            Assert.Equal(new[] { "Deutschland", "Italien" }, Spalte("dataGridView2", "Name"));
        }

        [Theory]
        [InlineData("0", "Quercus", "Quercus", "Quercusrobur")]
        [InlineData("1", "Quercusrobur", "bur", "ur")]
        [InlineData("2", "Quercusrobur", "obur", "bur")]
        [InlineData("3", "Quercusrobur", "robur", "obur")]
        [InlineData("4", "Quercusrobur", "srobur", "robur")]
        [InlineData("5", "Quercusrobur", "usrobur", "srobur")]
        [InlineData("6", "Quercusrobur", "cusrobur", "usrobur")]
        [InlineData("7", "Quercus", "Quercus", "Quercusrobur")]
        [InlineData("8", "Quercus", "Quercusrobur", "Quercu")]
        public void Wortanalyse_nach_Triplets_findet_Woerter_mit_gemeinsamen_Gruppen(string art, string suche, string treffer, string keinTreffer)
        {
            Wort("B1.jpg", treffer);
            Wort("B1.jpg", keinTreffer);
            Oeffnen();
            Steuer<TextBox>("textBox1").Text = suche;
            Steuer<TextBox>("textBox2").Text = art;

            Assert.False(Klick("button1_WortanalysenachTriplets"));
            Assert.Equal(new[] { treffer }, Spalte("dataGridView1", "Wort"));
        }

        [Fact]
        public void Wortanalyse_ohne_Zahl_meldet_Fehler_und_aendert_nichts()
        {
            Wort("B1.jpg", "Quercus");
            Wort("B1.jpg", "robur");
            Oeffnen();
            var vorher = Spalte("dataGridView1", "Wort");
            Steuer<TextBox>("textBox1").Text = "Quercus";

            // textBox2 stays empty here, so the click must raise an error form and leave the grid
            // as it was.
            Assert.True(Klick("button1_WortanalysenachTriplets"));
            Assert.Equal(vorher, Spalte("dataGridView1", "Wort"));
        }

        [Theory]
        [InlineData("Quercus", "Quarcus", "Quarcas")]
        [InlineData("Acer", "Acer", "Acers")]
        public void Weitere_Wortanalyse_laesst_bei_langen_Woertern_einen_Buchstaben_offen(string suche, string treffer, string keinTreffer)
        {
            Wort("B1.jpg", treffer);
            Wort("B1.jpg", keinTreffer);
            Oeffnen();
            Steuer<TextBox>("textBox1").Text = suche;

            // With "Quercus", one changed letter ("Quarcus") still matches but two ("Quarcas") do
            // not; with the four-letter "Acer", only the exact word matches and "Acers" is
            // dropped.
            Assert.False(Klick("button2_WeitereWortanalyse"));
            Assert.Equal(new[] { treffer }, Spalte("dataGridView1", "Wort"));
        }

        [Fact]
        public void Datenbank_aktualisieren_zeigt_alle_Zeilen_nach_Bild_und_Zeile()
        {
            Wort("B2.jpg", "robur", y2: 150);
            Wort("B1.jpg", "Quercus", y2: 300);
            Wort("B1.jpg", "Quercus", y2: 200);
            Wort("B1.jpg", "Flora", y2: 250);
            Oeffnen();

            Assert.False(Klick("button3_Datenbankaktualisieren"));
            // The expected order sorts by image and then by the y value of the lower-right corner:
            // B1's rows at 200, 250 and 300, then B2. Rows inserted without a Barcode value must
            // show False.
            Assert.Equal(new[] { "Quercus", "Flora", "Quercus", "robur" }, Spalte("dataGridView1", "Wort"));
            Assert.All(Spalte("dataGridView1", "Barcode"), w => Assert.Equal("False", w));
        }

        [Fact]
        public void Woerter_nach_Haeufigkeit_zeigt_die_Liste_wieder()
        {
            Wort("B1.jpg", "Quercus");
            Wort("B1.jpg", "Quercus", y2: 160);
            Oeffnen();
            Klick("button3_Datenbankaktualisieren");

            // After the full list is shown, this button must bring back the grouped view, with a
            // single row counting 2.
            Assert.False(Klick("toolStripButton2_WoerternachHaeufigkeit"));
            Assert.Equal(new[] { "2" }, Spalte("dataGridView1", "Haeufigkeit"));
        }

        [Fact]
        public void Suche_nach_Bildquelle_zeigt_alle_Woerter_des_gewaehlten_Bildes()
        {
            Wort("B1.jpg", "Quercus");
            Wort("B2.jpg", "robur");
            Wort("B2.jpg", "Flora", y2: 200);
            Oeffnen();
            Waehlen("robur");

            Assert.False(Klick("toolStripButton3_SuchenachBildquelle"));
            // The image of the selected row is copied into the navigator text box, and only B2's
            // words are listed, with robur (y2 150) before Flora (y2 200).
            Assert.Equal("B2.jpg", Werkzeug("toolStripTextBox1").Text);
            Assert.Equal(new[] { "robur", "Flora" }, Spalte("dataGridView1", "Wort"));
        }

        [Fact]
        public void Feststellung_von_TripletsAnzahl_schlaegt_Gruppenzahl_vor()
        {
            Wort("B1.jpg", "Quercus");
            Oeffnen();
            Waehlen("Quercus");

            Assert.False(Klick("toolStripButton1_FeststellungvonTripletsAnzahl"));
            Assert.Equal("Quercus", Steuer<TextBox>("textBox1").Text);
            // For the seven-letter "Quercus", the test expects the word copied into textBox1 and 4
            // suggested as the group number.
            Assert.Equal("4", Steuer<TextBox>("textBox2").Text);
        }

        [Fact]
        public void Feststellung_von_Wortart_setzt_die_Merkmale_des_gezeigten_Bildes()
        {
            Wort("W.jpg", "alt", 100, 20, 200, 60, ueberprueft: true); // geprüft und übersprungen: Nachbar bleibt die nächste Zeile
            // Quercus and robur overlap vertically, so they share a line. Flora, the
            // Herbarium/date pair, and "ab" each lie on lower lines. Salix sits in another image
            // that the search below hides.
            Wort("W.jpg", "Quercus", 100, 100, 300, 150);
            Wort("W.jpg", "robur", 320, 105, 420, 155);
            Wort("W.jpg", "Flora", 100, 210, 300, 300);
            Wort("W.jpg", "Herbarium", 100, 400, 190, 465);
            Wort("W.jpg", "12.05.1987", 300, 405, 500, 470);
            Wort("W.jpg", "ab", 100, 600, 200, 640);
            Wort("W.jpg", "xy", 100, 700, 200, 740, ueberprueft: true);
            Wort("Anderes.jpg", "Salix");
            Oeffnen();
            Waehlen("Quercus");
            Klick("toolStripButton3_SuchenachBildquelle");

            // Only the shown image may be processed, so Salix stays unchecked. Quercus becomes the
            // label word but robur beside it does not; Flora is marked as a heading, Herbarium as
            // a barcode, and the date as a date or number with no word type. The short "ab" is
            // marked as misread and checked, while "xy", already checked beforehand, is left
            // alone.
            Assert.False(Klick("toolStripButton4_FeststellungvonWortart"));
            Assert.Equal("Wort", Feld("Wortart", "Quercus"));
            Assert.Equal("True", Feld("Etikett", "Quercus"));
            Assert.Equal("False", Feld("Ueberschrift", "Quercus"));
            Assert.Equal("False", Feld("Barcode", "Quercus"));
            Assert.Equal("Wort", Feld("Wortart", "robur"));
            Assert.Equal("False", Feld("Etikett", "robur"));
            Assert.Equal("True", Feld("Ueberschrift", "Flora"));
            Assert.Equal("True", Feld("Barcode", "Herbarium"));
            Assert.Equal("True", Feld("Datum_Nummer", "12.05.1987"));
            Assert.Equal("", Feld("Wortart", "12.05.1987"));
            Assert.Equal("False", Feld("Datum_Nummer", "Quercus"));
            Assert.Equal("True", Feld("Kein_Wort_falschgelesen", "ab"));
            Assert.Equal("", Feld("Wortart", "ab"));
            Assert.Equal("False", Feld("Kein_Wort_falschgelesen", "Quercus"));
            Assert.Equal("False", Feld("Kein_Wort_falschgelesen", "xy"));
            Assert.Equal("True", Feld("Ueberpruefen", "ab"));
            Assert.Equal("False", Feld("Ueberpruefen", "Salix"));
        }

        [Theory]
        [InlineData("button4_Abkuerzung", "abkuerzungen", "AbkuerzungName", "Abkuerzung", "subsp.")]
        [InlineData("button5_Land", "land", "Name", "Land", "Italien")]
        [InlineData("button6_Pflanzen", "pflanzen", "PflanzenName", "Pflanze", "Quercus")]
        public void Abkuerzung_Land_und_Pflanzen_markieren_Woerter_aus_ihrer_Tabelle(string knopf, string tabelle, string name, string merkmal, string eintrag)
        {
            // The table and column names come from the inline data and are pasted into the SQL,
            // while the entry itself is bound.
            Sql("INSERT INTO " + tabelle + " (" + name + ") VALUES (@p0);", eintrag);
            Wort("B1.jpg", eintrag + ",");
            Wort("B1.jpg", "Flora");
            Oeffnen();

            Assert.False(Klick(knopf));
            Assert.Equal(new[] { eintrag }, Spalte("dataGridView2", name));
            // The stored word carries a trailing comma, yet it must still match the table entry,
            // while "Flora" is filtered out and keeps its flag False.
            Assert.Equal(new[] { eintrag + "," }, Spalte("dataGridView1", "Wort"));
            Assert.Equal("True", Feld(merkmal, eintrag + ","));
            Assert.Equal("False", Feld(merkmal, "Flora"));
        }

        [Fact]
        public void Analysieren_alle_Woerter_prueft_jedes_Bild_und_markiert_aus_allen_Tabellen()
        {
            Sql("INSERT INTO abkuerzungen (AbkuerzungName) VALUES ('leg.'); INSERT INTO land (Name) VALUES ('Italien'); "
                + "INSERT INTO pflanzen (PflanzenName) VALUES ('Salix');");
            Wort("B1.jpg", "leg.");
            Wort("B1.jpg", "Italien", 320, 105, 420, 155);
            Wort("B2.jpg", "Salix");
            Oeffnen();

            // The total analysis must check rows from both images, not just the shown one, and set
            // the flags from all three lookup tables; Italien must not also be marked as a plant.
            Assert.False(Klick("toolStripButton_GesamtWortartAnalysieren"));
            Assert.Equal("True", Feld("Ueberpruefen", "leg."));
            Assert.Equal("True", Feld("Ueberpruefen", "Salix"));
            Assert.Equal("True", Feld("Abkuerzung", "leg."));
            Assert.Equal("True", Feld("Land", "Italien"));
            Assert.Equal("True", Feld("Pflanze", "Salix"));
            Assert.Equal("False", Feld("Pflanze", "Italien"));
        }

        [Fact]
        public void Navigator_blaettert_fuegt_hinzu_und_loescht()
        {
            Wort("B1.jpg", "Acer", y2: 110);
            Wort("B1.jpg", "Betula", y2: 120);
            Wort("B1.jpg", "Carex", y2: 130);
            Oeffnen();
            var position = Werkzeug("bindingNavigatorPositionItem");

            // The position box counts from 1. Adding a row creates a real bound row that Spalte
            // counts, and deleting removes the current row, so the count goes from 3 to 4 and
            // back.
            Klick("bindingNavigatorMoveLastItem");
            Assert.Equal("3", position.Text);
            Klick("bindingNavigatorMovePreviousItem");
            Assert.Equal("2", position.Text);
            Klick("bindingNavigatorMoveFirstItem");
            Assert.Equal("1", position.Text);
            Klick("bindingNavigatorMoveNextItem");
            Assert.Equal("2", position.Text);
            Klick("bindingNavigatorAddNewItem");
            Assert.Equal(4, Spalte("dataGridView1", "Wort").Count);
            Klick("bindingNavigatorDeleteItem");
            Assert.Equal(3, Spalte("dataGridView1", "Wort").Count);
        }
    }
}

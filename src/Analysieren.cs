/*
 * Windows Forms window that loads rows of the MySQL table wortanalysieren (a word, its image
 * source and two corner points) into a grid, searches them with LIKE patterns built from the word
 * typed in textBox1, and writes classification flags back. Every loader replaces the shared
 * dataTable field and rebinds dataGridView1 and bindingNavigator1 through a new BindingSource,
 * while dataGridView2 holds lookup lists such as countries, plants, abbreviations or per-image
 * word counts. The classifier wortart reads grid cells by position, so it needs the grid filled by
 * a query with Bildquelle, Wort, height, the two Y and the two X values first, plus Nummer and
 * Ueberpruefen. The marking methods load a lookup list into dataGridView2, search dataGridView1
 * with it, then update each hit by Nummer and Bildquelle. All queries and updates share one
 * MySqlConnection.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Wortanalyse
{
	/// <summary>
	/// Zusammenfassung für Analysieren.
	/// </summary>
	public class Analysieren : System.Windows.Forms.Form
	{
        /// <summary>
        /// Result table of the most recent query; every loader, including the side-list loaders,
        /// assigns a new table here, so it reflects only whatever ran last.
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// Table name concatenated into each UPDATE statement in wortart and the three marking
        /// methods; the SELECT statements name wortanalysieren literally, so changing this field
        /// alone does not redirect them.
        /// </summary>
        private string dBTabelle;
        /// <summary>
        /// Single connection shared by every query and update. Data adapters open a closed
        /// connection for Fill and return it to closed; each UPDATE calls Open and Close itself,
        /// and Open on an already open connection throws, so the connection must be closed between
        /// commands.
        /// </summary>
        private MySqlConnection connection;
        /// <summary>
        /// Holds the triplet code that button1 parses; tripletsanzahl writes it from the length of
        /// the search word.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2_WeitereWortanalyse;
        private BindingNavigator bindingNavigator1;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripButton toolStripButton2_WoerternachHaeufigkeit;
        /// <summary>
        /// Image source for nachBildsuchen, matched exactly against Bildquelle; the image-search
        /// button copies the current row's first cell here.
        /// </summary>
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripButton toolStripButton3_SuchenachBildquelle;
        private ToolStripButton toolStripButton1_FeststellungvonTripletsAnzahl;
        private ToolStripButton toolStripButton4_FeststellungvonWortart;
        private ToolStripButton toolStripButton_GesamtWortartAnalysieren;
        /// <summary>
        /// Side grid for the lookup lists; suche_nach_LandPflanzenAbkuerzung turns its first column
        /// into search patterns, and the full-analysis handler loops over it.
        /// </summary>
        private DataGridView dataGridView2;
        private Button button4_Abkuerzung;
        private Button button5_Land;
        private Button button6_Pflanzen;
        private Button button3_Datenbankaktualisieren;
        /// <summary>
        /// Connection string read from the application configuration in the constructor.
        /// </summary>
        private string dBParameter;
        /// <summary>
        /// Key of the connection string entry in the configuration.
        /// </summary>
        private string datenBank;
        private DataGridView dataGridView1;
        /// <summary>
        /// Search word for every pattern builder and for keintriplets; the builders strip quotes
        /// and backslashes before splicing it into SQL, while keintriplets passes it unchanged as a
        /// parameter.
        /// </summary>
        private TextBox textBox1;
        private Button button1_WortanalysenachTriplets;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, creates the connection from the configured connection string and
        /// fills both grids before the form is shown.
        /// </summary>
        public Analysieren()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
            dBTabelle = "wortanalysieren";
            datenBank = "herbar_digital";
            // ConnectionStrings returns null for an unknown name, so a missing entry throws here,
            // outside any try block, and the form is not created.
            dBParameter = System.Configuration.ConfigurationManager.ConnectionStrings[datenBank].ConnectionString;
            connection = new MySqlConnection(dBParameter);
           
                // Start state: the main grid shows one row per distinct word with its frequency,
                // and the side grid holds the country list that button5 also reloads.
                suchen();
                tabelle_land_verbinden();
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(
                    typeof(Analysieren));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1_WortanalysenachTriplets = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button2_WeitereWortanalyse = new System.Windows.Forms.Button();
            this.button3_Datenbankaktualisieren = new System.Windows.Forms.Button();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2_WoerternachHaeufigkeit = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton3_SuchenachBildquelle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1_FeststellungvonTripletsAnzahl = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4_FeststellungvonWortart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_GesamtWortartAnalysieren = new System.Windows.Forms.ToolStripButton();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.button4_Abkuerzung = new System.Windows.Forms.Button();
            this.button5_Land = new System.Windows.Forms.Button();
            this.button6_Pflanzen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(150, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(161, 20);
            this.textBox1.TabIndex = 1;
            // 
            // button1_WortanalysenachTriplets
            // 
            this.button1_WortanalysenachTriplets.Location = new System.Drawing.Point(12, 12);
            this.button1_WortanalysenachTriplets.Name = "button1_WortanalysenachTriplets";
            this.button1_WortanalysenachTriplets.Size = new System.Drawing.Size(124, 23);
            this.button1_WortanalysenachTriplets.TabIndex = 0;
            this.button1_WortanalysenachTriplets.Text = "Wortanalyse n. Triplets";
            this.button1_WortanalysenachTriplets.UseVisualStyleBackColor = true;
            this.button1_WortanalysenachTriplets.Click += new System.EventHandler(this.button1_WortanalysenachTriplets_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 76);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(731, 370);
            this.dataGridView1.TabIndex = 0;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(151, 50);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Anzahl von Triplets:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(272, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(207, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Bitte geben Sie einen Zahl von 0 bis 6 ein.";
            // 
            // button2_WeitereWortanalyse
            // 
            this.button2_WeitereWortanalyse.Location = new System.Drawing.Point(323, 12);
            this.button2_WeitereWortanalyse.Name = "button2_WeitereWortanalyse";
            this.button2_WeitereWortanalyse.Size = new System.Drawing.Size(129, 25);
            this.button2_WeitereWortanalyse.TabIndex = 5;
            this.button2_WeitereWortanalyse.Text = "Weitere Wortanalyse";
            this.button2_WeitereWortanalyse.UseVisualStyleBackColor = true;
            this.button2_WeitereWortanalyse.Click += new System.EventHandler(this.button2_WeitereWortanalyse_Click);
            // 
            // button3_Datenbankaktualisieren
            // 
            this.button3_Datenbankaktualisieren.Location = new System.Drawing.Point(462, 12);
            this.button3_Datenbankaktualisieren.Name = "button3_Datenbankaktualisieren";
            this.button3_Datenbankaktualisieren.Size = new System.Drawing.Size(136, 25);
            this.button3_Datenbankaktualisieren.TabIndex = 6;
            this.button3_Datenbankaktualisieren.Text = "Datenbank aktualisieren";
            this.button3_Datenbankaktualisieren.UseVisualStyleBackColor = true;
            this.button3_Datenbankaktualisieren.Click += new System.EventHandler(this.button3_Datenbankaktualisieren_Click);
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = this.bindingNavigatorAddNewItem;
            this.bindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator1.DeleteItem = this.bindingNavigatorDeleteItem;
            this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem,
            this.toolStripButton2_WoerternachHaeufigkeit,
            this.toolStripTextBox1,
            this.toolStripButton3_SuchenachBildquelle,
            this.toolStripButton1_FeststellungvonTripletsAnzahl,
            this.toolStripButton4_FeststellungvonWortart,
            this.toolStripButton_GesamtWortartAnalysieren});
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 449);
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator1.Size = new System.Drawing.Size(886, 25);
            this.bindingNavigator1.TabIndex = 7;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Neu hinzufügen";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(44, 22);
            this.bindingNavigatorCountItem.Text = "von {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Die Gesamtanzahl der Elemente.";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Löschen";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Erste verschieben";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Vorherige verschieben";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Aktuelle Position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Nächste verschieben";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Letzte verschieben";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2_WoerternachHaeufigkeit
            // 
            this.toolStripButton2_WoerternachHaeufigkeit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2_WoerternachHaeufigkeit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2_WoerternachHaeufigkeit.Image")));
            this.toolStripButton2_WoerternachHaeufigkeit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2_WoerternachHaeufigkeit.Name = "toolStripButton2_WoerternachHaeufigkeit";
            this.toolStripButton2_WoerternachHaeufigkeit.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2_WoerternachHaeufigkeit.Text = "Wörter nach Häufigkeit";
            this.toolStripButton2_WoerternachHaeufigkeit.Click += new System.EventHandler(this.toolStripButton2_WoerternachHaeufigkeit_Click_1);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(150, 25);
            // 
            // toolStripButton3_SuchenachBildquelle
            // 
            this.toolStripButton3_SuchenachBildquelle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3_SuchenachBildquelle.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3_SuchenachBildquelle.Image")));
            this.toolStripButton3_SuchenachBildquelle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3_SuchenachBildquelle.Name = "toolStripButton3_SuchenachBildquelle";
            this.toolStripButton3_SuchenachBildquelle.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3_SuchenachBildquelle.Text = "Suche nach Bildquelle";
            this.toolStripButton3_SuchenachBildquelle.Click += new System.EventHandler(this.toolStripButton3_SuchenachBildquelle_Click_1);
            // 
            // toolStripButton1_FeststellungvonTripletsAnzahl
            // 
            this.toolStripButton1_FeststellungvonTripletsAnzahl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1_FeststellungvonTripletsAnzahl.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1_FeststellungvonTripletsAnzahl.Image")));
            this.toolStripButton1_FeststellungvonTripletsAnzahl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1_FeststellungvonTripletsAnzahl.Name = "toolStripButton1_FeststellungvonTripletsAnzahl";
            this.toolStripButton1_FeststellungvonTripletsAnzahl.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1_FeststellungvonTripletsAnzahl.Text = "Feststellung von TripletsAnzahl";
            this.toolStripButton1_FeststellungvonTripletsAnzahl.Click += new System.EventHandler(this.toolStripButton1_FeststellungvonTripletsAnzahl_Click_1);
            // 
            // toolStripButton4_FeststellungvonWortart
            // 
            this.toolStripButton4_FeststellungvonWortart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4_FeststellungvonWortart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4_FeststellungvonWortart.Image")));
            this.toolStripButton4_FeststellungvonWortart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4_FeststellungvonWortart.Name = "toolStripButton4_FeststellungvonWortart";
            this.toolStripButton4_FeststellungvonWortart.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4_FeststellungvonWortart.Text = "Feststellung von Wortart";
            this.toolStripButton4_FeststellungvonWortart.Click += new System.EventHandler(this.toolStripButton4_FeststellungvonWortart_Click_1);
            // 
            // toolStripButton_GesamtWortartAnalysieren
            // 
            this.toolStripButton_GesamtWortartAnalysieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_GesamtWortartAnalysieren.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_GesamtWortartAnalysieren.Image")));
            this.toolStripButton_GesamtWortartAnalysieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_GesamtWortartAnalysieren.Name = "toolStripButton_GesamtWortartAnalysieren";
            this.toolStripButton_GesamtWortartAnalysieren.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_GesamtWortartAnalysieren.Text = "Analysieren alle Wörter";
            this.toolStripButton_GesamtWortartAnalysieren.Click += new System.EventHandler(this.toolStripButton_GesamtWortartAnalysieren_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(742, 76);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(143, 370);
            this.dataGridView2.TabIndex = 8;
            // 
            // button4_Abkuerzung
            // 
            this.button4_Abkuerzung.Location = new System.Drawing.Point(607, 12);
            this.button4_Abkuerzung.Name = "button4_Abkuerzung";
            this.button4_Abkuerzung.Size = new System.Drawing.Size(86, 25);
            this.button4_Abkuerzung.TabIndex = 9;
            this.button4_Abkuerzung.Text = "Abkürzung";
            this.button4_Abkuerzung.UseVisualStyleBackColor = true;
            this.button4_Abkuerzung.Click += new System.EventHandler(this.button4_Abkuerzung_Click);
            // 
            // button5_Land
            // 
            this.button5_Land.Location = new System.Drawing.Point(704, 12);
            this.button5_Land.Name = "button5_Land";
            this.button5_Land.Size = new System.Drawing.Size(81, 25);
            this.button5_Land.TabIndex = 10;
            this.button5_Land.Text = "Land";
            this.button5_Land.UseVisualStyleBackColor = true;
            this.button5_Land.Click += new System.EventHandler(this.button5_Land_Click);
            // 
            // button6_Pflanzen
            // 
            this.button6_Pflanzen.Location = new System.Drawing.Point(796, 12);
            this.button6_Pflanzen.Name = "button6_Pflanzen";
            this.button6_Pflanzen.Size = new System.Drawing.Size(81, 25);
            this.button6_Pflanzen.TabIndex = 11;
            this.button6_Pflanzen.Text = "Pflanzen";
            this.button6_Pflanzen.UseVisualStyleBackColor = true;
            this.button6_Pflanzen.Click += new System.EventHandler(this.button6_Pflanzen_Click);
            // 
            // Analysieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 474);
            this.Controls.Add(this.button6_Pflanzen);
            this.Controls.Add(this.button5_Land);
            this.Controls.Add(this.button4_Abkuerzung);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.bindingNavigator1);
            this.Controls.Add(this.button3_Datenbankaktualisieren);
            this.Controls.Add(this.button2_WeitereWortanalyse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1_WortanalysenachTriplets);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Analysieren";
            this.Text = "Analysieren";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Shows one row per distinct Wort, with Haeufigkeit counting its occurrences, ordered by
        /// image source and bottom Y. Its column order (Bildquelle, Wort, height, Y bottom, Y top,
        /// X bottom, X top) and its Ueberpruefen and Nummer columns let wortart run on this result.
        /// </summary>
        private void suchen()
        {
            BindingSource bs = null;
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            string sqlBefehl = null;

            try
            {
                // Y(...) and X(...) read the coordinates of the point columns UntenRechts and
                // ObenLinks; Hoehe_Y and Breite_X are their differences.
                sqlBefehl = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) AS Hoehe_Y,"
                + " Y(UntenRechts),Y(ObenLinks),X(UntenRechts), X(ObenLinks), X(UntenRechts)-X(ObenLinks) as Breite_X, "
                + "count(wort) as Haeufigkeit, Nummer, Etikett, Ueberschrift, Kein_Wort_falschgelesen,Datum_Nummer, Abkuerzung, Land, Pflanze,Barcode, Ueberpruefen FROM wortanalysieren"
                + " GROUP BY wort ORDER BY Bildquelle, Y(UntenRechts);";

                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);
                dataTable = new DataTable();
                // Fill opens the connection if it is closed and returns it to closed afterwards,
                // so loading needs no explicit Open.
                dataAdapter.Fill(dataTable);

                // One new BindingSource over the new table is given to both navigator and grid, so
                // they share one current position.
                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception e)
            {
                // If Fill throws, the rebinding above is skipped and the grid keeps its previous
                // source, while the dataTable field already holds the new empty table.
                ex = e;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }
 
        /// <summary>
        /// Triplet code 8: builds one LIKE pattern per character position and joins them with AND.
        /// Each pattern is L-1 underscores with the character at position i and a % inserted at
        /// offset i. For "abc" the patterns are "a%__", "_b%_" and "__c%", which together require
        /// a, b and c in the first three positions and at least three characters.
        /// </summary>
        private void unterstrichneu()
        {
            int i, pos = 1, endpos;
            BindingSource bs = null;
            string umKette = null;
            int verwendteKette;
            string textbox1Text;
            string text = null;
            string query = null;
            string sqlBefehl2;
            string wortBedingungen = null;
            string sql;
            string str;
            Exception ex = null;
            MySqlDataAdapter dataAdapter2 = null;

            try
            {
                // Double quotes and backslashes are stripped because the word is pasted between
                // double quotes into the SQL text.
                textbox1Text = textBox1.Text.Replace("\"", "").Replace("\\", "");

                verwendteKette = textbox1Text.Length;
                // umKette gets L-1 underscores for a word of length L; for a one-character word
                // the loop does not run, umKette stays null and the Insert below throws into the
                // catch.
                for (pos = 1; pos < verwendteKette; pos++)
                {
                  
                    umKette = umKette + "_";

                }
                for (i = 0; i < verwendteKette; i++)
                {
                    text = "%";
                    query = textbox1Text.Substring(i, 1);
                    // query becomes the character followed by %, e.g. "b%".
                    query = query.Insert(1, text);
                    // Inserting at i keeps i underscores before the character, so the character
                    // sits at offset i of the pattern.
                    sqlBefehl2 = umKette.Insert(i, query);
                    text = "\"";
                   
                    string sqlBefehl3 = " and Wort like ";

                    sqlBefehl2 = sqlBefehl2.Insert(0, text);
                    // After the opening quote the piece is L+2 long, so inserting at L+2 appends
                    // the closing quote; each piece plus the 15-character " and Wort like " adds
                    // L+18 characters.
                    sqlBefehl2 = sqlBefehl2.Insert(verwendteKette + 2, text);
                    wortBedingungen = wortBedingungen + sqlBefehl2 + sqlBefehl3;
                }

                // The total length is L*(L+18); removing 14 characters from L*(L+18)-14 strips
                // "and Wort like " after the last pattern and leaves one trailing space. For
                // "abc": 3*21 = 63, endpos 49.
                endpos = ((verwendteKette) * (verwendteKette + 18)) - 14;
                sql = wortBedingungen.Remove(endpos, 14);


              
                // The first pattern follows "where wort like " directly, giving wort like "a%__"
                // and Wort like "_b%_" and ...; MySQL reads double-quoted text as string literals
                // in its default SQL mode.
                str = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
               + "Y(UntenRechts),Y(ObenLinks), X(UntenRechts),X(ObenLinks), Nummer "
               + "FROM wortanalysieren where wort like " + sql + ";";

                dataAdapter2 = new MySqlDataAdapter(str, connection);
                dataTable = new DataTable();
                dataAdapter2.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }
     
        /// <summary>
        /// Triplet code 7: like unterstrichneu but without %, so each pattern is exactly as long as
        /// the word. For "abc" the patterns are "a__", "_b_" and "__c", joined with AND, which
        /// match three-character words with a, b and c in those positions. A one-character word
        /// leaves umKette null and the Insert throws into the catch.
        /// </summary>
        private void unterstrich()
        {
            int i, pos = 1, endpos;
            BindingSource bs = null;
            string umKette = null;
            int verwendteKette;
            string textbox1Text;
            string text = null;
            string query = null;
            string sqlBefehl2;
            string wortBedingungen = null;
            string sql;
            string str;
            Exception ex = null;
            MySqlDataAdapter dataAdapter2 = null;

            try
            {
                textbox1Text = textBox1.Text.Replace("\"", "").Replace("\\", "");

                // verwendteKette is the last index, L-1, which is also the number of underscores.
                verwendteKette = textbox1Text.Length - 1;
                for (pos = 1; pos <= verwendteKette; pos++)
                {
                    umKette = umKette + "_";
                }
                for (i = 0; i <= verwendteKette; i++)
                {
                    query = textbox1Text.Substring(i, 1);
                    sqlBefehl2 = umKette.Insert(i, query);
                    text = "\"";
                    
                    string sqlBefehl3 = " and Wort like ";

                    sqlBefehl2 = sqlBefehl2.Insert(0, text);

                    // After the opening quote the piece is L+1 long, so inserting at
                    // verwendteKette+2 = L+1 appends the closing quote; each piece plus " and Wort
                    // like " is L+17 characters.
                    sqlBefehl2 = sqlBefehl2.Insert(verwendteKette + 2, text);
                    wortBedingungen = wortBedingungen + sqlBefehl2 + sqlBefehl3;
                }
                
                // (verwendteKette+1)*(verwendteKette+18) equals L*(L+17), the total length, and
                // the last 14 characters, "and Wort like ", are removed. For "abc": 3*20 = 60,
                // endpos 46.
                endpos = ((verwendteKette + 1) * (verwendteKette + 18)) - 14;
                sql = wortBedingungen.Remove(endpos, 14);


               
                str = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
               + "Y(UntenRechts),Y(ObenLinks), X(UntenRechts),X(ObenLinks), Nummer  "
               + "FROM wortanalysieren where wort like " + sql + ";";

                dataAdapter2 = new MySqlDataAdapter(str, connection);
                dataTable = new DataTable();
                dataAdapter2.Fill(dataTable);
                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }

        /// <summary>
        /// Fuzzy search for words longer than four characters: for each position it drops that
        /// character, puts % in its place and % at both ends, and joins the patterns with OR. For
        /// "abcde" the patterns run from "%%bcde%" over "%a%cde%" to "%abcd%%", so a word matches
        /// if it contains the input with the character at one position replaced by any run of
        /// characters.
        /// </summary>
        private void weiterenSuche()
        {
            int i, endpos;
            BindingSource bs = null;
            string textbox1Text = null;
            int lengthMitQuat, lengthTotalMitQuat;
            string query = null;
            string text, text2, text3;
            string query2 = null;
            string sqlBefehl2;
            string sql;
            string str;
            Exception ex = null;
            MySqlDataAdapter dataAdapter2 = null;
            try
            {
                textbox1Text = textBox1.Text.Replace("\"", "").Replace("\\", "");
                endpos = textbox1Text.Length - 1;

                for (i = 0; i <= endpos; i++)
                {

                    text = "%";
                    text2 = "\"%";
                    text3 = "%\"";
                    string sqlBefehl3 = " or Wort like ";

                    // After removing character i the string has length endpos, so inserting "%\""
                    // at endpos appends the closing wildcard and quote; inserting % at i first
                    // would lengthen the string and put that suffix before the last character.
                    query2 = textbox1Text.Remove(i, 1);
                    query2 = query2.Insert(endpos, text3);
                    sqlBefehl2 = query2.Insert(i, text);
                    // Each piece is the 2-character "\"%" plus L+2 characters, L+4 in all, plus 14
                    // for " or Wort like ", giving L+18.
                    sqlBefehl2 = sqlBefehl2.Insert(0, text2);
                    query = query + sqlBefehl2 + sqlBefehl3;
                }
                lengthMitQuat = textbox1Text.Length + 5;
                // lengthMitQuat+13 is L+18 per piece; the total L*(L+18) minus 13 is where "or
                // Wort like " of the last piece starts. For "abcde": 5*23-13 = 102.
                lengthTotalMitQuat = (endpos + 1) * (lengthMitQuat + 13) - 13;

                sql = query.Remove(lengthTotalMitQuat, 13);

                str = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
              + "Y(UntenRechts),Y(ObenLinks), X(UntenRechts),X(ObenLinks), Nummer  "
              + "FROM wortanalysieren where wort like " + sql + ";";

                dataAdapter2 = new MySqlDataAdapter(str, connection);
                dataTable = new DataTable();
                dataAdapter2.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }

        /// <summary>
        /// Code 0 and the short-word path of button2: matches Wort against the text exactly as
        /// typed, so it finds only that word unless the user typed % or _, which LIKE still treats
        /// as wildcards.
        /// </summary>
        private void keintriplets()
        {
            BindingSource bs = null;
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            string sqlBefehl = null;
            try
            {
                sqlBefehl = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
                + "Y(UntenRechts),Y(ObenLinks), X(UntenRechts),X(ObenLinks), Nummer "
                + "FROM wortanalysieren where wort like @wort;";

                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);
                // The raw text is used here, not a quote-stripped copy, since a parameter value is
                // not spliced into the SQL text.
                dataAdapter.SelectCommand.Parameters.AddWithValue("@wort", textBox1.Text);
                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }
        /// <summary>
        /// Code 1: ORs one prefix pattern per three-character window of the word. For "abcd" (n =
        /// 1) it builds "abc%" or "bcd%", so a match is any word starting with one of the triplets.
        /// </summary>
        private void einzeltriplets()
        {
            BindingSource bs = null;
            string textbox1Text = null;
            int z, n;
            int lengthTotal, totalLengthOfAll;
            string query = null;
            string text;
            string sql = null;
            string sqlBefehl;
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            try
            {
                textbox1Text = textBox1.Text.Replace("\"", "").Replace("\\", "");
                // n is the start of the last window; for a word shorter than three characters n is
                // negative, no pattern is built, sql stays null and Remove throws into the catch.
                n = textbox1Text.Length - 3;
                for (z = 0; z <= n; z++)
                {
                    query = textbox1Text.Substring(0, 3);
                    text = "%\"";
                               
                    query = query.Insert(3, text);
                    query = query.Insert(0, "\"");
                    sql = sql + query + " or Wort like ";
                    // Dropping the first character slides the window by one; after the last pass
                    // three characters remain.
                    textbox1Text = textbox1Text.Remove(0, 1);
                }
               
                lengthTotal = n + 1;
                // Each piece is 6 characters ("\"abc%\"") plus 14 for " or Wort like ", hence 20;
                // the last 13 characters are removed to drop "or Wort like ". For "abcd": 2*20-13
                // = 27.
                totalLengthOfAll = lengthTotal * 20 - 13;
                sql = sql.Remove(totalLengthOfAll, 13);
                sqlBefehl = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
                + "Y(UntenRechts),Y(ObenLinks), X(UntenRechts),X(ObenLinks), Nummer "
                + "FROM wortanalysieren where wort like " + sql + ";";

                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);
                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }

        /// <summary>
        /// Code 2: for each start z it takes the overlapping triplets at z and z+1, requires both
        /// with AND, and ORs these pairs. For "abcde" (n = 2) the clause is "%abc%" and "%bcd%" or
        /// "%bcd%" and "%cde%"; AND binds tighter than OR in SQL, so each pair forms a group.
        /// </summary>
        private void zweiertriplets()
        {
            BindingSource bs = null;
            string textbox1Text = null;
            int z, a, n;
            int lengthTotal, gesamtKeinewert;
            string query = null;
            string text, text2;
            string query2 = null;
            string query3 = null;
            string query4 = null;
            string sql = null;
            string sqlBefehl;
            string andWort = " and Wort like ";
            string orWort = " or Wort like ";
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            try
            {
                textbox1Text = textBox1.Text.Replace("\"", "").Replace("\\", "");
                // n = L-3 starts with z from 0 to n-1; the last start leaves four characters,
                // enough for the second triplet. A three-character word gives n = 0, no pair and a
                // null sql, so Remove throws into the catch.
                n = textbox1Text.Length - 3;
                
                for (z = 0; z < n; z++)

                {   

                    query = textbox1Text;
                    // For a = 1 the 7-character pattern ends with " and Wort like " (22
                    // characters), for a = 2 with " or Wort like " (21); query shifts one
                    // character between them.
                    for (a = 1; a <= 2; a++)
                    {
                        query3 = query.Substring(0, 3);
                        text = "%\"";
                        text2 = "\"%";

                        query3 = query3.Insert(3, text);
                        query3 = query3.Insert(0, text2);
                        if (a == 1)
                        {
                            query2 = query3 + andWort;
                        }
                        else
                        {
                            query4 = query3 + orWort;
                        }
                        query = query.Remove(0, 1);
                    }

                    sql = sql + query2 + query4;

                    textbox1Text = textbox1Text.Remove(0, 1);
                }
               
                lengthTotal = n;
                // Each start adds 22+21 = 43 characters and the trailing 13 characters "or Wort
                // like " are cut. For "abcde": 2*43-13 = 73.
                gesamtKeinewert = lengthTotal * 43 - 13;
                sql = sql.Remove(gesamtKeinewert, 13);
                sqlBefehl = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
                + "Y(UntenRechts),Y(ObenLinks), X(UntenRechts),X(ObenLinks), Nummer "
                + "FROM wortanalysieren where wort like " + sql + ";";

                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);
                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }

        /// <summary>
        /// Code 3: the same scheme with three overlapping triplets per start, two AND links and one
        /// OR link. For "abcdef" (n = 2) the groups are abc, bcd, cde and bcd, cde, def.
        /// </summary>
        private void dreiertriplets()
        {
            BindingSource bs = null;
            string textbox1Text = null;
            int z, a, n;
            int lengthTotal, gesamtKeinewert;
            string query = null;
            string text, text2;
            string query2 = null;
            string query3 = null;
            string query4 = null;
            string query5 = null;
            string sql = null;
            string sqlBefehl;
            Exception ex = null;
            string andWort = " and Wort like ";
            string orWort = " or Wort like ";
            MySqlDataAdapter dataAdapter = null;
            try
            {
                textbox1Text = textBox1.Text.Replace("\"", "").Replace("\\", "");
                // n = L-4 starts; the last start leaves five characters, which the third triplet
                // at offset 2 needs. Words of four characters or fewer build nothing and Remove
                // throws into the catch.
                n = textbox1Text.Length - 4;
                for (z = 0; z < n; z++)

                {
                   
                    query = textbox1Text;
                    for (a = 1; a <= 3; a++)
                    {
                        query3 = query.Substring(0, 3);
                        text = "%\"";
                        text2 = "\"%";

                        query3 = query3.Insert(3, text);
                        query3 = query3.Insert(0, text2);
                        // The switch puts the a-th triplet into its own slot; only the last one
                        // ends with " or Wort like ", so the triplets of one group are ANDed.
                        switch (a)
                        {
                            case 1:
                                
                                query2 = query3 + andWort;
                                break;
                            case 2:
                              
                                query4 = query3 + andWort;
                                break;
                            case 3:
                                query5 = query3 + orWort;
                                break;
                            default: Console.WriteLine("Keine Angabe");
                                break;
                        }
                        query = query.Remove(0, 1);
                    }


                    sql = sql + query2 + query4 + query5;

                    textbox1Text = textbox1Text.Remove(0, 1);
                }
               
                lengthTotal = n;
                // Per start 22+22+21 = 65 characters; minus 13 removes the final "or Wort like ".
                // For "abcdef": 2*65-13 = 117.
                gesamtKeinewert = lengthTotal * 65 - 13;

                sql = sql.Remove(gesamtKeinewert, 13);
                sqlBefehl = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
                + "Y(UntenRechts),Y(ObenLinks), X(UntenRechts),X(ObenLinks), Nummer "
                + "FROM wortanalysieren where wort like " + sql + ";";

                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);
                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }

        /// <summary>
        /// Code 4: four overlapping triplets per start, ANDed, with the groups ORed; n = L-5
        /// starts, so the last start leaves six characters for the fourth triplet at offset 3.
        /// </summary>
        private void vierertriplets()
        {
            string textbox1Text;
            string text = null;
            int z, a, n;
            int lengthTotal, gesamtKeinewert;
            BindingSource bs = null;
            string query = null;
            string text2;
            string query2 = null;
            string query3 = null;
            string query4 = null;
            string query5 = null;
            string query6 = null;
            string sql = null;
            string orWort = " or Wort like ";
            string andWort = " and Wort like ";
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            try
            {
                textbox1Text = textBox1.Text.Replace("\"", "").Replace("\\", "");
                n = textbox1Text.Length - 5;
                for (z = 0; z < n; z++)
                {
                    query = textbox1Text;
                    for (a = 1; a <= 4; a++)
                    {
                        query3 = query.Substring(0, 3);
                        text2 = "%\"";
                        text = "\"%";
                        query3 = query3.Insert(3, text2);
                        query3 = query3.Insert(0, text);
                        switch (a)
                        {
                            case 1:
                                query2 = query3 + andWort;
                                break;
                            case 2:
                                query4 = query3 + andWort;
                                break;
                            case 3:
                                
                                query5 = query3 + andWort;
                                break;
                            case 4:
                                
                                query6 = query3 + orWort;
                                break;
                            default: Console.WriteLine("Keine Angabe");
                                break;
                        }

                        query = query.Remove(0, 1);
                    }

                    sql = sql + query2 + query4 + query5 + query6;

                    textbox1Text = textbox1Text.Remove(0, 1);
                }
               
                lengthTotal = n;
                // Per start 3*22+21 = 87 characters. For an eight-character word n = 3 and the cut
                // starts at 3*87-13 = 248.
                gesamtKeinewert = lengthTotal * 87 - 13;
                sql = sql.Remove(gesamtKeinewert, 13);
                // text is reused here to hold the whole SELECT statement.
                text = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
                + "Y(UntenRechts), Y(ObenLinks), X(UntenRechts), X(ObenLinks), Nummer "
                + "FROM wortanalysieren where wort like " + sql + ";";

                dataAdapter = new MySqlDataAdapter(text, connection);
                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }
        /// <summary>
        /// Code 5: five overlapping triplets per start, n = L-6 starts, 4*22+21 = 109 characters
        /// each; a seven-character word gives one group covering all five of its triplets.
        /// </summary>
        private void fünfertriplets()
        {
            string textbox1Text;
            string text, text2;
            int z, a, n;
            int lengthTotal, gesamtKeinewert;
            BindingSource bs = null;
            string query = null;
            string query2 = null;
            string query3 = null;
            string query4 = null;
            string query5 = null;
            string query6 = null;
            string query7 = null;
            string sql = null;
            string andWort = " and Wort like ";
            string orWort = " or Wort like ";
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            try
            {
                textbox1Text = textBox1.Text.Replace("\"", "").Replace("\\", "");
                n = textbox1Text.Length - 6;
                for (z = 0; z < n; z++)
                {

                    query = textbox1Text;
                    for (a = 1; a <= 5; a++)
                    {
                        query3 = query.Substring(0, 3);
                        text = "%\"";
                        text2 = "\"%";
                        query3 = query3.Insert(3, text);
                        query3 = query3.Insert(0, text2);
                        switch (a)
                        {
                            case 1:
                               
                                query2 = query3 + andWort;
                                break;
                            case 2:
                                query4 = query3 + andWort;
                                break;
                            case 3:
                                
                                query5 = query3 + andWort;
                                break;
                            case 4:
                                
                                query6 = query3 + andWort;
                                break;
                            case 5:
                                
                                query7 = query3 + orWort;
                                break;
                            default: Console.WriteLine("Keine Angabe");
                                break;
                        }
                        query = query.Remove(0, 1);
                    }

                    sql = sql + query2 + query4 + query5 + query6 + query7;

                    textbox1Text = textbox1Text.Remove(0, 1);
                }
                
                lengthTotal = n;
                // For a ten-character word n = 4 and the cut starts at 4*109-13 = 423.
                gesamtKeinewert = lengthTotal * 109 - 13;
                sql = sql.Remove(gesamtKeinewert, 13);
                text = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
                + "Y(UntenRechts),Y(ObenLinks), X(UntenRechts),X(ObenLinks), Nummer "
                + "FROM wortanalysieren where wort like " + sql + ";";

                dataAdapter = new MySqlDataAdapter(text, connection);
                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");
            }
        }
        /// <summary>
        /// Code 6: six overlapping triplets per start, n = L-7 starts, 5*22+21 = 131 characters
        /// each; an eight-character word gives one group covering all six of its triplets.
        /// </summary>
        private void sechsertriplets()

        {
            string textbox1Text;
            string text, text2;
            int z, a, n;
            int lengthTotal, gesamtKeinewert;
            BindingSource bs = null;
            string query = null;
            string query2 = null;
            string query3 = null;
            string query4 = null;
            string query5 = null;
            string query6 = null;
            string query7 = null;
            string query8 = null;
            string sql = null;
            string andWort = " and Wort like ";
            string orWort = " or Wort like ";
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            try
            {
                textbox1Text = textBox1.Text.Replace("\"", "").Replace("\\", "");
                n = textbox1Text.Length - 7;
                for (z = 0; z < n; z++)
                {

                    query = textbox1Text;
                    for (a = 1; a <= 6; a++)
                    {
                        query3 = query.Substring(0, 3);
                        text = "%\"";
                        text2 = "\"%";
                        query3 = query3.Insert(3, text);
                        query3 = query3.Insert(0, text2);
                        switch (a)
                        {
                            case 1:
                               
                                query2 = query3 + andWort;
                                break;
                            case 2:
                                
                                query4 = query3 + andWort;
                                break;
                            case 3:
                                
                                query5 = query3 + andWort;
                                break;
                            case 4:
                                
                                query6 = query3 + andWort;
                                break;
                            case 5:
                               
                                query7 = query3 + andWort;
                                break;
                            case 6:
                                query8 = query3 + orWort;
                                break;
                            default: Console.WriteLine("Keine Angabe");
                                break;
                        }
                        query = query.Remove(0, 1);
                    }

                    // Appending the six slots in order keeps the AND links inside the group and
                    // the OR link at its end.
                    sql = sql + query2;
                    sql = sql + query4 + query5 + query6 + query7 + query8;

                    textbox1Text = textbox1Text.Remove(0, 1);
                }
               
                lengthTotal = n;
                // For a fourteen-character word n = 7 and the cut starts at 7*131-13 = 904.
                gesamtKeinewert = lengthTotal * 131 - 13;
                sql = sql.Remove(gesamtKeinewert, 13);
                text = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
                + "Y(UntenRechts),Y(ObenLinks), X(UntenRechts),X(ObenLinks), Nummer "
                + "FROM wortanalysieren where wort like " + sql + ";";

                dataAdapter = new MySqlDataAdapter(text, connection);
                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");
            }
        }
        /// <summary>
        /// Parses textBox2 and dispatches to the pattern builder for that code; label2 asks for 0
        /// to 6, but 7 and 8 also reach unterstrich and unterstrichneu. Non-numeric text makes
        /// Convert.ToInt32 throw, which the catch shows; any other number only writes to the
        /// console and leaves the grid unchanged.
        /// </summary>
        private void button1_WortanalysenachTriplets_Click(object sender, System.EventArgs e)
        {

            int tripletsCode;
            Exception ex = null;
            try
            {
                tripletsCode = Convert.ToInt32(textBox2.Text);

                switch (tripletsCode)
                {
                    case 0:

                        keintriplets();
                        break;
                    case 1:
                        einzeltriplets();

                        break;
                    case 2:
                        zweiertriplets();

                        break;
                    case 3:
                        dreiertriplets();
                        break;

                    case 4:
                        vierertriplets();
                        break;
                    case 5:
                        fünfertriplets();
                        break;
                    case 6:
                        sechsertriplets();
                        break;
                    case 7:
                        unterstrich();
                        break;
                    case 8:
                        unterstrichneu();
                        break;


                    default: Console.WriteLine("Keine Angabe");
                        break;
                }

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }


        /// <summary>
        /// Chooses the fuzzy OR search for words longer than four characters and the plain LIKE
        /// search otherwise. The length counts the raw text, while weiterenSuche strips quotes and
        /// backslashes before building patterns.
        /// </summary>
        private void button2_WeitereWortanalyse_Click(object sender, System.EventArgs e)
        {
            int anzahl;
            Exception ex = null;
            string textbox1Text = null;
            try
            {
                textbox1Text = textBox1.Text;
                anzahl = textbox1Text.Length;
                if (anzahl > 4)
                {
                    weiterenSuche();

                }
                else
                {
                    keintriplets();
                }
            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }
        /// <summary>
        /// Maps the length of textBox1 to a triplet code in textBox2: 0 to 2 give 0, 3 gives 1, 4
        /// and 5 give 2, 6 gives 3, 7 to 9 give 4, 10 to 13 give 5, 14 or more give 6. With these
        /// codes every length from 3 up gives the chosen builder at least one start; for length 9,
        /// code 4 makes vierertriplets use n = 4 starts.
        /// </summary>
        private void tripletsanzahl()
        {
            int lengthvun;
            Exception ex = null;
            string textbox1Text = null;
            try
            {
                textbox1Text = textBox1.Text;
                lengthvun = textbox1Text.Length;
               
                // The checks are separate ifs rather than else-if, but the ranges do not overlap,
                // so each length sets textBox2 once.
                if (lengthvun == 0)
                {
                    textBox2.Text = Convert.ToString(0);//0
                }
                if (lengthvun == 1)
                {
                    textBox2.Text = Convert.ToString(0);//0
                }
                if (lengthvun == 2)
                {
                    textBox2.Text = Convert.ToString(0);//0
                }
                if (lengthvun == 3)
                {
                    textBox2.Text = Convert.ToString(1);//1
                }
                if (lengthvun == 4)
                {
                    textBox2.Text = Convert.ToString(2);//2
                }
                if (lengthvun == 5)
                {
                    textBox2.Text = Convert.ToString(2);//2
                }
                if (lengthvun == 6)
                {
                    textBox2.Text = Convert.ToString(3);//3
                }
                if (lengthvun == 7)
                {
                    textBox2.Text = Convert.ToString(4);//4
                }
                if (lengthvun == 8)
                {
                    textBox2.Text = Convert.ToString(4);//4
                }
                if (lengthvun == 9)
                {
                    textBox2.Text = Convert.ToString(4);//4
                }
                if (lengthvun == 10)
                {
                    textBox2.Text = Convert.ToString(5);//5
                }
                if (lengthvun == 11)
                {
                    textBox2.Text = Convert.ToString(5);//5
                }
                if (lengthvun == 12)
                {
                    textBox2.Text = Convert.ToString(5);//5
                }
                if (lengthvun == 13)
                {
                    textBox2.Text = Convert.ToString(5);//5
                }
                if (lengthvun >= 14)
                {
                    textBox2.Text = Convert.ToString(6);
                }

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }
        

        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {

        }
       
        /// <summary>
        /// Loads every word of one image source, matched exactly against toolStripTextBox1 and
        /// ordered by bottom Y; the leading column order and the Nummer and Ueberpruefen columns
        /// let wortart run on this view.
        /// </summary>
        private void nachBildsuchen()
        {
            
            BindingSource bs = null;
        
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            string sqlBefehl = null;

            try
            {
                sqlBefehl = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
                + "Y(UntenRechts),Y(ObenLinks), X(UntenRechts),X(ObenLinks),"
          + "(X(UntenRechts)-X(ObenLinks)) as Breite_X, "
          + "Nummer, Ueberpruefen FROM wortanalysieren where Bildquelle = @bildquelle" + " order by Bildquelle, Y(UntenRechts)";

                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@bildquelle", toolStripTextBox1.Text);
                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }
        #region Wortart
        /// <summary>
        /// Classifies each unchecked row of the current grid by its text and box geometry and
        /// stores the outcome with one UPDATE per flag, keyed by Nummer and Bildquelle. A first
        /// pass averages the heights strictly between 20 and 80; a second pass handles rows whose
        /// Ueberpruefen is false, setting Datum_Nummer, Kein_Wort_falschgelesen or Wortart,
        /// Ueberschrift, Etikett and Barcode as their tests pass, then Ueberpruefen. Cells are read
        /// by index, so columns 0 to 6 must be Bildquelle, Wort, height, Y bottom, Y top, X bottom,
        /// X top, with rows ordered by bottom Y.
        /// </summary>
        void wortart()
        {
            double totalHoehe_Y = 0;
            int totalcount = 0;
            int rowcount = 0;
            double Breite_X;
            string[] Satzzeichen;

            string[] Zahlen;
            string selected = null;
            string selected1 = null;
            string selected2 = null;
            string selected3 = null;
            string selected5 = null;
            string selected7 = null;
            string selected8 = null;
            string selected9 = null;
            string selected10 = null;
            string statusWort = "Wort";
            
            int countrow;
            int lengthWort;
            double average;
            int count;
            double oben1;
            double Toleranz_Y;
            double Y_minimum;
            double Y_maximum;
            double Hoehe_Y;

            MySqlCommand cmd = null;
            MySqlCommand cmd4_falches = null;
            MySqlCommand cmd8_Ueberschrifte = null;
            MySqlCommand cmd9_etikette = null;
            MySqlCommand cmd10_barcode = null;
            MySqlCommand cmd11_datumNummer = null;
            MySqlCommand cmd12_ueberprufen = null;
            string sqlIns_datumNummer = null;
            string sqlIns1 = null;
            string sqlIns2 = null;
            string sqlIns3_falches = null;
            string sqlIns7_Ueberschrifte = null;
            string sqlIns8_etikette = null;
            string sqlIns9_barcode = null;
            ArrayList ArrayListWort;
            int i;
            string remWort = null;
            bool doppelPunkt;
            bool mit_Zahlen;


            int j;






            double wert;
            double Breite_currentRow;
            // Height window for the average: only heights strictly between these two values enter
            // it.
            const int AllowPunkteWert_Minimum = 20;
            const int AllowPunkteWert_Maximum = 80;
            // Number of distinct punctuation symbols at which a word counts as punctuated
            // (doppelPunkt).
            const int Satzzeichen_minimum = 2;
            // Running count of punctuation symbols plus distinct digits at which a word counts as
            // containing numbers.
            const int Zeichen_minimum = 3;
            // Heights up to 20 or above 100 mark a word as Kein_Wort_falschgelesen.
            const int Allowed_Minimum = 20;
            const int Allowed_Maximum = 100;
            // Upper height bound for Ueberschrift.
            const int Erlaubt_minimum = 120;
            // Height window for Etikett.
            const int Verboten_Minimum = 10;
            const int Verboten_Maximum = 120;

            // Allowed range of the horizontal offset oben1 for Etikett.
            const int Etiketten_VersatzMinimum = -1200;
            const int Etiketten_VersatzMaximum = 1200;
            // Height window for Barcode.
            const int buchstabenzwischenraum_minimum = 60;
            const int buchstabenzwischenraum_maximum = 70;
            // Window for width per character in the Barcode test.
            const int Zahl_minimum = 5;
            const int Zahl_maximum = 15;
            // Window for width times height per character in the Barcode test.
            const int Barcodebreite_minimum = 350;
            const int Barcodebreite_maximum = 800;

            Exception ex = null;
            try
            {
                for (i = 0; i < (dataGridView1.RowCount) - 1; i++) // eins abziehen fuer die letzte Reihe, wo nur 0 ist
                {
                    selected2 = dataGridView1.Rows[i].Cells[3].Value.ToString(); //Y(UntenRechts)
                    selected3 = dataGridView1.Rows[i].Cells[4].Value.ToString(); //Y(ObenLinks)
                    Hoehe_Y = Convert.ToDouble(selected2) - Convert.ToDouble(selected3);

                    if ((Hoehe_Y > AllowPunkteWert_Minimum) && (Hoehe_Y < AllowPunkteWert_Maximum))
                    {
                        totalcount = totalcount + 1;
                        totalHoehe_Y = totalHoehe_Y + Hoehe_Y;
                    }

                }
                // If no height falls inside the window, totalcount is 0 and the double division
                // yields NaN; every later comparison with a NaN threshold is false, so no row
                // becomes Ueberschrift. Example: heights 30, 50 and 90 give (30+50)/2 = 40, since
                // 90 lies outside the window.
                average = totalHoehe_Y / totalcount;


                countrow = dataGridView1.RowCount - 1;
                for (i = 0; i < countrow; i++) // eins abziehen fuer die letzte Reihe, wo nur 0 ist
                {
                    // Ueberpruefen is read as text and parsed; a null cell gives an empty string,
                    // Convert.ToBoolean throws and the catch ends the whole pass.
                    bool status = Convert.ToBoolean(dataGridView1.Rows[i].Cells["Ueberpruefen"].Value.ToString()); //false=Wort

                    selected = dataGridView1.Rows[i].Cells[1].Value.ToString();
                    // Cell 0 is Bildquelle, which together with Nummer identifies the row in every
                    // UPDATE below.
                    selected1 = dataGridView1.Rows[i].Cells[0].Value.ToString();
                    selected2 = dataGridView1.Rows[i].Cells[3].Value.ToString(); //Y(UntenRechts)
                    selected3 = dataGridView1.Rows[i].Cells[4].Value.ToString(); //Y(ObenLinks)
                    selected8 = dataGridView1.Rows[i].Cells["Nummer"].Value.ToString(); //Nummer
                    Hoehe_Y = Convert.ToDouble(selected2) - Convert.ToDouble(selected3);
                    // Rows already checked are skipped entirely, including the geometry tests, so
                    // they are also not compared with their neighbours.
                    if (status == false)
                    {
                        //analyse von Punkten(Wort oder Nr.)
                        ArrayListWort = new ArrayList();
                        selected = dataGridView1.Rows[i].Cells[1].Value.ToString();

                        lengthWort = selected.Length;
                        // Splits the word into one-character strings so ArrayList.Contains can
                        // test each symbol by string equality.
                        for (j = 0; j <= lengthWort - 1; j++)
                        {
                            remWort = selected.Substring(0, 1);
                            ArrayListWort.Add(remWort);
                            selected = selected.Remove(0, 1);
                        }
                        // The list includes the space, so a text with a space and one other listed
                        // symbol counts as punctuated.
                        Satzzeichen = new string[] { "!", "´", "€", ".", ",", "-", "+", "_", "|", "@", "#", "*", "~", "§", "[", "]", "{", "}", ";", ":", " ", "$", "%", "&", "/", "\\", "\"", ")", "=", "?" };
                        count = 0;
                        doppelPunkt = false;
                        // count grows once per distinct symbol present, not per occurrence:
                        // "a.b.c" counts 1, while "a.b,c" reaches 2 and sets doppelPunkt.
                        for (j = 0; j < Satzzeichen.Length; j++)
                        {
                            if (ArrayListWort.Contains(Satzzeichen[j]))
                            {
                                count = count + 1;


                            }
                            if (count == Satzzeichen_minimum)
                            {
                                doppelPunkt = true;
                                break;
                            }
                        }
                        Zahlen = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
                        mit_Zahlen = false;
                        // count is not reset, so digits add to the punctuation count: "12.5" has
                        // one symbol and digits 1, 2, 5 and reaches 3 at digit 2, while "1a2"
                        // stops at 2 and is not numeric. After doppelPunkt a single digit already
                        // reaches 3.
                        for (j = 0; j < Zahlen.Length; j++)
                        {
                            if (ArrayListWort.Contains(Zahlen[j]))
                            {
                                count = count + 1;
                            }
                            if (count == Zeichen_minimum)
                            {
                                mit_Zahlen = true;
                                break;
                            }
                        }
                        ArrayListWort.Clear();
                        // Datum_Nummer is set regardless of the word or no-word decision that
                        // follows.
                        if (mit_Zahlen)
                        {

                            sqlIns_datumNummer = "UPDATE " + dBTabelle + " SET Datum_Nummer = " + "true" +
                             " WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                            cmd11_datumNummer = new MySqlCommand(sqlIns_datumNummer);
                            cmd11_datumNummer.Parameters.AddWithValue("@nummer", selected8);
                            cmd11_datumNummer.Parameters.AddWithValue("@bildquelle", selected1);
                            cmd11_datumNummer.Connection = connection;
                            connection.Open();
                            cmd11_datumNummer.ExecuteNonQuery();
                            connection.Close();
                        }
                        // Short, too low, too tall or punctuated texts are flagged as no word; the
                        // else-if writes Wortart 'Wort' only when no digits were found either, so
                        // a text with digits and normal height gets neither flag.
                        if ((lengthWort < 3) || ((Hoehe_Y) <= Allowed_Minimum) || ((Hoehe_Y) > Allowed_Maximum) || (doppelPunkt))
                        {
                            sqlIns3_falches = "UPDATE " + dBTabelle + " SET Kein_Wort_falschgelesen = " + "true" +
                            " WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                            cmd4_falches = new MySqlCommand(sqlIns3_falches);
                            cmd4_falches.Parameters.AddWithValue("@nummer", selected8);
                            cmd4_falches.Parameters.AddWithValue("@bildquelle", selected1);
                            cmd4_falches.Connection = connection;
                            connection.Open();
                            cmd4_falches.ExecuteNonQuery();
                            connection.Close();
                        }
                        else if ((!mit_Zahlen) && (!doppelPunkt))
                        {
                            sqlIns2 = "UPDATE " + dBTabelle + " SET Wortart = " + "'" + statusWort + "'" +
                            " WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                            cmd = new MySqlCommand(sqlIns2);
                            cmd.Parameters.AddWithValue("@nummer", selected8);
                            cmd.Parameters.AddWithValue("@bildquelle", selected1);
                            cmd.Connection = connection;
                            connection.Open();
                            cmd.ExecuteNonQuery();
                            connection.Close();
                        }
                        #region Überschrift
                        // The threshold is 2 % above the average height: with average 40 it is
                        // 40.8, so a height of 50, being below 120, marks Ueberschrift.
                        wert = average + 0.02 * average;
                        if ((Hoehe_Y > wert) && (Hoehe_Y < Erlaubt_minimum))
                        {
                            sqlIns7_Ueberschrifte = "UPDATE " + dBTabelle + " SET Ueberschrift = " + "true" +
                                    " WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                            cmd8_Ueberschrifte = new MySqlCommand(sqlIns7_Ueberschrifte);
                            cmd8_Ueberschrifte.Parameters.AddWithValue("@nummer", selected8);
                            cmd8_Ueberschrifte.Parameters.AddWithValue("@bildquelle", selected1);
                            cmd8_Ueberschrifte.Connection = connection;
                            connection.Open();
                            cmd8_Ueberschrifte.ExecuteNonQuery();
                            connection.Close();
                        }
                        #endregion
                        #region Etikett
                        // With a following row, that row's bottom Y must lie within 25 % of this
                        // row's height around this row's bottom Y, i.e. on the same text line.
                        // Example: bottom Y 500 and height 40 give tolerance 10, so the next
                        // bottom Y must be strictly between 490 and 510.
                        if (i < ((countrow) - 1))
                        {
                            rowcount = i + 1;
                            selected9 = dataGridView1.Rows[rowcount].Cells[3].Value.ToString(); //Y(UntenRechts)

                            Toleranz_Y = Hoehe_Y * (0.25);
                            Y_minimum = Convert.ToDouble(selected2) - Toleranz_Y;
                            Y_maximum = Convert.ToDouble(selected2) + Toleranz_Y;
                            if ((Y_maximum > Convert.ToDouble(selected9)) && (Y_minimum < Convert.ToDouble(selected9)))
                            {
                                selected7 = dataGridView1.Rows[i].Cells[5].Value.ToString(); //X(UntenRechts)
                                selected10 = dataGridView1.Rows[i + 1].Cells[6].Value.ToString(); //X(ObenLinks)
                                selected5 = dataGridView1.Rows[i].Cells[6].Value.ToString(); //X(ObenLinks)
                                // oben1 is this row's X of UntenRechts minus the next row's X of
                                // ObenLinks; Etikett needs it strictly between -1200 and 1200 and
                                // a height strictly between 10 and 120.
                                oben1 = Convert.ToDouble(selected7) - Convert.ToDouble(selected10);

                                if ((Etiketten_VersatzMinimum < oben1) && (oben1 < Etiketten_VersatzMaximum) && (Hoehe_Y > Verboten_Minimum) && (Hoehe_Y < Verboten_Maximum))
                                {
                                    sqlIns8_etikette = "UPDATE " + dBTabelle + " SET Etikett = " + "true" +
                           " WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                                    cmd9_etikette = new MySqlCommand(sqlIns8_etikette);
                                    cmd9_etikette.Parameters.AddWithValue("@nummer", selected8);
                                    cmd9_etikette.Parameters.AddWithValue("@bildquelle", selected1);
                                    cmd9_etikette.Connection = connection;
                                    connection.Open();
                                    cmd9_etikette.ExecuteNonQuery();
                                    connection.Close();
                                }

                                #region Barcode
                                // Breite_X is this row's own width; wert is width per character
                                // and Breite_currentRow width times height per character. Example:
                                // width 100, length 10 and height 65 give 10 and 650, inside all
                                // three windows, so Barcode is set.
                                Breite_X = Convert.ToDouble(selected7) - Convert.ToDouble(selected5);
                                wert = Breite_X / lengthWort;
                                Breite_currentRow = (Breite_X * Hoehe_Y) / lengthWort;
                                if ((buchstabenzwischenraum_minimum < Hoehe_Y) && (buchstabenzwischenraum_maximum > Hoehe_Y) && (Zahl_minimum < wert) && (Zahl_maximum > wert) && (Barcodebreite_minimum < Breite_currentRow) && (Barcodebreite_maximum > Breite_currentRow))
                                {
                                    sqlIns9_barcode = "UPDATE " + dBTabelle + " SET Barcode = " + "true" +
                       " WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                                    cmd10_barcode = new MySqlCommand(sqlIns9_barcode);
                                    cmd10_barcode.Parameters.AddWithValue("@nummer", selected8);
                                    cmd10_barcode.Parameters.AddWithValue("@bildquelle", selected1);
                                    cmd10_barcode.Connection = connection;
                                    connection.Open();
                                    cmd10_barcode.ExecuteNonQuery();
                                    connection.Close();
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            // The last row has no successor: rowcount-1 is i itself, so the Y test
                            // compares the row with itself and holds whenever the height is
                            // positive, and oben1 becomes the row's own width.
                            rowcount = i + 1;
                            selected9 = dataGridView1.Rows[rowcount - 1].Cells[3].Value.ToString(); //Y(UntenRechts)
                            Toleranz_Y = Hoehe_Y * (0.25);
                            Y_minimum = Convert.ToDouble(selected2) - Toleranz_Y;
                            Y_maximum = Convert.ToDouble(selected2) + Toleranz_Y;
                            if ((Y_maximum > Convert.ToDouble(selected9)) && (Y_minimum < Convert.ToDouble(selected9)))
                            {
                                selected7 = dataGridView1.Rows[i].Cells[5].Value.ToString(); //X(UntenRechts)
                                selected10 = dataGridView1.Rows[i].Cells[6].Value.ToString(); //X(ObenLinks)
                                selected5 = dataGridView1.Rows[i].Cells[6].Value.ToString(); //X(ObenLinks)
                                oben1 = Convert.ToDouble(selected7) - Convert.ToDouble(selected10);

                                if ((Etiketten_VersatzMinimum < oben1) && (oben1 < Etiketten_VersatzMaximum) && (Hoehe_Y > Verboten_Minimum) && (Hoehe_Y < Verboten_Maximum))
                                {
                                    sqlIns8_etikette = "UPDATE " + dBTabelle + " SET Etikett = " + "true" +
                           " WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                                    cmd9_etikette = new MySqlCommand(sqlIns8_etikette);
                                    cmd9_etikette.Parameters.AddWithValue("@nummer", selected8);
                                    cmd9_etikette.Parameters.AddWithValue("@bildquelle", selected1);
                                    cmd9_etikette.Connection = connection;
                                    connection.Open();
                                    cmd9_etikette.ExecuteNonQuery();
                                    connection.Close();
                                }
                                #region Barcode
                                Breite_X = Convert.ToDouble(selected7) - Convert.ToDouble(selected5);
                                wert = Breite_X / lengthWort;
                                Breite_currentRow = (Breite_X * Hoehe_Y) / lengthWort;
                                if ((buchstabenzwischenraum_minimum < Hoehe_Y) && (buchstabenzwischenraum_maximum > Hoehe_Y) && (Zahl_minimum < wert) && (Zahl_maximum > wert) && (Barcodebreite_minimum < Breite_currentRow) && (Barcodebreite_maximum > Breite_currentRow))
                                {
                                    sqlIns9_barcode = "UPDATE " + dBTabelle + " SET Barcode = " + "true" +
                       " WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                                    cmd10_barcode = new MySqlCommand(sqlIns9_barcode);
                                    cmd10_barcode.Parameters.AddWithValue("@nummer", selected8);
                                    cmd10_barcode.Parameters.AddWithValue("@bildquelle", selected1);
                                    cmd10_barcode.Connection = connection;
                                    connection.Open();
                                    cmd10_barcode.ExecuteNonQuery();
                                    connection.Close();
                                }
                                #endregion
                            }
                        }
                        #endregion
                        // Set for every row handled in this pass, whatever the other tests gave,
                        // so a later run only touches rows whose Ueberpruefen is still false.
                        sqlIns1 = "UPDATE " + dBTabelle + " SET Ueberpruefen = " + "true" +
                                " WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                        if (sqlIns1.Length > 0)
                        {
                            cmd12_ueberprufen = new MySqlCommand(sqlIns1);
                            cmd12_ueberprufen.Parameters.AddWithValue("@nummer", selected8);
                            cmd12_ueberprufen.Parameters.AddWithValue("@bildquelle", selected1);
                            cmd12_ueberprufen.Connection = connection;
                            connection.Open();
                            cmd12_ueberprufen.ExecuteNonQuery();
                            connection.Close();
                        }
                    }
                }

            }
            catch (Exception ex2)
            {
                // A failure stops the pass at the current row; earlier rows keep their updates,
                // and the failing row may keep some flags while its Ueberpruefen stays false.
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");
            }
        }
        #endregion
        /// <summary>
        /// Reloads the whole table without grouping, ordered by image source and bottom Y, with all
        /// flag columns; its column order and its Nummer and Ueberpruefen columns also fit wortart.
        /// </summary>
        private void yursortieren()
        {
            BindingSource bs = null;
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            string sqlBefehl = null;

            try
            {
                sqlBefehl = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, Y(UntenRechts), "
                    + "Y(ObenLinks), X(UntenRechts),X(ObenLinks),(X(UntenRechts)-X(ObenLinks)) as Breite_X, "
                    + "Ueberpruefen, Nummer, Etikett, Ueberschrift, Kein_Wort_falschgelesen,Datum_Nummer, Abkuerzung, Land, Pflanze, Barcode FROM wortanalysieren "
                    + " order by Bildquelle, Y(UntenRechts)";

                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);
                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }
        
        private void button3_Datenbankaktualisieren_Click(object sender, EventArgs e)
        {
            yursortieren();
        }
        /// <summary>
        /// Needs a current row: CurrentRow is null on an empty grid and this handler has no catch.
        /// Cell 0 is Bildquelle in every main-grid layout of this form.
        /// </summary>
        private void toolStripButton3_SuchenachBildquelle_Click_1(object sender, EventArgs e)
        {
            
            toolStripTextBox1.Text = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            nachBildsuchen();
        }
        private void toolStripButton2_WoerternachHaeufigkeit_Click_1(object sender, EventArgs e)
        {
            suchen();
        }
        /// <summary>
        /// Copies cell 1, which is Wort in every main-grid layout, into the search box and fills in
        /// the triplet code, preparing a click on button1.
        /// </summary>
        private void toolStripButton1_FeststellungvonTripletsAnzahl_Click_1(object sender, EventArgs e)
        {
            textBox1.Text = dataGridView1.CurrentRow.Cells[1].Value.ToString();
            tripletsanzahl();
        }
        /// <summary>
        /// Runs the classifier on whatever the main grid currently shows; after a triplet search
        /// the grid has no Ueberpruefen column and the catch in wortart reports the error.
        /// </summary>
        private void toolStripButton4_FeststellungvonWortart_Click_1(object sender, EventArgs e)
        {
            wortart();
        }
        /// <summary>
        /// Exact matches of Wort against AbkuerzungName in abkuerzungen_neu; DISTINCT merges joined
        /// rows that repeat all selected columns.
        /// </summary>
        private void abkuerzung_nachInnereJoin()
        {
            BindingSource bs = null;
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            string sqlBefehl = null;
            try
            {
                sqlBefehl = "SELECT distinct Bildquelle, Wort, Nummer, Wortart, Y(UntenRechts), Y(ObenLinks), X(UntenRechts), "
                       + "X(ObenLinks) FROM wortanalysieren w inner join abkuerzungen_neu "
                       + "on w.wort = abkuerzungen_neu.AbkuerzungName;";

                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);
                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }
        /// <summary>
        /// Fills the side grid with country names; suche_nach_land relies on this list being in
        /// dataGridView2 before it builds its search.
        /// </summary>
        private void tabelle_land_verbinden()
        {
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            string sqlBefehl = null;
            try
            {
                sqlBefehl = "SELECT land.Name FROM land ORDER BY Name;";
                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);

                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                dataGridView2.DataSource = dataTable;

                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }

        }
        /// <summary>
        /// Fills the side grid with plant names for suche_nach_pflanzen.
        /// </summary>
        private void tabelle_pflanzen_verbinden()
        {
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            string sqlBefehl = null;
            try
            {
                sqlBefehl = "SELECT pflanzen.PflanzenName FROM pflanzen ORDER BY PflanzenName;";
                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);

                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                dataGridView2.DataSource = dataTable;
                connection.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");
            }

        }
        /// <summary>
        /// Fills the side grid with abbreviations from table abkuerzungen, not abkuerzungen_neu,
        /// for suche_nach_abkuerzung.
        /// </summary>
        private void tabelle_abkuerzungen_verbinden()
        {
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            string sqlBefehl = null;

            try
            {
                sqlBefehl = "SELECT abkuerzungen.AbkuerzungName FROM abkuerzungen ORDER BY AbkuerzungName;";
                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);

                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                dataGridView2.DataSource = dataTable;

                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }
        /// <summary>
        /// Turns each name in the side grid's first column into a "%name%" pattern and ORs them, so
        /// the main grid then shows every word containing any listed name. Its column order
        /// Bildquelle, Wort, Nummer is what the three marking loops read by index.
        /// </summary>
        private void suche_nach_LandPflanzenAbkuerzung()
        {
            int i;
            int countrow;
            BindingSource bs = null;
            string loopWert;
            int totalwert, wertLength, lengthwert;
            string text, text3, sqlBefehl3, sql, sql2;
            string query = null;

            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            string sqlBefehl = null;


            try
            {
                totalwert = 0;
                wertLength = 0;
                countrow = dataGridView2.RowCount - 1;

                for (i = 0; i < countrow; i++) // eins abziehen fuer die letzte Reihe, wo nur 0 ist
                {

                    // Quotes and backslashes are stripped from each name because it is pasted
                    // between double quotes.
                    loopWert = dataGridView2.Rows[i].Cells[0].Value.ToString().Replace("\"", "").Replace("\\", "");
                    lengthwert = loopWert.Length;
                    text = "\"%";
                    text3 = "%\"";
                    sqlBefehl3 = " or Wort like ";
                    sql2 = loopWert.Insert(lengthwert, text3);
                    sql = sql2.Insert(0, text);
                    sqlBefehl = sqlBefehl + sql + sqlBefehl3;


                    // Each piece is the name plus 4 quote and wildcard characters plus 14 for " or
                    // Wort like ", i.e. length+18; e.g. "Peru" and "Chile" give 22+23 = 45.
                    wertLength = lengthwert + 18;
                    totalwert = totalwert + wertLength;

                }
                // Cutting 13 characters from total-13 drops "or Wort like " after the last name
                // (45-13 = 32 in the example). A side grid without names leaves sqlBefehl null and
                // Remove throws into the catch.
                totalwert = totalwert - 13;
                query = sqlBefehl.Remove(totalwert, 13);
                sqlBefehl = "SELECT Bildquelle, Wort, Nummer, Wortart, Y(UntenRechts), Y(ObenLinks), X(UntenRechts), X(ObenLinks) "
               + "FROM wortanalysieren where wort like " + query + ";";



                dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);

                dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                bs = new BindingSource();
                bs.DataSource = dataTable;
                bindingNavigator1.BindingSource = bs;
                dataGridView1.DataSource = bs;
                connection.Close();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                // Clearing both bindings keeps the grid from still showing the previous result
                // after a failed search.
                bindingNavigator1.BindingSource = null;
                dataGridView1.DataSource = null;
                MessageBox.Show(ex.Message, "Fehler");
            }
        }
        /// <summary>
        /// Marks abbreviations: loads the abbreviation list, searches the main grid with it, then
        /// sets Abkuerzung = true for each hit. Matching is by substring, so every word containing
        /// a listed abbreviation is marked. There is no catch here, so a failing update propagates
        /// to the caller.
        /// </summary>
        private void suche_nach_abkuerzung()
        {
            int i;
            int countrow;
            MySqlCommand Abkuerzung;
            string Update;
            string wertUpdate = null;
            // The order matters: the side grid must hold the list before the search reads it, and
            // the search must fill the main grid before the loop reads it.
            tabelle_abkuerzungen_verbinden();
            suche_nach_LandPflanzenAbkuerzung();
            countrow = dataGridView1.RowCount - 1;
            for (i = 0; i < countrow; i++) // eins abziehen fuer die letzte Reihe, wo nur 0 ist
            {
                // Cell 2 is Nummer and cell 0 Bildquelle in the layout of
                // suche_nach_LandPflanzenAbkuerzung; both are passed as text.
                wertUpdate = dataGridView1.Rows[i].Cells[2].Value.ToString();
                Update = "UPDATE " + dBTabelle + " SET Abkuerzung = true WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                if (Update.Length > 0)
                {
                    Abkuerzung = new MySqlCommand(Update);
                    Abkuerzung.Parameters.AddWithValue("@nummer", wertUpdate);
                    Abkuerzung.Parameters.AddWithValue("@bildquelle", dataGridView1.Rows[i].Cells[0].Value.ToString());
                    Abkuerzung.Connection = connection;
                    connection.Open();
                    Abkuerzung.ExecuteNonQuery();
                    connection.Close();
                }

            }
        }
        private void button4_Abkuerzung_Click(object sender, EventArgs e)
        {
            suche_nach_abkuerzung();
        }
        /// <summary>
        /// Same three steps as suche_nach_abkuerzung for countries, setting Land = true on every
        /// word that contains a country name.
        /// </summary>
        private void suche_nach_land()
        {
            int i;
            int countrow;
            MySqlCommand Land;
            string Update;
            string wertUpdate = null;
            tabelle_land_verbinden();
            suche_nach_LandPflanzenAbkuerzung();
            countrow = dataGridView1.RowCount - 1;
            for (i = 0; i < countrow; i++) // eins abziehen fuer die letzte Reihe, wo nur 0 ist
            {
                wertUpdate = dataGridView1.Rows[i].Cells[2].Value.ToString();
                Update = "UPDATE " + dBTabelle + " SET Land = true WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                if (Update.Length > 0)
                {
                    Land = new MySqlCommand(Update);
                    Land.Parameters.AddWithValue("@nummer", wertUpdate);
                    Land.Parameters.AddWithValue("@bildquelle", dataGridView1.Rows[i].Cells[0].Value.ToString());
                    Land.Connection = connection;
                    connection.Open();
                    Land.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }
        private void button5_Land_Click(object sender, EventArgs e)
        {
            suche_nach_land();
        }
        /// <summary>
        /// Same three steps as suche_nach_abkuerzung for plants, setting Pflanze = true on every
        /// word that contains a plant name.
        /// </summary>
        private void suche_nach_pflanzen()
        {
            int i;
            int countrow;
            MySqlCommand pflanzen;
            string Update;
            string wertUpdate = null;
            tabelle_pflanzen_verbinden();
            suche_nach_LandPflanzenAbkuerzung();
            countrow = dataGridView1.RowCount - 1;
            for (i = 0; i < countrow; i++) // eins abziehen fuer die letzte Reihe, wo nur 0 ist
            {
                wertUpdate = dataGridView1.Rows[i].Cells[2].Value.ToString();
                Update = "UPDATE " + dBTabelle + " SET Pflanze = true WHERE Nummer = @nummer and Bildquelle = @bildquelle;";
                if (Update.Length > 0)
                {
                    pflanzen = new MySqlCommand(Update);
                    pflanzen.Parameters.AddWithValue("@nummer", wertUpdate);
                    pflanzen.Parameters.AddWithValue("@bildquelle", dataGridView1.Rows[i].Cells[0].Value.ToString());
                    pflanzen.Connection = connection;
                    connection.Open();
                    pflanzen.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }
        private void button6_Pflanzen_Click(object sender, EventArgs e)
        {
            suche_nach_pflanzen();
        }
        /// <summary>
        /// Full analysis: lists each image source with its word count in the side grid, then loads
        /// each source's words ordered by bottom Y and runs wortart, so the average height and the
        /// line neighbours are computed per image. Afterwards it marks abbreviations, countries and
        /// plants over the whole table; these reload the side grid, so they can run only after the
        /// loop has finished reading it.
        /// </summary>
        private void toolStripButton_GesamtWortartAnalysieren_Click(object sender, EventArgs e)
        {
            int i;
            int countrow;
            string selected9;
            BindingSource bs = null;
            Exception ex = null;
            MySqlDataAdapter dataAdapter = null;
            string sqlBefehl = null;
            MySqlDataAdapter dataAdapter2 = null;
            string sqlBefehl2 = null;


            try
            {

                sqlBefehl2 = "SELECT Bildquelle, count(Bildquelle) as AnzahlVonWoerterProBild FROM wortanalysieren w group by Bildquelle order by Bildquelle;";
                dataAdapter2 = new MySqlDataAdapter(sqlBefehl2, connection);

                dataTable = new DataTable();
                dataAdapter2.Fill(dataTable);
                dataGridView2.DataSource = dataTable;
                connection.Close();


                // countrow is taken once from the count list; wortart catches its own errors, so
                // one failing image does not stop the loop.
                countrow = dataGridView2.RowCount - 1;
                for (i = 0; i < countrow; i++) // eins abziehen fuer die letzte Reihe, wo nur 0 ist
                {

                    selected9 = dataGridView2.Rows[i].Cells[0].Value.ToString();

                    sqlBefehl = "SELECT Bildquelle, Wort, Y(UntenRechts)-Y(ObenLinks) as Hoehe_Y, "
                    + "Y(UntenRechts),Y(ObenLinks), X(UntenRechts),X(ObenLinks),"
              + "(X(UntenRechts)-X(ObenLinks)) as Breite_X, "
              + "Nummer,Ueberpruefen, Wortart FROM wortanalysieren where Bildquelle = @bildquelle" + " order by Bildquelle, Y(UntenRechts)";

                    dataAdapter = new MySqlDataAdapter(sqlBefehl, connection);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@bildquelle", selected9);

                    dataTable = new DataTable();
                    dataAdapter.Fill(dataTable);

                    bs = new BindingSource();
                    bs.DataSource = dataTable;
                    bindingNavigator1.BindingSource = bs;
                    dataGridView1.DataSource = bs;
                    connection.Close();
                    // The query above supplies columns 0 to 6 in the order wortart reads and
                    // includes Nummer and Ueberpruefen.
                    wortart();
                }
                // Each of these replaces both grids; an exception from their update loops is
                // caught below.
                suche_nach_abkuerzung(); suche_nach_land(); suche_nach_pflanzen();

            }
            catch (Exception ex2)
            {
                ex = ex2;
                MessageBox.Show(ex.Message, "Fehler");

            }
        }
	}
}

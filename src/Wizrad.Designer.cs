namespace zensatia
{
    public partial class Wizrad : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizrad));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.buttonEksportujRecznie = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.labelErpLinker = new System.Windows.Forms.Label();
            this.pictureBoxErpLinker = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelPomijajExpInfo = new System.Windows.Forms.Label();
            this.checkBoxPomijajWczesniejWyeksportowane = new System.Windows.Forms.CheckBox();
            this.checkBoxNieNadpisuj = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelPozostaloCzasu = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownAutoImport = new System.Windows.Forms.NumericUpDown();
            this.checkBoxTimer = new System.Windows.Forms.CheckBox();
            this.buttonEksportuj = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxMagazyny = new System.Windows.Forms.GroupBox();
            this.dataGridViewMagazyny = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBoxKategorie = new System.Windows.Forms.GroupBox();
            this.dataGridViewKategorie = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonKhWybierz = new System.Windows.Forms.Button();
            this.labelKhWybrany = new System.Windows.Forms.Label();
            this.radioButtonKhWybrany = new System.Windows.Forms.RadioButton();
            this.radioButtonKhWszyscy = new System.Windows.Forms.RadioButton();
            this.groupBoxOkres = new System.Windows.Forms.GroupBox();
            this.dateTimePickerOkresDo = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.dateTimePickerOkresOd = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.radioButtonOkresOdDo = new System.Windows.Forms.RadioButton();
            this.radioButtonOkresPoprzedniMiesiac = new System.Windows.Forms.RadioButton();
            this.radioButtonOkresBiezacyMiesiac = new System.Windows.Forms.RadioButton();
            this.radioButtonOkresDzisiaj = new System.Windows.Forms.RadioButton();
            this.numericUpDownDni = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.radioButtonOkresIleDni = new System.Windows.Forms.RadioButton();
            this.groupBoxTypyDok = new System.Windows.Forms.GroupBox();
            this.dataGridViewTypyDokumentow = new System.Windows.Forms.DataGridView();
            this.TypDok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Checked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBoxCheckBoxyDane = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBoxDaneTypDok = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneDataWystawienia = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneDataMagazynowa = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneNumerDok = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneNumerZewnetrzny = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneWaluta = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneRodzajPlatnosci = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTerminPlatnosci = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneUwagi = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneKodJpk = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneWartoscNetto = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneWartoscVAT = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneWartoscBrutto = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.checkBoxDaneTwRodzaj = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwSymbol = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwKodKreskowy = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwSymbolUdostawcy = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwWartoscBrutto = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwNazwa = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwWartoscNetto = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwOpisTowaru = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwCenaBrutto = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwOpisPozycji = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwCenaNetto = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwIlosc = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwVat = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneTwJm = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkBoxDaneDataEksportu = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneSprzedawca = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneDostawa = new System.Windows.Forms.CheckBox();
            this.checkBoxDaneKupujący = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBoxExpFtp = new System.Windows.Forms.GroupBox();
            this.textBoxFTP_Katalog = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.checkBoxFtpPdfPojedynczy = new System.Windows.Forms.CheckBox();
            this.linkLabelXmlErpLinkerFtp = new System.Windows.Forms.LinkLabel();
            this.linkLabelXmlPreEncjeFtp = new System.Windows.Forms.LinkLabel();
            this.checkBoxFtpXmlWiele = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpCsvWiele = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpExcelWiele = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpXmlPojedynczy = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpCsvPojedyczny = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpExcelPojedynczy = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBoxFTP_SSL = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxEksportujNaFTP = new System.Windows.Forms.CheckBox();
            this.buttonFTP_Polacz = new System.Windows.Forms.Button();
            this.textBoxFTP_Haslo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxFTP_Uzytkownik = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxFTP_Serwer = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBoxExpDysk = new System.Windows.Forms.GroupBox();
            this.checkBoxDyskPdfPojedynczy = new System.Windows.Forms.CheckBox();
            this.linkLabelXmlErpLinker = new System.Windows.Forms.LinkLabel();
            this.linkLabelXmlPreEncje = new System.Windows.Forms.LinkLabel();
            this.checkBoxDyskXmlWiele = new System.Windows.Forms.CheckBox();
            this.checkBoxDyskCsvWiele = new System.Windows.Forms.CheckBox();
            this.checkBoxDyskExcelWiele = new System.Windows.Forms.CheckBox();
            this.checkBoxDyskXmlPojedynczy = new System.Windows.Forms.CheckBox();
            this.checkBoxDyskCsvPojedynczy = new System.Windows.Forms.CheckBox();
            this.checkBoxDyskExcelPojedynczy = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBoxEksportujNaDysk = new System.Windows.Forms.CheckBox();
            this.buttonWybierzFolder = new System.Windows.Forms.Button();
            this.textBoxFolderDysk = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBoxMail = new System.Windows.Forms.GroupBox();
            this.checkBoxMailaWysylajDoKlientaSGT = new System.Windows.Forms.CheckBox();
            this.checkBoxMailWysylajNaAdres = new System.Windows.Forms.CheckBox();
            this.textBoxMailAdres = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxMailOdbiorca = new System.Windows.Forms.TextBox();
            this.checkBoxMailCzyWysylac = new System.Windows.Forms.CheckBox();
            this.numericMailPort = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.buttonMailTest = new System.Windows.Forms.Button();
            this.checkBoxMailSsl = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxMailHaslo = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxMailUzytkownik = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxMailSerwer = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonKopiuj = new System.Windows.Forms.Button();
            this.buttonWyczysc = new System.Windows.Forms.Button();
            this.listViewLogi = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelWyslij = new System.Windows.Forms.Panel();
            this.labelZglosBlad = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.labelWyslijSugestie = new System.Windows.Forms.Label();
            this.labelWersja = new System.Windows.Forms.LinkLabel();
            this.linkLabelKup = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxErpLinker)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoImport)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxMagazyny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMagazyny)).BeginInit();
            this.groupBoxKategorie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewKategorie)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBoxOkres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDni)).BeginInit();
            this.groupBoxTypyDok.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTypyDokumentow)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBoxCheckBoxyDane.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBoxExpFtp.SuspendLayout();
            this.groupBoxExpDysk.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBoxMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMailPort)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelWyslij.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.tabControl1);
            this.groupBox2.Controls.Add(this.statusLabel);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Location = new System.Drawing.Point(3, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(541, 508);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(6, 14);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(529, 455);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.buttonEksportujRecznie);
            this.tabPage1.Controls.Add(this.panel7);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.buttonEksportuj);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(521, 429);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Eksportuj";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // buttonEksportujRecznie
            // 
            this.buttonEksportujRecznie.BackColor = System.Drawing.Color.Green;
            this.buttonEksportujRecznie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEksportujRecznie.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonEksportujRecznie.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonEksportujRecznie.Location = new System.Drawing.Point(6, 200);
            this.buttonEksportujRecznie.Name = "buttonEksportujRecznie";
            this.buttonEksportujRecznie.Size = new System.Drawing.Size(214, 55);
            this.buttonEksportujRecznie.TabIndex = 53;
            this.buttonEksportujRecznie.Text = "WYEKSPORTUJ RĘCZNIE WYBRANE";
            this.buttonEksportujRecznie.UseVisualStyleBackColor = false;
            this.buttonEksportujRecznie.Click += new System.EventHandler(this.buttonEksportujRecznie_Click);
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.labelErpLinker);
            this.panel7.Controls.Add(this.pictureBoxErpLinker);
            this.panel7.Location = new System.Drawing.Point(0, 306);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(518, 123);
            this.panel7.TabIndex = 52;
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.panel7_Paint);
            // 
            // labelErpLinker
            // 
            this.labelErpLinker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelErpLinker.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelErpLinker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelErpLinker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(60)))), ((int)(((byte)(97)))));
            this.labelErpLinker.Location = new System.Drawing.Point(3, 2);
            this.labelErpLinker.Name = "labelErpLinker";
            this.labelErpLinker.Size = new System.Drawing.Size(512, 30);
            this.labelErpLinker.TabIndex = 51;
            this.labelErpLinker.Text = "POTRZEBUJESZ WIĘCEJ FUNKCJONALNOŚCI? \r\nSPRAWDŹ USŁUGĘ erpLinker!";
            this.labelErpLinker.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelErpLinker.Click += new System.EventHandler(this.labelErpLinker_Click);
            // 
            // pictureBoxErpLinker
            // 
            this.pictureBoxErpLinker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxErpLinker.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxErpLinker.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxErpLinker.Image")));
            this.pictureBoxErpLinker.Location = new System.Drawing.Point(3, 35);
            this.pictureBoxErpLinker.Name = "pictureBoxErpLinker";
            this.pictureBoxErpLinker.Size = new System.Drawing.Size(512, 82);
            this.pictureBoxErpLinker.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxErpLinker.TabIndex = 48;
            this.pictureBoxErpLinker.TabStop = false;
            this.pictureBoxErpLinker.Click += new System.EventHandler(this.labelErpLinker_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.labelPomijajExpInfo);
            this.groupBox4.Controls.Add(this.checkBoxPomijajWczesniejWyeksportowane);
            this.groupBox4.Controls.Add(this.checkBoxNieNadpisuj);
            this.groupBox4.Location = new System.Drawing.Point(246, 7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(263, 89);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Ustawienia";
            // 
            // labelPomijajExpInfo
            // 
            this.labelPomijajExpInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPomijajExpInfo.AutoSize = true;
            this.labelPomijajExpInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPomijajExpInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPomijajExpInfo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelPomijajExpInfo.Location = new System.Drawing.Point(212, 53);
            this.labelPomijajExpInfo.Name = "labelPomijajExpInfo";
            this.labelPomijajExpInfo.Size = new System.Drawing.Size(45, 13);
            this.labelPomijajExpInfo.TabIndex = 4;
            this.labelPomijajExpInfo.Text = "(pomoc)";
            this.labelPomijajExpInfo.Click += new System.EventHandler(this.labelPomijajExpInfo_Click);
            // 
            // checkBoxPomijajWczesniejWyeksportowane
            // 
            this.checkBoxPomijajWczesniejWyeksportowane.Location = new System.Drawing.Point(6, 41);
            this.checkBoxPomijajWczesniejWyeksportowane.Name = "checkBoxPomijajWczesniejWyeksportowane";
            this.checkBoxPomijajWczesniejWyeksportowane.Size = new System.Drawing.Size(198, 36);
            this.checkBoxPomijajWczesniejWyeksportowane.TabIndex = 3;
            this.checkBoxPomijajWczesniejWyeksportowane.Text = "Pomijaj wcześniej wyeksportowane \r\n(tylko dla 1 dok = 1 plik)";
            this.checkBoxPomijajWczesniejWyeksportowane.UseVisualStyleBackColor = true;
            this.checkBoxPomijajWczesniejWyeksportowane.CheckedChanged += new System.EventHandler(this.checkBoxPomijajWczesniejWyeksportowane_CheckedChanged);
            // 
            // checkBoxNieNadpisuj
            // 
            this.checkBoxNieNadpisuj.AutoSize = true;
            this.checkBoxNieNadpisuj.Location = new System.Drawing.Point(6, 19);
            this.checkBoxNieNadpisuj.Name = "checkBoxNieNadpisuj";
            this.checkBoxNieNadpisuj.Size = new System.Drawing.Size(198, 17);
            this.checkBoxNieNadpisuj.TabIndex = 1;
            this.checkBoxNieNadpisuj.Text = "Nie nadpisuj eksportowanych plików";
            this.checkBoxNieNadpisuj.UseVisualStyleBackColor = true;
            this.checkBoxNieNadpisuj.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelPozostaloCzasu);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.numericUpDownAutoImport);
            this.groupBox3.Controls.Add(this.checkBoxTimer);
            this.groupBox3.Location = new System.Drawing.Point(6, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(214, 89);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Timer";
            // 
            // labelPozostaloCzasu
            // 
            this.labelPozostaloCzasu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPozostaloCzasu.AutoSize = true;
            this.labelPozostaloCzasu.Font = new System.Drawing.Font("Calibri Light", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPozostaloCzasu.Location = new System.Drawing.Point(62, 65);
            this.labelPozostaloCzasu.Name = "labelPozostaloCzasu";
            this.labelPozostaloCzasu.Size = new System.Drawing.Size(46, 13);
            this.labelPozostaloCzasu.TabIndex = 14;
            this.labelPozostaloCzasu.Text = "0 g. 0 m.";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri Light", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(6, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Pozostało:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Co:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(114, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "minut";
            // 
            // numericUpDownAutoImport
            // 
            this.numericUpDownAutoImport.Location = new System.Drawing.Point(28, 40);
            this.numericUpDownAutoImport.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numericUpDownAutoImport.Name = "numericUpDownAutoImport";
            this.numericUpDownAutoImport.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownAutoImport.TabIndex = 1;
            this.numericUpDownAutoImport.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAutoImport.ValueChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTimer
            // 
            this.checkBoxTimer.AutoSize = true;
            this.checkBoxTimer.Location = new System.Drawing.Point(6, 19);
            this.checkBoxTimer.Name = "checkBoxTimer";
            this.checkBoxTimer.Size = new System.Drawing.Size(188, 17);
            this.checkBoxTimer.TabIndex = 0;
            this.checkBoxTimer.Text = "Uruchamiaj eksport automatycznie";
            this.checkBoxTimer.UseVisualStyleBackColor = true;
            this.checkBoxTimer.CheckedChanged += new System.EventHandler(this.checkBoxTimer_CheckedChanged);
            // 
            // buttonEksportuj
            // 
            this.buttonEksportuj.BackColor = System.Drawing.Color.DarkRed;
            this.buttonEksportuj.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.buttonEksportuj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEksportuj.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonEksportuj.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonEksportuj.Location = new System.Drawing.Point(6, 122);
            this.buttonEksportuj.Name = "buttonEksportuj";
            this.buttonEksportuj.Size = new System.Drawing.Size(214, 55);
            this.buttonEksportuj.TabIndex = 2;
            this.buttonEksportuj.Text = "EKSPORTUJ";
            this.buttonEksportuj.UseVisualStyleBackColor = false;
            this.buttonEksportuj.Click += new System.EventHandler(this.buttonEksportuj_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.splitContainer1);
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Controls.Add(this.groupBoxOkres);
            this.tabPage4.Controls.Add(this.groupBoxTypyDok);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(521, 429);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Eksportowane dokumenty";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 150);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxMagazyny);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxKategorie);
            this.splitContainer1.Size = new System.Drawing.Size(515, 120);
            this.splitContainer1.SplitterDistance = 255;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 4;
            // 
            // groupBoxMagazyny
            // 
            this.groupBoxMagazyny.Controls.Add(this.dataGridViewMagazyny);
            this.groupBoxMagazyny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMagazyny.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMagazyny.Name = "groupBoxMagazyny";
            this.groupBoxMagazyny.Size = new System.Drawing.Size(255, 120);
            this.groupBoxMagazyny.TabIndex = 0;
            this.groupBoxMagazyny.TabStop = false;
            this.groupBoxMagazyny.Text = "Z magazynów:";
            // 
            // dataGridViewMagazyny
            // 
            this.dataGridViewMagazyny.AllowUserToAddRows = false;
            this.dataGridViewMagazyny.AllowUserToDeleteRows = false;
            this.dataGridViewMagazyny.AllowUserToResizeRows = false;
            this.dataGridViewMagazyny.ColumnHeadersHeight = 25;
            this.dataGridViewMagazyny.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewMagazyny.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewCheckBoxColumn2});
            this.dataGridViewMagazyny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMagazyny.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewMagazyny.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewMagazyny.Name = "dataGridViewMagazyny";
            this.dataGridViewMagazyny.RowHeadersVisible = false;
            this.dataGridViewMagazyny.Size = new System.Drawing.Size(249, 101);
            this.dataGridViewMagazyny.TabIndex = 1;
            this.dataGridViewMagazyny.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTypyDokumentow_CellClick);
            this.dataGridViewMagazyny.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTypyDokumentow_CellClick);
            this.dataGridViewMagazyny.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTypyDokumentow_CellClick);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Magazyn";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn2.FillWeight = 70F;
            this.dataGridViewCheckBoxColumn2.HeaderText = "Eksportuj";
            this.dataGridViewCheckBoxColumn2.MinimumWidth = 70;
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Width = 70;
            // 
            // groupBoxKategorie
            // 
            this.groupBoxKategorie.Controls.Add(this.dataGridViewKategorie);
            this.groupBoxKategorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxKategorie.Location = new System.Drawing.Point(0, 0);
            this.groupBoxKategorie.Name = "groupBoxKategorie";
            this.groupBoxKategorie.Size = new System.Drawing.Size(259, 120);
            this.groupBoxKategorie.TabIndex = 1;
            this.groupBoxKategorie.TabStop = false;
            this.groupBoxKategorie.Text = "Z kategorii:";
            // 
            // dataGridViewKategorie
            // 
            this.dataGridViewKategorie.AllowUserToAddRows = false;
            this.dataGridViewKategorie.AllowUserToDeleteRows = false;
            this.dataGridViewKategorie.AllowUserToResizeRows = false;
            this.dataGridViewKategorie.ColumnHeadersHeight = 25;
            this.dataGridViewKategorie.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewKategorie.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewCheckBoxColumn3});
            this.dataGridViewKategorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewKategorie.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewKategorie.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewKategorie.Name = "dataGridViewKategorie";
            this.dataGridViewKategorie.RowHeadersVisible = false;
            this.dataGridViewKategorie.Size = new System.Drawing.Size(253, 101);
            this.dataGridViewKategorie.TabIndex = 1;
            this.dataGridViewKategorie.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTypyDokumentow_CellClick);
            this.dataGridViewKategorie.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewKategorie_CellEndEdit);
            this.dataGridViewKategorie.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTypyDokumentow_CellClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "Kategoria";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn3.FillWeight = 70F;
            this.dataGridViewCheckBoxColumn3.HeaderText = "Eksportuj";
            this.dataGridViewCheckBoxColumn3.MinimumWidth = 70;
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.Width = 70;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.buttonKhWybierz);
            this.groupBox5.Controls.Add(this.labelKhWybrany);
            this.groupBox5.Controls.Add(this.radioButtonKhWybrany);
            this.groupBox5.Controls.Add(this.radioButtonKhWszyscy);
            this.groupBox5.Location = new System.Drawing.Point(3, 276);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(512, 45);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Kontrahenci:";
            // 
            // buttonKhWybierz
            // 
            this.buttonKhWybierz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonKhWybierz.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonKhWybierz.Location = new System.Drawing.Point(443, 17);
            this.buttonKhWybierz.Name = "buttonKhWybierz";
            this.buttonKhWybierz.Size = new System.Drawing.Size(63, 23);
            this.buttonKhWybierz.TabIndex = 3;
            this.buttonKhWybierz.Text = "WYBIERZ";
            this.buttonKhWybierz.UseVisualStyleBackColor = true;
            this.buttonKhWybierz.Click += new System.EventHandler(this.buttonKhWybierz_Click);
            // 
            // labelKhWybrany
            // 
            this.labelKhWybrany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelKhWybrany.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.labelKhWybrany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelKhWybrany.Location = new System.Drawing.Point(316, 21);
            this.labelKhWybrany.Name = "labelKhWybrany";
            this.labelKhWybrany.Size = new System.Drawing.Size(121, 15);
            this.labelKhWybrany.TabIndex = 2;
            this.labelKhWybrany.Text = "(brak)";
            // 
            // radioButtonKhWybrany
            // 
            this.radioButtonKhWybrany.AutoSize = true;
            this.radioButtonKhWybrany.Location = new System.Drawing.Point(247, 19);
            this.radioButtonKhWybrany.Name = "radioButtonKhWybrany";
            this.radioButtonKhWybrany.Size = new System.Drawing.Size(70, 17);
            this.radioButtonKhWybrany.TabIndex = 1;
            this.radioButtonKhWybrany.TabStop = true;
            this.radioButtonKhWybrany.Text = "Wybrany:";
            this.radioButtonKhWybrany.UseVisualStyleBackColor = true;
            this.radioButtonKhWybrany.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonKhWszyscy
            // 
            this.radioButtonKhWszyscy.AutoSize = true;
            this.radioButtonKhWszyscy.Location = new System.Drawing.Point(6, 19);
            this.radioButtonKhWszyscy.Name = "radioButtonKhWszyscy";
            this.radioButtonKhWszyscy.Size = new System.Drawing.Size(67, 17);
            this.radioButtonKhWszyscy.TabIndex = 0;
            this.radioButtonKhWszyscy.TabStop = true;
            this.radioButtonKhWszyscy.Text = "Wszyscy";
            this.radioButtonKhWszyscy.UseVisualStyleBackColor = true;
            this.radioButtonKhWszyscy.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBoxOkres
            // 
            this.groupBoxOkres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOkres.Controls.Add(this.dateTimePickerOkresDo);
            this.groupBoxOkres.Controls.Add(this.label17);
            this.groupBoxOkres.Controls.Add(this.dateTimePickerOkresOd);
            this.groupBoxOkres.Controls.Add(this.label13);
            this.groupBoxOkres.Controls.Add(this.radioButtonOkresOdDo);
            this.groupBoxOkres.Controls.Add(this.radioButtonOkresPoprzedniMiesiac);
            this.groupBoxOkres.Controls.Add(this.radioButtonOkresBiezacyMiesiac);
            this.groupBoxOkres.Controls.Add(this.radioButtonOkresDzisiaj);
            this.groupBoxOkres.Controls.Add(this.numericUpDownDni);
            this.groupBoxOkres.Controls.Add(this.label16);
            this.groupBoxOkres.Controls.Add(this.radioButtonOkresIleDni);
            this.groupBoxOkres.Location = new System.Drawing.Point(3, 327);
            this.groupBoxOkres.Name = "groupBoxOkres";
            this.groupBoxOkres.Size = new System.Drawing.Size(512, 94);
            this.groupBoxOkres.TabIndex = 1;
            this.groupBoxOkres.TabStop = false;
            this.groupBoxOkres.Text = "Z okresu:";
            // 
            // dateTimePickerOkresDo
            // 
            this.dateTimePickerOkresDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerOkresDo.Location = new System.Drawing.Point(414, 66);
            this.dateTimePickerOkresDo.Name = "dateTimePickerOkresDo";
            this.dateTimePickerOkresDo.Size = new System.Drawing.Size(78, 20);
            this.dateTimePickerOkresDo.TabIndex = 11;
            this.dateTimePickerOkresDo.ValueChanged += new System.EventHandler(this.dateTimePickerOkres_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(386, 68);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(22, 13);
            this.label17.TabIndex = 10;
            this.label17.Text = "do:";
            // 
            // dateTimePickerOkresOd
            // 
            this.dateTimePickerOkresOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerOkresOd.Location = new System.Drawing.Point(293, 66);
            this.dateTimePickerOkresOd.Name = "dateTimePickerOkresOd";
            this.dateTimePickerOkresOd.Size = new System.Drawing.Size(78, 20);
            this.dateTimePickerOkresOd.TabIndex = 9;
            this.dateTimePickerOkresOd.ValueChanged += new System.EventHandler(this.dateTimePickerOkres_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(265, 68);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "od:";
            // 
            // radioButtonOkresOdDo
            // 
            this.radioButtonOkresOdDo.AutoSize = true;
            this.radioButtonOkresOdDo.Location = new System.Drawing.Point(247, 45);
            this.radioButtonOkresOdDo.Name = "radioButtonOkresOdDo";
            this.radioButtonOkresOdDo.Size = new System.Drawing.Size(130, 17);
            this.radioButtonOkresOdDo.TabIndex = 6;
            this.radioButtonOkresOdDo.TabStop = true;
            this.radioButtonOkresOdDo.Text = "Z wybranego zakresu:";
            this.radioButtonOkresOdDo.UseVisualStyleBackColor = true;
            this.radioButtonOkresOdDo.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonOkresPoprzedniMiesiac
            // 
            this.radioButtonOkresPoprzedniMiesiac.AutoSize = true;
            this.radioButtonOkresPoprzedniMiesiac.Location = new System.Drawing.Point(247, 19);
            this.radioButtonOkresPoprzedniMiesiac.Name = "radioButtonOkresPoprzedniMiesiac";
            this.radioButtonOkresPoprzedniMiesiac.Size = new System.Drawing.Size(143, 17);
            this.radioButtonOkresPoprzedniMiesiac.TabIndex = 5;
            this.radioButtonOkresPoprzedniMiesiac.TabStop = true;
            this.radioButtonOkresPoprzedniMiesiac.Text = "Z poprzedniego miesiąca";
            this.radioButtonOkresPoprzedniMiesiac.UseVisualStyleBackColor = true;
            this.radioButtonOkresPoprzedniMiesiac.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonOkresBiezacyMiesiac
            // 
            this.radioButtonOkresBiezacyMiesiac.AutoSize = true;
            this.radioButtonOkresBiezacyMiesiac.Location = new System.Drawing.Point(6, 66);
            this.radioButtonOkresBiezacyMiesiac.Name = "radioButtonOkresBiezacyMiesiac";
            this.radioButtonOkresBiezacyMiesiac.Size = new System.Drawing.Size(128, 17);
            this.radioButtonOkresBiezacyMiesiac.TabIndex = 4;
            this.radioButtonOkresBiezacyMiesiac.TabStop = true;
            this.radioButtonOkresBiezacyMiesiac.Text = "Z bieżącego miesiąca";
            this.radioButtonOkresBiezacyMiesiac.UseVisualStyleBackColor = true;
            this.radioButtonOkresBiezacyMiesiac.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonOkresDzisiaj
            // 
            this.radioButtonOkresDzisiaj.AutoSize = true;
            this.radioButtonOkresDzisiaj.Location = new System.Drawing.Point(6, 19);
            this.radioButtonOkresDzisiaj.Name = "radioButtonOkresDzisiaj";
            this.radioButtonOkresDzisiaj.Size = new System.Drawing.Size(63, 17);
            this.radioButtonOkresDzisiaj.TabIndex = 3;
            this.radioButtonOkresDzisiaj.TabStop = true;
            this.radioButtonOkresDzisiaj.Text = "Z dzisiaj";
            this.radioButtonOkresDzisiaj.UseVisualStyleBackColor = true;
            this.radioButtonOkresDzisiaj.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // numericUpDownDni
            // 
            this.numericUpDownDni.Location = new System.Drawing.Point(84, 42);
            this.numericUpDownDni.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownDni.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDni.Name = "numericUpDownDni";
            this.numericUpDownDni.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownDni.TabIndex = 2;
            this.numericUpDownDni.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDni.ValueChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(140, 44);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 13);
            this.label16.TabIndex = 1;
            this.label16.Text = "dni";
            // 
            // radioButtonOkresIleDni
            // 
            this.radioButtonOkresIleDni.AutoSize = true;
            this.radioButtonOkresIleDni.Location = new System.Drawing.Point(6, 42);
            this.radioButtonOkresIleDni.Name = "radioButtonOkresIleDni";
            this.radioButtonOkresIleDni.Size = new System.Drawing.Size(81, 17);
            this.radioButtonOkresIleDni.TabIndex = 0;
            this.radioButtonOkresIleDni.TabStop = true;
            this.radioButtonOkresIleDni.Text = "Z ostatnich:";
            this.radioButtonOkresIleDni.UseVisualStyleBackColor = true;
            this.radioButtonOkresIleDni.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBoxTypyDok
            // 
            this.groupBoxTypyDok.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTypyDok.Controls.Add(this.dataGridViewTypyDokumentow);
            this.groupBoxTypyDok.Location = new System.Drawing.Point(3, 8);
            this.groupBoxTypyDok.Name = "groupBoxTypyDok";
            this.groupBoxTypyDok.Size = new System.Drawing.Size(515, 139);
            this.groupBoxTypyDok.TabIndex = 0;
            this.groupBoxTypyDok.TabStop = false;
            this.groupBoxTypyDok.Text = "Wybierz typy dokumentów do ekposrtu:";
            // 
            // dataGridViewTypyDokumentow
            // 
            this.dataGridViewTypyDokumentow.AllowUserToAddRows = false;
            this.dataGridViewTypyDokumentow.AllowUserToDeleteRows = false;
            this.dataGridViewTypyDokumentow.AllowUserToResizeRows = false;
            this.dataGridViewTypyDokumentow.ColumnHeadersHeight = 25;
            this.dataGridViewTypyDokumentow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewTypyDokumentow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TypDok,
            this.Checked});
            this.dataGridViewTypyDokumentow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTypyDokumentow.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewTypyDokumentow.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewTypyDokumentow.Name = "dataGridViewTypyDokumentow";
            this.dataGridViewTypyDokumentow.RowHeadersVisible = false;
            this.dataGridViewTypyDokumentow.Size = new System.Drawing.Size(509, 120);
            this.dataGridViewTypyDokumentow.TabIndex = 0;
            this.dataGridViewTypyDokumentow.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTypyDokumentow_CellClick);
            this.dataGridViewTypyDokumentow.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTypyDokumentow_CellClick);
            this.dataGridViewTypyDokumentow.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTypyDokumentow_CellClick);
            // 
            // TypDok
            // 
            this.TypDok.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TypDok.HeaderText = "Typ dokumentu";
            this.TypDok.MinimumWidth = 100;
            this.TypDok.Name = "TypDok";
            // 
            // Checked
            // 
            this.Checked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Checked.FillWeight = 70F;
            this.Checked.HeaderText = "Eksportuj";
            this.Checked.MinimumWidth = 70;
            this.Checked.Name = "Checked";
            this.Checked.Width = 70;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBoxCheckBoxyDane);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(521, 429);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Eksportowane dane";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBoxCheckBoxyDane
            // 
            this.groupBoxCheckBoxyDane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCheckBoxyDane.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxCheckBoxyDane.Location = new System.Drawing.Point(3, 26);
            this.groupBoxCheckBoxyDane.Name = "groupBoxCheckBoxyDane";
            this.groupBoxCheckBoxyDane.Size = new System.Drawing.Size(515, 400);
            this.groupBoxCheckBoxyDane.TabIndex = 32;
            this.groupBoxCheckBoxyDane.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(509, 381);
            this.tableLayoutPanel1.TabIndex = 33;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.checkBoxDaneTypDok);
            this.panel4.Controls.Add(this.checkBoxDaneDataWystawienia);
            this.panel4.Controls.Add(this.checkBoxDaneDataMagazynowa);
            this.panel4.Controls.Add(this.checkBoxDaneNumerDok);
            this.panel4.Controls.Add(this.checkBoxDaneNumerZewnetrzny);
            this.panel4.Controls.Add(this.checkBoxDaneWaluta);
            this.panel4.Controls.Add(this.checkBoxDaneRodzajPlatnosci);
            this.panel4.Controls.Add(this.checkBoxDaneTerminPlatnosci);
            this.panel4.Controls.Add(this.checkBoxDaneUwagi);
            this.panel4.Controls.Add(this.checkBoxDaneKodJpk);
            this.panel4.Controls.Add(this.checkBoxDaneWartoscNetto);
            this.panel4.Controls.Add(this.checkBoxDaneWartoscVAT);
            this.panel4.Controls.Add(this.checkBoxDaneWartoscBrutto);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(163, 375);
            this.panel4.TabIndex = 0;
            // 
            // checkBoxDaneTypDok
            // 
            this.checkBoxDaneTypDok.AutoSize = true;
            this.checkBoxDaneTypDok.Location = new System.Drawing.Point(3, 3);
            this.checkBoxDaneTypDok.Name = "checkBoxDaneTypDok";
            this.checkBoxDaneTypDok.Size = new System.Drawing.Size(100, 17);
            this.checkBoxDaneTypDok.TabIndex = 0;
            this.checkBoxDaneTypDok.Text = "Typ dokumentu";
            this.checkBoxDaneTypDok.UseVisualStyleBackColor = true;
            this.checkBoxDaneTypDok.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneDataWystawienia
            // 
            this.checkBoxDaneDataWystawienia.AutoSize = true;
            this.checkBoxDaneDataWystawienia.Location = new System.Drawing.Point(3, 23);
            this.checkBoxDaneDataWystawienia.Name = "checkBoxDaneDataWystawienia";
            this.checkBoxDaneDataWystawienia.Size = new System.Drawing.Size(109, 17);
            this.checkBoxDaneDataWystawienia.TabIndex = 2;
            this.checkBoxDaneDataWystawienia.Text = "Data wystawienia";
            this.checkBoxDaneDataWystawienia.UseVisualStyleBackColor = true;
            this.checkBoxDaneDataWystawienia.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneDataMagazynowa
            // 
            this.checkBoxDaneDataMagazynowa.AutoSize = true;
            this.checkBoxDaneDataMagazynowa.Location = new System.Drawing.Point(3, 44);
            this.checkBoxDaneDataMagazynowa.Name = "checkBoxDaneDataMagazynowa";
            this.checkBoxDaneDataMagazynowa.Size = new System.Drawing.Size(114, 17);
            this.checkBoxDaneDataMagazynowa.TabIndex = 3;
            this.checkBoxDaneDataMagazynowa.Text = "Data magazynowa";
            this.checkBoxDaneDataMagazynowa.UseVisualStyleBackColor = true;
            this.checkBoxDaneDataMagazynowa.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneNumerDok
            // 
            this.checkBoxDaneNumerDok.AutoSize = true;
            this.checkBoxDaneNumerDok.Location = new System.Drawing.Point(3, 67);
            this.checkBoxDaneNumerDok.Name = "checkBoxDaneNumerDok";
            this.checkBoxDaneNumerDok.Size = new System.Drawing.Size(113, 17);
            this.checkBoxDaneNumerDok.TabIndex = 4;
            this.checkBoxDaneNumerDok.Text = "Numer dokumentu";
            this.checkBoxDaneNumerDok.UseVisualStyleBackColor = true;
            this.checkBoxDaneNumerDok.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneNumerZewnetrzny
            // 
            this.checkBoxDaneNumerZewnetrzny.AutoSize = true;
            this.checkBoxDaneNumerZewnetrzny.Location = new System.Drawing.Point(3, 90);
            this.checkBoxDaneNumerZewnetrzny.Name = "checkBoxDaneNumerZewnetrzny";
            this.checkBoxDaneNumerZewnetrzny.Size = new System.Drawing.Size(113, 17);
            this.checkBoxDaneNumerZewnetrzny.TabIndex = 5;
            this.checkBoxDaneNumerZewnetrzny.Text = "Numer zewnętrzny";
            this.checkBoxDaneNumerZewnetrzny.UseVisualStyleBackColor = true;
            this.checkBoxDaneNumerZewnetrzny.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneWaluta
            // 
            this.checkBoxDaneWaluta.AutoSize = true;
            this.checkBoxDaneWaluta.Location = new System.Drawing.Point(3, 113);
            this.checkBoxDaneWaluta.Name = "checkBoxDaneWaluta";
            this.checkBoxDaneWaluta.Size = new System.Drawing.Size(60, 17);
            this.checkBoxDaneWaluta.TabIndex = 6;
            this.checkBoxDaneWaluta.Text = "Waluta";
            this.checkBoxDaneWaluta.UseVisualStyleBackColor = true;
            this.checkBoxDaneWaluta.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneRodzajPlatnosci
            // 
            this.checkBoxDaneRodzajPlatnosci.AutoSize = true;
            this.checkBoxDaneRodzajPlatnosci.Location = new System.Drawing.Point(3, 136);
            this.checkBoxDaneRodzajPlatnosci.Name = "checkBoxDaneRodzajPlatnosci";
            this.checkBoxDaneRodzajPlatnosci.Size = new System.Drawing.Size(106, 17);
            this.checkBoxDaneRodzajPlatnosci.TabIndex = 7;
            this.checkBoxDaneRodzajPlatnosci.Text = "Rodzaj płatności";
            this.checkBoxDaneRodzajPlatnosci.UseVisualStyleBackColor = true;
            this.checkBoxDaneRodzajPlatnosci.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTerminPlatnosci
            // 
            this.checkBoxDaneTerminPlatnosci.AutoSize = true;
            this.checkBoxDaneTerminPlatnosci.Location = new System.Drawing.Point(3, 159);
            this.checkBoxDaneTerminPlatnosci.Name = "checkBoxDaneTerminPlatnosci";
            this.checkBoxDaneTerminPlatnosci.Size = new System.Drawing.Size(105, 17);
            this.checkBoxDaneTerminPlatnosci.TabIndex = 8;
            this.checkBoxDaneTerminPlatnosci.Text = "Termin płatności";
            this.checkBoxDaneTerminPlatnosci.UseVisualStyleBackColor = true;
            this.checkBoxDaneTerminPlatnosci.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneUwagi
            // 
            this.checkBoxDaneUwagi.AutoSize = true;
            this.checkBoxDaneUwagi.Location = new System.Drawing.Point(3, 182);
            this.checkBoxDaneUwagi.Name = "checkBoxDaneUwagi";
            this.checkBoxDaneUwagi.Size = new System.Drawing.Size(56, 17);
            this.checkBoxDaneUwagi.TabIndex = 9;
            this.checkBoxDaneUwagi.Text = "Uwagi";
            this.checkBoxDaneUwagi.UseVisualStyleBackColor = true;
            this.checkBoxDaneUwagi.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneKodJpk
            // 
            this.checkBoxDaneKodJpk.AutoSize = true;
            this.checkBoxDaneKodJpk.Location = new System.Drawing.Point(3, 205);
            this.checkBoxDaneKodJpk.Name = "checkBoxDaneKodJpk";
            this.checkBoxDaneKodJpk.Size = new System.Drawing.Size(67, 17);
            this.checkBoxDaneKodJpk.TabIndex = 10;
            this.checkBoxDaneKodJpk.Text = "Kod JPK";
            this.checkBoxDaneKodJpk.UseVisualStyleBackColor = true;
            this.checkBoxDaneKodJpk.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneWartoscNetto
            // 
            this.checkBoxDaneWartoscNetto.AutoSize = true;
            this.checkBoxDaneWartoscNetto.Location = new System.Drawing.Point(3, 228);
            this.checkBoxDaneWartoscNetto.Name = "checkBoxDaneWartoscNetto";
            this.checkBoxDaneWartoscNetto.Size = new System.Drawing.Size(149, 17);
            this.checkBoxDaneWartoscNetto.TabIndex = 11;
            this.checkBoxDaneWartoscNetto.Text = "Wartość netto dokumentu";
            this.checkBoxDaneWartoscNetto.UseVisualStyleBackColor = true;
            this.checkBoxDaneWartoscNetto.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneWartoscVAT
            // 
            this.checkBoxDaneWartoscVAT.AutoSize = true;
            this.checkBoxDaneWartoscVAT.Location = new System.Drawing.Point(3, 251);
            this.checkBoxDaneWartoscVAT.Name = "checkBoxDaneWartoscVAT";
            this.checkBoxDaneWartoscVAT.Size = new System.Drawing.Size(146, 17);
            this.checkBoxDaneWartoscVAT.TabIndex = 12;
            this.checkBoxDaneWartoscVAT.Text = "Wartość VAT dokumentu";
            this.checkBoxDaneWartoscVAT.UseVisualStyleBackColor = true;
            this.checkBoxDaneWartoscVAT.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneWartoscBrutto
            // 
            this.checkBoxDaneWartoscBrutto.AutoSize = true;
            this.checkBoxDaneWartoscBrutto.Location = new System.Drawing.Point(3, 274);
            this.checkBoxDaneWartoscBrutto.Name = "checkBoxDaneWartoscBrutto";
            this.checkBoxDaneWartoscBrutto.Size = new System.Drawing.Size(152, 17);
            this.checkBoxDaneWartoscBrutto.TabIndex = 13;
            this.checkBoxDaneWartoscBrutto.Text = "Wartość brutto dokumentu";
            this.checkBoxDaneWartoscBrutto.UseVisualStyleBackColor = true;
            this.checkBoxDaneWartoscBrutto.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.checkBoxDaneTwRodzaj);
            this.panel5.Controls.Add(this.checkBoxDaneTwSymbol);
            this.panel5.Controls.Add(this.checkBoxDaneTwKodKreskowy);
            this.panel5.Controls.Add(this.checkBoxDaneTwSymbolUdostawcy);
            this.panel5.Controls.Add(this.checkBoxDaneTwWartoscBrutto);
            this.panel5.Controls.Add(this.checkBoxDaneTwNazwa);
            this.panel5.Controls.Add(this.checkBoxDaneTwWartoscNetto);
            this.panel5.Controls.Add(this.checkBoxDaneTwOpisTowaru);
            this.panel5.Controls.Add(this.checkBoxDaneTwCenaBrutto);
            this.panel5.Controls.Add(this.checkBoxDaneTwOpisPozycji);
            this.panel5.Controls.Add(this.checkBoxDaneTwCenaNetto);
            this.panel5.Controls.Add(this.checkBoxDaneTwIlosc);
            this.panel5.Controls.Add(this.checkBoxDaneTwVat);
            this.panel5.Controls.Add(this.checkBoxDaneTwJm);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(172, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(163, 375);
            this.panel5.TabIndex = 1;
            // 
            // checkBoxDaneTwRodzaj
            // 
            this.checkBoxDaneTwRodzaj.AutoSize = true;
            this.checkBoxDaneTwRodzaj.Location = new System.Drawing.Point(3, 3);
            this.checkBoxDaneTwRodzaj.Name = "checkBoxDaneTwRodzaj";
            this.checkBoxDaneTwRodzaj.Size = new System.Drawing.Size(103, 17);
            this.checkBoxDaneTwRodzaj.TabIndex = 14;
            this.checkBoxDaneTwRodzaj.Text = "Rodzaj kartoteki";
            this.checkBoxDaneTwRodzaj.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwRodzaj.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwSymbol
            // 
            this.checkBoxDaneTwSymbol.AutoSize = true;
            this.checkBoxDaneTwSymbol.Location = new System.Drawing.Point(3, 26);
            this.checkBoxDaneTwSymbol.Name = "checkBoxDaneTwSymbol";
            this.checkBoxDaneTwSymbol.Size = new System.Drawing.Size(104, 17);
            this.checkBoxDaneTwSymbol.TabIndex = 15;
            this.checkBoxDaneTwSymbol.Text = "Symbol kartoteki";
            this.checkBoxDaneTwSymbol.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwSymbol.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwKodKreskowy
            // 
            this.checkBoxDaneTwKodKreskowy.AutoSize = true;
            this.checkBoxDaneTwKodKreskowy.Location = new System.Drawing.Point(3, 49);
            this.checkBoxDaneTwKodKreskowy.Name = "checkBoxDaneTwKodKreskowy";
            this.checkBoxDaneTwKodKreskowy.Size = new System.Drawing.Size(93, 17);
            this.checkBoxDaneTwKodKreskowy.TabIndex = 16;
            this.checkBoxDaneTwKodKreskowy.Text = "Kod kreskowy";
            this.checkBoxDaneTwKodKreskowy.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwKodKreskowy.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwSymbolUdostawcy
            // 
            this.checkBoxDaneTwSymbolUdostawcy.AutoSize = true;
            this.checkBoxDaneTwSymbolUdostawcy.Location = new System.Drawing.Point(3, 72);
            this.checkBoxDaneTwSymbolUdostawcy.Name = "checkBoxDaneTwSymbolUdostawcy";
            this.checkBoxDaneTwSymbolUdostawcy.Size = new System.Drawing.Size(117, 17);
            this.checkBoxDaneTwSymbolUdostawcy.TabIndex = 17;
            this.checkBoxDaneTwSymbolUdostawcy.Text = "Symbol u dostawcy";
            this.checkBoxDaneTwSymbolUdostawcy.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwSymbolUdostawcy.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwWartoscBrutto
            // 
            this.checkBoxDaneTwWartoscBrutto.AutoSize = true;
            this.checkBoxDaneTwWartoscBrutto.Location = new System.Drawing.Point(3, 302);
            this.checkBoxDaneTwWartoscBrutto.Name = "checkBoxDaneTwWartoscBrutto";
            this.checkBoxDaneTwWartoscBrutto.Size = new System.Drawing.Size(131, 17);
            this.checkBoxDaneTwWartoscBrutto.TabIndex = 27;
            this.checkBoxDaneTwWartoscBrutto.Text = "Wartość brutto pozycji";
            this.checkBoxDaneTwWartoscBrutto.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwWartoscBrutto.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwNazwa
            // 
            this.checkBoxDaneTwNazwa.AutoSize = true;
            this.checkBoxDaneTwNazwa.Location = new System.Drawing.Point(3, 95);
            this.checkBoxDaneTwNazwa.Name = "checkBoxDaneTwNazwa";
            this.checkBoxDaneTwNazwa.Size = new System.Drawing.Size(103, 17);
            this.checkBoxDaneTwNazwa.TabIndex = 18;
            this.checkBoxDaneTwNazwa.Text = "Nazwa kartoteki";
            this.checkBoxDaneTwNazwa.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwNazwa.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwWartoscNetto
            // 
            this.checkBoxDaneTwWartoscNetto.AutoSize = true;
            this.checkBoxDaneTwWartoscNetto.Location = new System.Drawing.Point(3, 279);
            this.checkBoxDaneTwWartoscNetto.Name = "checkBoxDaneTwWartoscNetto";
            this.checkBoxDaneTwWartoscNetto.Size = new System.Drawing.Size(128, 17);
            this.checkBoxDaneTwWartoscNetto.TabIndex = 26;
            this.checkBoxDaneTwWartoscNetto.Text = "Wartość netto pozycji";
            this.checkBoxDaneTwWartoscNetto.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwWartoscNetto.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwOpisTowaru
            // 
            this.checkBoxDaneTwOpisTowaru.AutoSize = true;
            this.checkBoxDaneTwOpisTowaru.Location = new System.Drawing.Point(3, 118);
            this.checkBoxDaneTwOpisTowaru.Name = "checkBoxDaneTwOpisTowaru";
            this.checkBoxDaneTwOpisTowaru.Size = new System.Drawing.Size(91, 17);
            this.checkBoxDaneTwOpisTowaru.TabIndex = 19;
            this.checkBoxDaneTwOpisTowaru.Text = "Opis kartoteki";
            this.checkBoxDaneTwOpisTowaru.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwOpisTowaru.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwCenaBrutto
            // 
            this.checkBoxDaneTwCenaBrutto.AutoSize = true;
            this.checkBoxDaneTwCenaBrutto.Location = new System.Drawing.Point(3, 256);
            this.checkBoxDaneTwCenaBrutto.Name = "checkBoxDaneTwCenaBrutto";
            this.checkBoxDaneTwCenaBrutto.Size = new System.Drawing.Size(81, 17);
            this.checkBoxDaneTwCenaBrutto.TabIndex = 25;
            this.checkBoxDaneTwCenaBrutto.Text = "Cena brutto";
            this.checkBoxDaneTwCenaBrutto.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwCenaBrutto.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwOpisPozycji
            // 
            this.checkBoxDaneTwOpisPozycji.AutoSize = true;
            this.checkBoxDaneTwOpisPozycji.Location = new System.Drawing.Point(3, 141);
            this.checkBoxDaneTwOpisPozycji.Name = "checkBoxDaneTwOpisPozycji";
            this.checkBoxDaneTwOpisPozycji.Size = new System.Drawing.Size(82, 17);
            this.checkBoxDaneTwOpisPozycji.TabIndex = 20;
            this.checkBoxDaneTwOpisPozycji.Text = "Opis pozycji";
            this.checkBoxDaneTwOpisPozycji.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwOpisPozycji.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwCenaNetto
            // 
            this.checkBoxDaneTwCenaNetto.AutoSize = true;
            this.checkBoxDaneTwCenaNetto.Location = new System.Drawing.Point(3, 233);
            this.checkBoxDaneTwCenaNetto.Name = "checkBoxDaneTwCenaNetto";
            this.checkBoxDaneTwCenaNetto.Size = new System.Drawing.Size(78, 17);
            this.checkBoxDaneTwCenaNetto.TabIndex = 24;
            this.checkBoxDaneTwCenaNetto.Text = "Cena netto";
            this.checkBoxDaneTwCenaNetto.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwCenaNetto.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwIlosc
            // 
            this.checkBoxDaneTwIlosc.AutoSize = true;
            this.checkBoxDaneTwIlosc.Location = new System.Drawing.Point(3, 164);
            this.checkBoxDaneTwIlosc.Name = "checkBoxDaneTwIlosc";
            this.checkBoxDaneTwIlosc.Size = new System.Drawing.Size(48, 17);
            this.checkBoxDaneTwIlosc.TabIndex = 21;
            this.checkBoxDaneTwIlosc.Text = "Ilość";
            this.checkBoxDaneTwIlosc.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwIlosc.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwVat
            // 
            this.checkBoxDaneTwVat.AutoSize = true;
            this.checkBoxDaneTwVat.Location = new System.Drawing.Point(3, 210);
            this.checkBoxDaneTwVat.Name = "checkBoxDaneTwVat";
            this.checkBoxDaneTwVat.Size = new System.Drawing.Size(86, 17);
            this.checkBoxDaneTwVat.TabIndex = 23;
            this.checkBoxDaneTwVat.Text = "Stawka VAT";
            this.checkBoxDaneTwVat.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwVat.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneTwJm
            // 
            this.checkBoxDaneTwJm.AutoSize = true;
            this.checkBoxDaneTwJm.Location = new System.Drawing.Point(3, 187);
            this.checkBoxDaneTwJm.Name = "checkBoxDaneTwJm";
            this.checkBoxDaneTwJm.Size = new System.Drawing.Size(102, 17);
            this.checkBoxDaneTwJm.TabIndex = 22;
            this.checkBoxDaneTwJm.Text = "Jednostka miary";
            this.checkBoxDaneTwJm.UseVisualStyleBackColor = true;
            this.checkBoxDaneTwJm.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.checkBoxDaneDataEksportu);
            this.panel6.Controls.Add(this.checkBoxDaneSprzedawca);
            this.panel6.Controls.Add(this.checkBoxDaneDostawa);
            this.panel6.Controls.Add(this.checkBoxDaneKupujący);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(341, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(165, 375);
            this.panel6.TabIndex = 2;
            // 
            // checkBoxDaneDataEksportu
            // 
            this.checkBoxDaneDataEksportu.AutoSize = true;
            this.checkBoxDaneDataEksportu.Location = new System.Drawing.Point(3, 95);
            this.checkBoxDaneDataEksportu.Name = "checkBoxDaneDataEksportu";
            this.checkBoxDaneDataEksportu.Size = new System.Drawing.Size(118, 17);
            this.checkBoxDaneDataEksportu.TabIndex = 31;
            this.checkBoxDaneDataEksportu.Text = "Data eksportu pliku";
            this.checkBoxDaneDataEksportu.UseVisualStyleBackColor = true;
            this.checkBoxDaneDataEksportu.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneSprzedawca
            // 
            this.checkBoxDaneSprzedawca.AutoSize = true;
            this.checkBoxDaneSprzedawca.Location = new System.Drawing.Point(3, 3);
            this.checkBoxDaneSprzedawca.Name = "checkBoxDaneSprzedawca";
            this.checkBoxDaneSprzedawca.Size = new System.Drawing.Size(88, 17);
            this.checkBoxDaneSprzedawca.TabIndex = 28;
            this.checkBoxDaneSprzedawca.Text = "Sprzedawca ";
            this.checkBoxDaneSprzedawca.UseVisualStyleBackColor = true;
            this.checkBoxDaneSprzedawca.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneDostawa
            // 
            this.checkBoxDaneDostawa.AutoSize = true;
            this.checkBoxDaneDostawa.Location = new System.Drawing.Point(3, 49);
            this.checkBoxDaneDostawa.Name = "checkBoxDaneDostawa";
            this.checkBoxDaneDostawa.Size = new System.Drawing.Size(95, 17);
            this.checkBoxDaneDostawa.TabIndex = 30;
            this.checkBoxDaneDostawa.Text = "Adres dostawy";
            this.checkBoxDaneDostawa.UseVisualStyleBackColor = true;
            this.checkBoxDaneDostawa.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // checkBoxDaneKupujący
            // 
            this.checkBoxDaneKupujący.AutoSize = true;
            this.checkBoxDaneKupujący.Location = new System.Drawing.Point(3, 26);
            this.checkBoxDaneKupujący.Name = "checkBoxDaneKupujący";
            this.checkBoxDaneKupujący.Size = new System.Drawing.Size(70, 17);
            this.checkBoxDaneKupujący.TabIndex = 29;
            this.checkBoxDaneKupujący.Text = "Kupujący";
            this.checkBoxDaneKupujący.UseVisualStyleBackColor = true;
            this.checkBoxDaneKupujący.CheckedChanged += new System.EventHandler(this.checkBoxDane_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(521, 32);
            this.label4.TabIndex = 1;
            this.label4.Text = "Poniższe ustawienia mają zastosowanie dla eksportu w formatach Excel i CSV";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBoxExpFtp);
            this.tabPage3.Controls.Add(this.groupBoxExpDysk);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(521, 429);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Miejsca docelowe eksportu";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBoxExpFtp
            // 
            this.groupBoxExpFtp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxExpFtp.Controls.Add(this.textBoxFTP_Katalog);
            this.groupBoxExpFtp.Controls.Add(this.label25);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFtpPdfPojedynczy);
            this.groupBoxExpFtp.Controls.Add(this.linkLabelXmlErpLinkerFtp);
            this.groupBoxExpFtp.Controls.Add(this.linkLabelXmlPreEncjeFtp);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFtpXmlWiele);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFtpCsvWiele);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFtpExcelWiele);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFtpXmlPojedynczy);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFtpCsvPojedyczny);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFtpExcelPojedynczy);
            this.groupBoxExpFtp.Controls.Add(this.label15);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFTP_SSL);
            this.groupBoxExpFtp.Controls.Add(this.label12);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxEksportujNaFTP);
            this.groupBoxExpFtp.Controls.Add(this.buttonFTP_Polacz);
            this.groupBoxExpFtp.Controls.Add(this.textBoxFTP_Haslo);
            this.groupBoxExpFtp.Controls.Add(this.label9);
            this.groupBoxExpFtp.Controls.Add(this.textBoxFTP_Uzytkownik);
            this.groupBoxExpFtp.Controls.Add(this.label6);
            this.groupBoxExpFtp.Controls.Add(this.textBoxFTP_Serwer);
            this.groupBoxExpFtp.Controls.Add(this.label8);
            this.groupBoxExpFtp.Location = new System.Drawing.Point(3, 175);
            this.groupBoxExpFtp.Name = "groupBoxExpFtp";
            this.groupBoxExpFtp.Size = new System.Drawing.Size(515, 251);
            this.groupBoxExpFtp.TabIndex = 5;
            this.groupBoxExpFtp.TabStop = false;
            this.groupBoxExpFtp.Text = "Eksportuj plik na serwer FTP";
            // 
            // textBoxFTP_Katalog
            // 
            this.textBoxFTP_Katalog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFTP_Katalog.Location = new System.Drawing.Point(122, 126);
            this.textBoxFTP_Katalog.Name = "textBoxFTP_Katalog";
            this.textBoxFTP_Katalog.Size = new System.Drawing.Size(291, 20);
            this.textBoxFTP_Katalog.TabIndex = 26;
            this.textBoxFTP_Katalog.Text = "/";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(73, 129);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(46, 13);
            this.label25.TabIndex = 27;
            this.label25.Text = "Katalog:";
            // 
            // checkBoxFtpPdfPojedynczy
            // 
            this.checkBoxFtpPdfPojedynczy.AutoSize = true;
            this.checkBoxFtpPdfPojedynczy.Location = new System.Drawing.Point(122, 226);
            this.checkBoxFtpPdfPojedynczy.Name = "checkBoxFtpPdfPojedynczy";
            this.checkBoxFtpPdfPojedynczy.Size = new System.Drawing.Size(47, 17);
            this.checkBoxFtpPdfPojedynczy.TabIndex = 25;
            this.checkBoxFtpPdfPojedynczy.Text = "PDF";
            this.checkBoxFtpPdfPojedynczy.UseVisualStyleBackColor = true;
            this.checkBoxFtpPdfPojedynczy.CheckedChanged += new System.EventHandler(this.checkBoxFtpFormatPliku_CheckedChanged);
            // 
            // linkLabelXmlErpLinkerFtp
            // 
            this.linkLabelXmlErpLinkerFtp.AutoSize = true;
            this.linkLabelXmlErpLinkerFtp.Location = new System.Drawing.Point(330, 204);
            this.linkLabelXmlErpLinkerFtp.Name = "linkLabelXmlErpLinkerFtp";
            this.linkLabelXmlErpLinkerFtp.Size = new System.Drawing.Size(121, 13);
            this.linkLabelXmlErpLinkerFtp.TabIndex = 24;
            this.linkLabelXmlErpLinkerFtp.TabStop = true;
            this.linkLabelXmlErpLinkerFtp.Text = "(schemat erpLinker EDI)";
            this.linkLabelXmlErpLinkerFtp.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelXmlErpLinkerFtp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelXmlErpLinker_LinkClicked);
            // 
            // linkLabelXmlPreEncjeFtp
            // 
            this.linkLabelXmlPreEncjeFtp.AutoSize = true;
            this.linkLabelXmlPreEncjeFtp.Location = new System.Drawing.Point(168, 204);
            this.linkLabelXmlPreEncjeFtp.Name = "linkLabelXmlPreEncjeFtp";
            this.linkLabelXmlPreEncjeFtp.Size = new System.Drawing.Size(98, 13);
            this.linkLabelXmlPreEncjeFtp.TabIndex = 23;
            this.linkLabelXmlPreEncjeFtp.TabStop = true;
            this.linkLabelXmlPreEncjeFtp.Text = "(schemat preEncje)";
            this.linkLabelXmlPreEncjeFtp.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelXmlPreEncjeFtp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelXmlPreEncje_LinkClicked);
            // 
            // checkBoxFtpXmlWiele
            // 
            this.checkBoxFtpXmlWiele.AutoSize = true;
            this.checkBoxFtpXmlWiele.Location = new System.Drawing.Point(285, 203);
            this.checkBoxFtpXmlWiele.Name = "checkBoxFtpXmlWiele";
            this.checkBoxFtpXmlWiele.Size = new System.Drawing.Size(48, 17);
            this.checkBoxFtpXmlWiele.TabIndex = 22;
            this.checkBoxFtpXmlWiele.Text = "XML";
            this.checkBoxFtpXmlWiele.UseVisualStyleBackColor = true;
            this.checkBoxFtpXmlWiele.CheckedChanged += new System.EventHandler(this.checkBoxFtpFormatPliku_CheckedChanged);
            // 
            // checkBoxFtpCsvWiele
            // 
            this.checkBoxFtpCsvWiele.AutoSize = true;
            this.checkBoxFtpCsvWiele.Location = new System.Drawing.Point(285, 180);
            this.checkBoxFtpCsvWiele.Name = "checkBoxFtpCsvWiele";
            this.checkBoxFtpCsvWiele.Size = new System.Drawing.Size(135, 17);
            this.checkBoxFtpCsvWiele.TabIndex = 21;
            this.checkBoxFtpCsvWiele.Text = "CSV wiele dok. = 1 plik";
            this.checkBoxFtpCsvWiele.UseVisualStyleBackColor = true;
            this.checkBoxFtpCsvWiele.CheckedChanged += new System.EventHandler(this.checkBoxFtpFormatPliku_CheckedChanged);
            // 
            // checkBoxFtpExcelWiele
            // 
            this.checkBoxFtpExcelWiele.AutoSize = true;
            this.checkBoxFtpExcelWiele.Location = new System.Drawing.Point(285, 155);
            this.checkBoxFtpExcelWiele.Name = "checkBoxFtpExcelWiele";
            this.checkBoxFtpExcelWiele.Size = new System.Drawing.Size(166, 17);
            this.checkBoxFtpExcelWiele.TabIndex = 20;
            this.checkBoxFtpExcelWiele.Text = "Excel wiele dok. = 1 plik (xlsx)";
            this.checkBoxFtpExcelWiele.UseVisualStyleBackColor = true;
            this.checkBoxFtpExcelWiele.CheckedChanged += new System.EventHandler(this.checkBoxFtpFormatPliku_CheckedChanged);
            // 
            // checkBoxFtpXmlPojedynczy
            // 
            this.checkBoxFtpXmlPojedynczy.AutoSize = true;
            this.checkBoxFtpXmlPojedynczy.Location = new System.Drawing.Point(122, 203);
            this.checkBoxFtpXmlPojedynczy.Name = "checkBoxFtpXmlPojedynczy";
            this.checkBoxFtpXmlPojedynczy.Size = new System.Drawing.Size(48, 17);
            this.checkBoxFtpXmlPojedynczy.TabIndex = 19;
            this.checkBoxFtpXmlPojedynczy.Text = "XML";
            this.checkBoxFtpXmlPojedynczy.UseVisualStyleBackColor = true;
            this.checkBoxFtpXmlPojedynczy.CheckedChanged += new System.EventHandler(this.checkBoxFtpFormatPliku_CheckedChanged);
            // 
            // checkBoxFtpCsvPojedyczny
            // 
            this.checkBoxFtpCsvPojedyczny.AutoSize = true;
            this.checkBoxFtpCsvPojedyczny.Location = new System.Drawing.Point(122, 180);
            this.checkBoxFtpCsvPojedyczny.Name = "checkBoxFtpCsvPojedyczny";
            this.checkBoxFtpCsvPojedyczny.Size = new System.Drawing.Size(117, 17);
            this.checkBoxFtpCsvPojedyczny.TabIndex = 18;
            this.checkBoxFtpCsvPojedyczny.Text = "CSV 1 dok. = 1 plik";
            this.checkBoxFtpCsvPojedyczny.UseVisualStyleBackColor = true;
            this.checkBoxFtpCsvPojedyczny.CheckedChanged += new System.EventHandler(this.checkBoxFtpFormatPliku_CheckedChanged);
            // 
            // checkBoxFtpExcelPojedynczy
            // 
            this.checkBoxFtpExcelPojedynczy.AutoSize = true;
            this.checkBoxFtpExcelPojedynczy.Location = new System.Drawing.Point(122, 156);
            this.checkBoxFtpExcelPojedynczy.Name = "checkBoxFtpExcelPojedynczy";
            this.checkBoxFtpExcelPojedynczy.Size = new System.Drawing.Size(148, 17);
            this.checkBoxFtpExcelPojedynczy.TabIndex = 17;
            this.checkBoxFtpExcelPojedynczy.Text = "Excel 1 dok. = 1 plik (xlsx)";
            this.checkBoxFtpExcelPojedynczy.UseVisualStyleBackColor = true;
            this.checkBoxFtpExcelPojedynczy.CheckedChanged += new System.EventHandler(this.checkBoxFtpFormatPliku_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(49, 156);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 13);
            this.label15.TabIndex = 16;
            this.label15.Text = "Format pliku:";
            // 
            // checkBoxFTP_SSL
            // 
            this.checkBoxFTP_SSL.AutoSize = true;
            this.checkBoxFTP_SSL.Location = new System.Drawing.Point(122, 103);
            this.checkBoxFTP_SSL.Name = "checkBoxFTP_SSL";
            this.checkBoxFTP_SSL.Size = new System.Drawing.Size(75, 17);
            this.checkBoxFTP_SSL.TabIndex = 15;
            this.checkBoxFTP_SSL.Text = "Włączony";
            this.checkBoxFTP_SSL.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(86, 103);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "SSL:";
            // 
            // checkBoxEksportujNaFTP
            // 
            this.checkBoxEksportujNaFTP.AutoSize = true;
            this.checkBoxEksportujNaFTP.Location = new System.Drawing.Point(9, 27);
            this.checkBoxEksportujNaFTP.Name = "checkBoxEksportujNaFTP";
            this.checkBoxEksportujNaFTP.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEksportujNaFTP.TabIndex = 3;
            this.checkBoxEksportujNaFTP.UseVisualStyleBackColor = true;
            this.checkBoxEksportujNaFTP.CheckedChanged += new System.EventHandler(this.checkBoxEksportujNaFTP_CheckedChanged);
            // 
            // buttonFTP_Polacz
            // 
            this.buttonFTP_Polacz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFTP_Polacz.Location = new System.Drawing.Point(422, 59);
            this.buttonFTP_Polacz.Name = "buttonFTP_Polacz";
            this.buttonFTP_Polacz.Size = new System.Drawing.Size(87, 28);
            this.buttonFTP_Polacz.TabIndex = 8;
            this.buttonFTP_Polacz.Text = "Połącz";
            this.buttonFTP_Polacz.UseVisualStyleBackColor = true;
            this.buttonFTP_Polacz.Click += new System.EventHandler(this.buttonFTP_Polacz_Click);
            // 
            // textBoxFTP_Haslo
            // 
            this.textBoxFTP_Haslo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFTP_Haslo.Location = new System.Drawing.Point(122, 76);
            this.textBoxFTP_Haslo.Name = "textBoxFTP_Haslo";
            this.textBoxFTP_Haslo.PasswordChar = '*';
            this.textBoxFTP_Haslo.Size = new System.Drawing.Size(291, 20);
            this.textBoxFTP_Haslo.TabIndex = 6;
            this.textBoxFTP_Haslo.Text = "admin";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(77, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Hasło:";
            // 
            // textBoxFTP_Uzytkownik
            // 
            this.textBoxFTP_Uzytkownik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFTP_Uzytkownik.Location = new System.Drawing.Point(122, 50);
            this.textBoxFTP_Uzytkownik.Name = "textBoxFTP_Uzytkownik";
            this.textBoxFTP_Uzytkownik.Size = new System.Drawing.Size(291, 20);
            this.textBoxFTP_Uzytkownik.TabIndex = 5;
            this.textBoxFTP_Uzytkownik.Text = "admin";
            this.textBoxFTP_Uzytkownik.TextChanged += new System.EventHandler(this.textBox_TextChanged_UsunSpecjalne);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(51, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Użytkownik:";
            // 
            // textBoxFTP_Serwer
            // 
            this.textBoxFTP_Serwer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFTP_Serwer.Location = new System.Drawing.Point(122, 24);
            this.textBoxFTP_Serwer.Name = "textBoxFTP_Serwer";
            this.textBoxFTP_Serwer.Size = new System.Drawing.Size(291, 20);
            this.textBoxFTP_Serwer.TabIndex = 4;
            this.textBoxFTP_Serwer.Text = "adres-serwera.pl";
            this.textBoxFTP_Serwer.TextChanged += new System.EventHandler(this.textBoxFTP_Serwer_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(73, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Serwer:";
            // 
            // groupBoxExpDysk
            // 
            this.groupBoxExpDysk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxExpDysk.Controls.Add(this.checkBoxDyskPdfPojedynczy);
            this.groupBoxExpDysk.Controls.Add(this.linkLabelXmlErpLinker);
            this.groupBoxExpDysk.Controls.Add(this.linkLabelXmlPreEncje);
            this.groupBoxExpDysk.Controls.Add(this.checkBoxDyskXmlWiele);
            this.groupBoxExpDysk.Controls.Add(this.checkBoxDyskCsvWiele);
            this.groupBoxExpDysk.Controls.Add(this.checkBoxDyskExcelWiele);
            this.groupBoxExpDysk.Controls.Add(this.checkBoxDyskXmlPojedynczy);
            this.groupBoxExpDysk.Controls.Add(this.checkBoxDyskCsvPojedynczy);
            this.groupBoxExpDysk.Controls.Add(this.checkBoxDyskExcelPojedynczy);
            this.groupBoxExpDysk.Controls.Add(this.label14);
            this.groupBoxExpDysk.Controls.Add(this.checkBoxEksportujNaDysk);
            this.groupBoxExpDysk.Controls.Add(this.buttonWybierzFolder);
            this.groupBoxExpDysk.Controls.Add(this.textBoxFolderDysk);
            this.groupBoxExpDysk.Controls.Add(this.label1);
            this.groupBoxExpDysk.Location = new System.Drawing.Point(3, 7);
            this.groupBoxExpDysk.Name = "groupBoxExpDysk";
            this.groupBoxExpDysk.Size = new System.Drawing.Size(515, 162);
            this.groupBoxExpDysk.TabIndex = 4;
            this.groupBoxExpDysk.TabStop = false;
            this.groupBoxExpDysk.Text = "Eksportuj plik na Dysk";
            // 
            // checkBoxDyskPdfPojedynczy
            // 
            this.checkBoxDyskPdfPojedynczy.AutoSize = true;
            this.checkBoxDyskPdfPojedynczy.Location = new System.Drawing.Point(122, 132);
            this.checkBoxDyskPdfPojedynczy.Name = "checkBoxDyskPdfPojedynczy";
            this.checkBoxDyskPdfPojedynczy.Size = new System.Drawing.Size(47, 17);
            this.checkBoxDyskPdfPojedynczy.TabIndex = 19;
            this.checkBoxDyskPdfPojedynczy.Text = "PDF";
            this.checkBoxDyskPdfPojedynczy.UseVisualStyleBackColor = true;
            this.checkBoxDyskPdfPojedynczy.CheckedChanged += new System.EventHandler(this.checkBoxDyskFormatPliku_CheckedChanged);
            // 
            // linkLabelXmlErpLinker
            // 
            this.linkLabelXmlErpLinker.AutoSize = true;
            this.linkLabelXmlErpLinker.Location = new System.Drawing.Point(330, 110);
            this.linkLabelXmlErpLinker.Name = "linkLabelXmlErpLinker";
            this.linkLabelXmlErpLinker.Size = new System.Drawing.Size(121, 13);
            this.linkLabelXmlErpLinker.TabIndex = 18;
            this.linkLabelXmlErpLinker.TabStop = true;
            this.linkLabelXmlErpLinker.Text = "(schemat erpLinker EDI)";
            this.linkLabelXmlErpLinker.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelXmlErpLinker.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelXmlErpLinker_LinkClicked);
            // 
            // linkLabelXmlPreEncje
            // 
            this.linkLabelXmlPreEncje.AutoSize = true;
            this.linkLabelXmlPreEncje.Location = new System.Drawing.Point(168, 110);
            this.linkLabelXmlPreEncje.Name = "linkLabelXmlPreEncje";
            this.linkLabelXmlPreEncje.Size = new System.Drawing.Size(98, 13);
            this.linkLabelXmlPreEncje.TabIndex = 17;
            this.linkLabelXmlPreEncje.TabStop = true;
            this.linkLabelXmlPreEncje.Text = "(schemat preEncje)";
            this.linkLabelXmlPreEncje.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelXmlPreEncje.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelXmlPreEncje_LinkClicked);
            // 
            // checkBoxDyskXmlWiele
            // 
            this.checkBoxDyskXmlWiele.AutoSize = true;
            this.checkBoxDyskXmlWiele.Location = new System.Drawing.Point(285, 109);
            this.checkBoxDyskXmlWiele.Name = "checkBoxDyskXmlWiele";
            this.checkBoxDyskXmlWiele.Size = new System.Drawing.Size(48, 17);
            this.checkBoxDyskXmlWiele.TabIndex = 16;
            this.checkBoxDyskXmlWiele.Text = "XML";
            this.checkBoxDyskXmlWiele.UseVisualStyleBackColor = true;
            this.checkBoxDyskXmlWiele.CheckedChanged += new System.EventHandler(this.checkBoxDyskFormatPliku_CheckedChanged);
            // 
            // checkBoxDyskCsvWiele
            // 
            this.checkBoxDyskCsvWiele.AutoSize = true;
            this.checkBoxDyskCsvWiele.Location = new System.Drawing.Point(285, 86);
            this.checkBoxDyskCsvWiele.Name = "checkBoxDyskCsvWiele";
            this.checkBoxDyskCsvWiele.Size = new System.Drawing.Size(135, 17);
            this.checkBoxDyskCsvWiele.TabIndex = 15;
            this.checkBoxDyskCsvWiele.Text = "CSV wiele dok. = 1 plik";
            this.checkBoxDyskCsvWiele.UseVisualStyleBackColor = true;
            this.checkBoxDyskCsvWiele.CheckedChanged += new System.EventHandler(this.checkBoxDyskFormatPliku_CheckedChanged);
            // 
            // checkBoxDyskExcelWiele
            // 
            this.checkBoxDyskExcelWiele.AutoSize = true;
            this.checkBoxDyskExcelWiele.Location = new System.Drawing.Point(285, 60);
            this.checkBoxDyskExcelWiele.Name = "checkBoxDyskExcelWiele";
            this.checkBoxDyskExcelWiele.Size = new System.Drawing.Size(166, 17);
            this.checkBoxDyskExcelWiele.TabIndex = 14;
            this.checkBoxDyskExcelWiele.Text = "Excel wiele dok. = 1 plik (xlsx)";
            this.checkBoxDyskExcelWiele.UseVisualStyleBackColor = true;
            this.checkBoxDyskExcelWiele.CheckedChanged += new System.EventHandler(this.checkBoxDyskFormatPliku_CheckedChanged);
            // 
            // checkBoxDyskXmlPojedynczy
            // 
            this.checkBoxDyskXmlPojedynczy.AutoSize = true;
            this.checkBoxDyskXmlPojedynczy.Location = new System.Drawing.Point(122, 109);
            this.checkBoxDyskXmlPojedynczy.Name = "checkBoxDyskXmlPojedynczy";
            this.checkBoxDyskXmlPojedynczy.Size = new System.Drawing.Size(48, 17);
            this.checkBoxDyskXmlPojedynczy.TabIndex = 13;
            this.checkBoxDyskXmlPojedynczy.Text = "XML";
            this.checkBoxDyskXmlPojedynczy.UseVisualStyleBackColor = true;
            this.checkBoxDyskXmlPojedynczy.CheckedChanged += new System.EventHandler(this.checkBoxDyskFormatPliku_CheckedChanged);
            // 
            // checkBoxDyskCsvPojedynczy
            // 
            this.checkBoxDyskCsvPojedynczy.AutoSize = true;
            this.checkBoxDyskCsvPojedynczy.Location = new System.Drawing.Point(122, 86);
            this.checkBoxDyskCsvPojedynczy.Name = "checkBoxDyskCsvPojedynczy";
            this.checkBoxDyskCsvPojedynczy.Size = new System.Drawing.Size(117, 17);
            this.checkBoxDyskCsvPojedynczy.TabIndex = 12;
            this.checkBoxDyskCsvPojedynczy.Text = "CSV 1 dok. = 1 plik";
            this.checkBoxDyskCsvPojedynczy.UseVisualStyleBackColor = true;
            this.checkBoxDyskCsvPojedynczy.CheckedChanged += new System.EventHandler(this.checkBoxDyskFormatPliku_CheckedChanged);
            // 
            // checkBoxDyskExcelPojedynczy
            // 
            this.checkBoxDyskExcelPojedynczy.AutoSize = true;
            this.checkBoxDyskExcelPojedynczy.Location = new System.Drawing.Point(122, 63);
            this.checkBoxDyskExcelPojedynczy.Name = "checkBoxDyskExcelPojedynczy";
            this.checkBoxDyskExcelPojedynczy.Size = new System.Drawing.Size(148, 17);
            this.checkBoxDyskExcelPojedynczy.TabIndex = 11;
            this.checkBoxDyskExcelPojedynczy.Text = "Excel 1 dok. = 1 plik (xlsx)";
            this.checkBoxDyskExcelPojedynczy.UseVisualStyleBackColor = true;
            this.checkBoxDyskExcelPojedynczy.CheckedChanged += new System.EventHandler(this.checkBoxDyskFormatPliku_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(49, 64);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Format pliku:";
            // 
            // checkBoxEksportujNaDysk
            // 
            this.checkBoxEksportujNaDysk.AutoSize = true;
            this.checkBoxEksportujNaDysk.Checked = true;
            this.checkBoxEksportujNaDysk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEksportujNaDysk.Location = new System.Drawing.Point(9, 30);
            this.checkBoxEksportujNaDysk.Name = "checkBoxEksportujNaDysk";
            this.checkBoxEksportujNaDysk.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEksportujNaDysk.TabIndex = 0;
            this.checkBoxEksportujNaDysk.UseVisualStyleBackColor = true;
            this.checkBoxEksportujNaDysk.CheckedChanged += new System.EventHandler(this.checkBoxEksportujNaDysk_CheckedChanged);
            // 
            // buttonWybierzFolder
            // 
            this.buttonWybierzFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWybierzFolder.Location = new System.Drawing.Point(422, 22);
            this.buttonWybierzFolder.Name = "buttonWybierzFolder";
            this.buttonWybierzFolder.Size = new System.Drawing.Size(87, 28);
            this.buttonWybierzFolder.TabIndex = 1;
            this.buttonWybierzFolder.Text = "Wybierz folder";
            this.buttonWybierzFolder.UseVisualStyleBackColor = true;
            this.buttonWybierzFolder.Click += new System.EventHandler(this.buttonWybierzFolder_Click);
            // 
            // textBoxFolderDysk
            // 
            this.textBoxFolderDysk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFolderDysk.Location = new System.Drawing.Point(122, 27);
            this.textBoxFolderDysk.Name = "textBoxFolderDysk";
            this.textBoxFolderDysk.ReadOnly = true;
            this.textBoxFolderDysk.Size = new System.Drawing.Size(291, 20);
            this.textBoxFolderDysk.TabIndex = 1;
            this.textBoxFolderDysk.Text = "C://SGT Eksport";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Do folderu:";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBoxMail);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(521, 429);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "Wysyłka e-mail";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBoxMail
            // 
            this.groupBoxMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMail.Controls.Add(this.checkBoxMailaWysylajDoKlientaSGT);
            this.groupBoxMail.Controls.Add(this.checkBoxMailWysylajNaAdres);
            this.groupBoxMail.Controls.Add(this.textBoxMailAdres);
            this.groupBoxMail.Controls.Add(this.label24);
            this.groupBoxMail.Controls.Add(this.textBoxMailOdbiorca);
            this.groupBoxMail.Controls.Add(this.checkBoxMailCzyWysylac);
            this.groupBoxMail.Controls.Add(this.numericMailPort);
            this.groupBoxMail.Controls.Add(this.label23);
            this.groupBoxMail.Controls.Add(this.buttonMailTest);
            this.groupBoxMail.Controls.Add(this.checkBoxMailSsl);
            this.groupBoxMail.Controls.Add(this.label18);
            this.groupBoxMail.Controls.Add(this.textBoxMailHaslo);
            this.groupBoxMail.Controls.Add(this.label19);
            this.groupBoxMail.Controls.Add(this.textBoxMailUzytkownik);
            this.groupBoxMail.Controls.Add(this.label21);
            this.groupBoxMail.Controls.Add(this.textBoxMailSerwer);
            this.groupBoxMail.Controls.Add(this.label22);
            this.groupBoxMail.Location = new System.Drawing.Point(3, 6);
            this.groupBoxMail.Name = "groupBoxMail";
            this.groupBoxMail.Size = new System.Drawing.Size(511, 273);
            this.groupBoxMail.TabIndex = 1;
            this.groupBoxMail.TabStop = false;
            this.groupBoxMail.Text = "Ustawienia wysyłki maila";
            // 
            // checkBoxMailaWysylajDoKlientaSGT
            // 
            this.checkBoxMailaWysylajDoKlientaSGT.AutoSize = true;
            this.checkBoxMailaWysylajDoKlientaSGT.Location = new System.Drawing.Point(17, 233);
            this.checkBoxMailaWysylajDoKlientaSGT.Name = "checkBoxMailaWysylajDoKlientaSGT";
            this.checkBoxMailaWysylajDoKlientaSGT.Size = new System.Drawing.Size(440, 17);
            this.checkBoxMailaWysylajDoKlientaSGT.TabIndex = 32;
            this.checkBoxMailaWysylajDoKlientaSGT.Text = "Na adres e-mail kontrahenta w Subiekcie (działa tylko dla eksportu 1 plik = 1 doku" +
    "ment)";
            this.checkBoxMailaWysylajDoKlientaSGT.UseVisualStyleBackColor = true;
            this.checkBoxMailaWysylajDoKlientaSGT.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxMailWysylajNaAdres
            // 
            this.checkBoxMailWysylajNaAdres.AutoSize = true;
            this.checkBoxMailWysylajNaAdres.Location = new System.Drawing.Point(17, 209);
            this.checkBoxMailWysylajNaAdres.Name = "checkBoxMailWysylajNaAdres";
            this.checkBoxMailWysylajNaAdres.Size = new System.Drawing.Size(122, 17);
            this.checkBoxMailWysylajNaAdres.TabIndex = 31;
            this.checkBoxMailWysylajNaAdres.Text = "Na wskazany adres:";
            this.checkBoxMailWysylajNaAdres.UseVisualStyleBackColor = true;
            this.checkBoxMailWysylajNaAdres.CheckedChanged += new System.EventHandler(this.checkBoxMailWysylajNaAdres_CheckedChanged);
            // 
            // textBoxMailAdres
            // 
            this.textBoxMailAdres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMailAdres.Location = new System.Drawing.Point(75, 25);
            this.textBoxMailAdres.Name = "textBoxMailAdres";
            this.textBoxMailAdres.Size = new System.Drawing.Size(293, 20);
            this.textBoxMailAdres.TabIndex = 29;
            this.textBoxMailAdres.Text = "kontakt@mojadomena.pl";
            this.textBoxMailAdres.TextChanged += new System.EventHandler(this.textBox_TextChanged_UsunSpecjalne);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(39, 28);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(29, 13);
            this.label24.TabIndex = 30;
            this.label24.Text = "Mail:";
            // 
            // textBoxMailOdbiorca
            // 
            this.textBoxMailOdbiorca.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMailOdbiorca.Location = new System.Drawing.Point(145, 207);
            this.textBoxMailOdbiorca.Name = "textBoxMailOdbiorca";
            this.textBoxMailOdbiorca.Size = new System.Drawing.Size(305, 20);
            this.textBoxMailOdbiorca.TabIndex = 28;
            this.textBoxMailOdbiorca.Text = "klient@jegodomena.pl";
            this.textBoxMailOdbiorca.TextChanged += new System.EventHandler(this.textBox_TextChanged_UsunSpecjalne);
            // 
            // checkBoxMailCzyWysylac
            // 
            this.checkBoxMailCzyWysylac.AutoSize = true;
            this.checkBoxMailCzyWysylac.Location = new System.Drawing.Point(7, 184);
            this.checkBoxMailCzyWysylac.Name = "checkBoxMailCzyWysylac";
            this.checkBoxMailCzyWysylac.Size = new System.Drawing.Size(161, 17);
            this.checkBoxMailCzyWysylac.TabIndex = 27;
            this.checkBoxMailCzyWysylac.Text = "Wysyłaj maila po eksporcie: ";
            this.checkBoxMailCzyWysylac.UseVisualStyleBackColor = true;
            this.checkBoxMailCzyWysylac.CheckedChanged += new System.EventHandler(this.checkBoxMailCzyWysylac_CheckedChanged);
            // 
            // numericMailPort
            // 
            this.numericMailPort.Location = new System.Drawing.Point(75, 129);
            this.numericMailPort.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericMailPort.Name = "numericMailPort";
            this.numericMailPort.Size = new System.Drawing.Size(120, 20);
            this.numericMailPort.TabIndex = 26;
            this.numericMailPort.Value = new decimal(new int[] {
            587,
            0,
            0,
            0});
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(39, 131);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(29, 13);
            this.label23.TabIndex = 25;
            this.label23.Text = "Port:";
            // 
            // buttonMailTest
            // 
            this.buttonMailTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMailTest.Location = new System.Drawing.Point(387, 40);
            this.buttonMailTest.Name = "buttonMailTest";
            this.buttonMailTest.Size = new System.Drawing.Size(118, 28);
            this.buttonMailTest.TabIndex = 24;
            this.buttonMailTest.Text = "Wyślij testowy mail";
            this.buttonMailTest.UseVisualStyleBackColor = true;
            this.buttonMailTest.Click += new System.EventHandler(this.buttonMailTest_Click);
            // 
            // checkBoxMailSsl
            // 
            this.checkBoxMailSsl.AutoSize = true;
            this.checkBoxMailSsl.Location = new System.Drawing.Point(75, 156);
            this.checkBoxMailSsl.Name = "checkBoxMailSsl";
            this.checkBoxMailSsl.Size = new System.Drawing.Size(75, 17);
            this.checkBoxMailSsl.TabIndex = 23;
            this.checkBoxMailSsl.Text = "Włączony";
            this.checkBoxMailSsl.UseVisualStyleBackColor = true;
            this.checkBoxMailSsl.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(39, 156);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(30, 13);
            this.label18.TabIndex = 22;
            this.label18.Text = "SSL:";
            // 
            // textBoxMailHaslo
            // 
            this.textBoxMailHaslo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMailHaslo.Location = new System.Drawing.Point(75, 103);
            this.textBoxMailHaslo.Name = "textBoxMailHaslo";
            this.textBoxMailHaslo.PasswordChar = '*';
            this.textBoxMailHaslo.Size = new System.Drawing.Size(293, 20);
            this.textBoxMailHaslo.TabIndex = 18;
            this.textBoxMailHaslo.Text = "admin";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(30, 106);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(39, 13);
            this.label19.TabIndex = 21;
            this.label19.Text = "Hasło:";
            // 
            // textBoxMailUzytkownik
            // 
            this.textBoxMailUzytkownik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMailUzytkownik.Location = new System.Drawing.Point(75, 77);
            this.textBoxMailUzytkownik.Name = "textBoxMailUzytkownik";
            this.textBoxMailUzytkownik.Size = new System.Drawing.Size(293, 20);
            this.textBoxMailUzytkownik.TabIndex = 17;
            this.textBoxMailUzytkownik.Text = "kontakt@mojadomena.pl";
            this.textBoxMailUzytkownik.TextChanged += new System.EventHandler(this.textBox_TextChanged_UsunSpecjalne);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(4, 80);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 13);
            this.label21.TabIndex = 20;
            this.label21.Text = "Użytkownik:";
            // 
            // textBoxMailSerwer
            // 
            this.textBoxMailSerwer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMailSerwer.Location = new System.Drawing.Point(75, 51);
            this.textBoxMailSerwer.Name = "textBoxMailSerwer";
            this.textBoxMailSerwer.Size = new System.Drawing.Size(293, 20);
            this.textBoxMailSerwer.TabIndex = 16;
            this.textBoxMailSerwer.Text = "smtp.mojadomena.pl";
            this.textBoxMailSerwer.TextChanged += new System.EventHandler(this.textBox_TextChanged_UsunSpecjalne);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(26, 54);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(43, 13);
            this.label22.TabIndex = 19;
            this.label22.Text = "Serwer:";
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusLabel.Location = new System.Drawing.Point(6, 425);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(266, 19);
            this.statusLabel.TabIndex = 3;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(6, 475);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(525, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.buttonKopiuj);
            this.groupBox1.Controls.Add(this.buttonWyczysc);
            this.groupBox1.Controls.Add(this.listViewLogi);
            this.groupBox1.Location = new System.Drawing.Point(5, 520);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(536, 108);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Raport operacji:";
            // 
            // buttonKopiuj
            // 
            this.buttonKopiuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonKopiuj.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonKopiuj.Location = new System.Drawing.Point(79, 81);
            this.buttonKopiuj.Name = "buttonKopiuj";
            this.buttonKopiuj.Size = new System.Drawing.Size(71, 23);
            this.buttonKopiuj.TabIndex = 8;
            this.buttonKopiuj.Text = "Kopiuj logi";
            this.buttonKopiuj.UseVisualStyleBackColor = true;
            this.buttonKopiuj.Click += new System.EventHandler(this.buttonKopiuj_Click);
            // 
            // buttonWyczysc
            // 
            this.buttonWyczysc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonWyczysc.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonWyczysc.Location = new System.Drawing.Point(2, 81);
            this.buttonWyczysc.Name = "buttonWyczysc";
            this.buttonWyczysc.Size = new System.Drawing.Size(71, 23);
            this.buttonWyczysc.TabIndex = 7;
            this.buttonWyczysc.Text = "Wyczyść";
            this.buttonWyczysc.UseVisualStyleBackColor = true;
            this.buttonWyczysc.Click += new System.EventHandler(this.buttonWyczysc_Click);
            // 
            // listViewLogi
            // 
            this.listViewLogi.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewLogi.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.listViewLogi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewLogi.FullRowSelect = true;
            this.listViewLogi.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewLogi.HideSelection = false;
            this.listViewLogi.Location = new System.Drawing.Point(3, 19);
            this.listViewLogi.Name = "listViewLogi";
            this.listViewLogi.ShowGroups = false;
            this.listViewLogi.ShowItemToolTips = true;
            this.listViewLogi.Size = new System.Drawing.Size(530, 57);
            this.listViewLogi.TabIndex = 6;
            this.listViewLogi.UseCompatibleStateImageBehavior = false;
            this.listViewLogi.View = System.Windows.Forms.View.Details;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panelWyslij);
            this.panel1.Controls.Add(this.labelWersja);
            this.panel1.Controls.Add(this.linkLabelKup);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.linkLabel2);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(553, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 632);
            this.panel1.TabIndex = 8;
            // 
            // panelWyslij
            // 
            this.panelWyslij.BackColor = System.Drawing.Color.SteelBlue;
            this.panelWyslij.Controls.Add(this.labelZglosBlad);
            this.panelWyslij.Controls.Add(this.label20);
            this.panelWyslij.Controls.Add(this.labelWyslijSugestie);
            this.panelWyslij.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelWyslij.Location = new System.Drawing.Point(0, 607);
            this.panelWyslij.Name = "panelWyslij";
            this.panelWyslij.Size = new System.Drawing.Size(214, 25);
            this.panelWyslij.TabIndex = 55;
            // 
            // labelZglosBlad
            // 
            this.labelZglosBlad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelZglosBlad.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelZglosBlad.ForeColor = System.Drawing.Color.White;
            this.labelZglosBlad.Location = new System.Drawing.Point(132, 0);
            this.labelZglosBlad.Name = "labelZglosBlad";
            this.labelZglosBlad.Size = new System.Drawing.Size(87, 25);
            this.labelZglosBlad.TabIndex = 2;
            this.labelZglosBlad.Text = "ZGŁOŚ BŁĄD";
            this.labelZglosBlad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelZglosBlad.Click += new System.EventHandler(this.labelZglosBlad_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(118, 2);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 19);
            this.label20.TabIndex = 1;
            this.label20.Text = "|";
            // 
            // labelWyslijSugestie
            // 
            this.labelWyslijSugestie.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelWyslijSugestie.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWyslijSugestie.ForeColor = System.Drawing.Color.White;
            this.labelWyslijSugestie.Location = new System.Drawing.Point(0, 0);
            this.labelWyslijSugestie.Name = "labelWyslijSugestie";
            this.labelWyslijSugestie.Size = new System.Drawing.Size(121, 25);
            this.labelWyslijSugestie.TabIndex = 0;
            this.labelWyslijSugestie.Text = "WYŚLIJ SUGESTIĘ";
            this.labelWyslijSugestie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelWyslijSugestie.Click += new System.EventHandler(this.labelWyslijSugestie_Click);
            // 
            // labelWersja
            // 
            this.labelWersja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWersja.LinkColor = System.Drawing.Color.DarkGreen;
            this.labelWersja.Location = new System.Drawing.Point(106, 590);
            this.labelWersja.Name = "labelWersja";
            this.labelWersja.Size = new System.Drawing.Size(108, 13);
            this.labelWersja.TabIndex = 54;
            this.labelWersja.TabStop = true;
            this.labelWersja.Text = "Brak danych";
            this.labelWersja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelWersja.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelWersja_LinkClicked);
            // 
            // linkLabelKup
            // 
            this.linkLabelKup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelKup.AutoSize = true;
            this.linkLabelKup.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelKup.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabelKup.Location = new System.Drawing.Point(0, 590);
            this.linkLabelKup.Name = "linkLabelKup";
            this.linkLabelKup.Size = new System.Drawing.Size(106, 14);
            this.linkLabelKup.TabIndex = 53;
            this.linkLabelKup.TabStop = true;
            this.linkLabelKup.Text = "KUP PEŁNĄ WERSJĘ";
            this.linkLabelKup.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabelKup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKup_LinkClicked);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(60)))), ((int)(((byte)(97)))));
            this.label7.Location = new System.Drawing.Point(3, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(212, 13);
            this.label7.TabIndex = 51;
            this.label7.Text = "z programu Subiekt GT";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(60)))), ((int)(((byte)(97)))));
            this.label3.Location = new System.Drawing.Point(3, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(212, 13);
            this.label3.TabIndex = 50;
            this.label3.Text = "Eksporter Dokumentów";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabel2.Location = new System.Drawing.Point(45, 140);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(127, 15);
            this.linkLabel2.TabIndex = 49;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "e-mail: info@producent.example";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabel1.Location = new System.Drawing.Point(68, 124);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(81, 15);
            this.linkLabel1.TabIndex = 48;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.producent.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::zensatia.Properties.Resources.zenrilor_true_png;
            this.pictureBox1.Location = new System.Drawing.Point(6, 45);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(203, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 47;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(767, 43);
            this.panel2.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(60)))), ((int)(((byte)(97)))));
            this.label2.Location = new System.Drawing.Point(0, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(767, 35);
            this.label2.TabIndex = 2;
            this.label2.Text = "EKSPORTER DOKUMENTÓW Z SUBIEKTA GT";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Location = new System.Drawing.Point(0, 46);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(547, 632);
            this.panel3.TabIndex = 10;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Eksporter dokumentów dla SGT";
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // Wizrad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 678);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(775, 680);
            this.Name = "Wizrad";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eksporter dokumentów z Subiekta GT";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Wizrad_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Wizrad_FormClosed);
            this.Load += new System.EventHandler(this.Wizrad_Load);
            this.Resize += new System.EventHandler(this.Wizrad_Resize);
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxErpLinker)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoImport)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxMagazyny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMagazyny)).EndInit();
            this.groupBoxKategorie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewKategorie)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBoxOkres.ResumeLayout(false);
            this.groupBoxOkres.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDni)).EndInit();
            this.groupBoxTypyDok.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTypyDokumentow)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBoxCheckBoxyDane.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBoxExpFtp.ResumeLayout(false);
            this.groupBoxExpFtp.PerformLayout();
            this.groupBoxExpDysk.ResumeLayout(false);
            this.groupBoxExpDysk.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBoxMail.ResumeLayout(false);
            this.groupBoxMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMailPort)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelWyslij.ResumeLayout(false);
            this.panelWyslij.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

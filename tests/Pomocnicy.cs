using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace zensatia.Tests
{
    static class Srodowisko
    {
        /// <summary>
        /// The program keeps its settings under the user's application data, so the tests get a
        /// folder of their own before the program's types read it.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Przygotuj()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", NowyKatalog("config"));
        }

        internal static string NowyKatalog(string nazwa)
        {
            string sciezka = Path.Combine(Path.GetTempPath(), "zensatia-testy", nazwa + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sciezka);
            return sciezka;
        }

        /// <summary>
        /// A connection of the test's own to the ERP stand-in's database.
        /// </summary>
        internal static Npgsql.NpgsqlConnection Baza()
        {
            Properties.Settings u = Properties.Settings.Default;
            Npgsql.NpgsqlConnection baza = new Npgsql.NpgsqlConnection(new Npgsql.NpgsqlConnectionStringBuilder { Host = u.server, Database = u.db, Username = u.user, Password = u.pass }.ConnectionString);
            baza.Open();
            return baza;
        }

        internal static int WolnyPort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Starts a local server from Debian's packages and waits until its port answers.
        /// </summary>
        internal static Process Uruchom(string argumenty, int port)
        {
            Process p = Process.Start(new ProcessStartInfo("/usr/bin/python3", argumenty) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true, RedirectStandardInput = true });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return p;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new Exception("Serwer nie wystartował: " + argumenty + "\n" + p.StandardError.ReadToEnd());
        }

        internal static object Pole(object obiekt, string nazwa)
        {
            return obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obiekt);
        }

        internal static object Wywolaj(object obiekt, string nazwa, params object[] argumenty)
        {
            MethodInfo m = obiekt.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).First(x => x.Name == nazwa && x.GetParameters().Length == argumenty.Length);
            try
            {
                return m.Invoke(obiekt, argumenty);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }

    /// <summary>
    /// Runs window code on one STA thread with a message loop, the way the program runs, and
    /// answers every message box, keeping its text.
    /// </summary>
    static class Ui
    {
        private static Control host;
        public static readonly List<string> Komunikaty = new List<string>();

        static Ui()
        {
            // The thread must not touch this class's statics before the constructor ends.
            ManualResetEvent gotowy = new ManualResetEvent(false);
            Control kontrolka = null;
            Thread watek = new Thread(() =>
            {
                kontrolka = new Control();
                IntPtr uchwyt = kontrolka.Handle;
                System.Windows.Forms.Timer zamykacz = new System.Windows.Forms.Timer { Interval = 100 };
                zamykacz.Tick += (s, e) => ZamknijKomunikaty();
                zamykacz.Start();
                gotowy.Set();
                Application.Run();
            });
            watek.SetApartmentState(ApartmentState.STA);
            watek.IsBackground = true;
            watek.Start();
            gotowy.WaitOne();
            host = kontrolka;
        }

        /// <summary>
        /// Answers for the program's own and the ERP's modal lists: the window title and the
        /// starts of the rows to pick, then OK.
        /// </summary>
        public static readonly Dictionary<string, string[]> Wybory = new Dictionary<string, string[]>();

        private static void ZamknijKomunikaty()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && Wybory.ContainsKey(x.Text)).ToList())
            {
                string[] pozycje = Wybory[f.Text];
                foreach (Control c in Kontrolki(f))
                {
                    if (c is ListView lista)
                        foreach (ListViewItem w in lista.Items)
                            w.Selected = pozycje.Any(p => w.Text.StartsWith(p));
                    if (c is ListBox listBox)
                        listBox.SelectedIndex = listBox.Items.Cast<object>().ToList().FindIndex(x => pozycje.Any(p => listBox.GetItemText(x).StartsWith(p)));
                }
                Kontrolki(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }

            foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
            {
                lock (Komunikaty)
                    Komunikaty.Add(f.Text + ": " + Srodowisko.Pole(f, "msgbox_text"));
                f.Close();
            }
        }

        private static IEnumerable<Control> Kontrolki(Control rodzic)
        {
            return rodzic.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Kontrolki(c)));
        }

        public static T Run<T>(Func<T> dzialanie)
        {
            T wynik = default(T);
            Exception blad = null;
            host.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    wynik = dzialanie();
                }
                catch (Exception e)
                {
                    blad = e;
                }
            }));
            if (blad != null)
                throw new Exception(blad.Message, blad);
            return wynik;
        }

        public static void Run(Action dzialanie)
        {
            Run(() => { dzialanie(); return 0; });
        }

        /// <summary>
        /// Pumps messages until the condition holds, so a worker's reports reach the window.
        /// </summary>
        public static void Czekaj(Func<bool> warunek, int sekundy = 120)
        {
            DateTime koniec = DateTime.Now.AddSeconds(sekundy);
            while (!warunek())
            {
                if (DateTime.Now > koniec)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static List<string> KomunikatyOd(int od)
        {
            lock (Komunikaty)
                return Komunikaty.Skip(od).ToList();
        }
    }
}

namespace zensatia.Tests
{
    /// <summary>
    /// The main window as the program opens it after "demo" in the licence dialog.
    /// </summary>
    static class Glowne
    {
        /// <summary>
        /// Opens the window on fresh default settings, or on the settings file left by the last one.
        /// </summary>
        public static Wizrad Otworz(bool noweUstawienia = true)
        {
            if (noweUstawienia)
                File.Delete(UstawieniaGlobalne.SciezkaUstawienUI);
            return Ui.Run(() =>
            {
                Wizrad okno = new Wizrad(true, "demo");
                okno.Show();
                return okno;
            });
        }

        public static T Kontrolka<T>(Wizrad okno, string nazwa)
        {
            return (T)Srodowisko.Pole(okno, nazwa);
        }

        public static void Zaznacz(Wizrad okno, string nazwa, bool stan = true)
        {
            Kontrolka<CheckBox>(okno, nazwa).Checked = stan;
        }

        /// <summary>
        /// Ticks the document types and warehouses in their grids' lists.
        /// </summary>
        public static void Wybierz(Wizrad okno, ETypDokumentu_HandloMag[] typy, params string[] magazyny)
        {
            foreach (WybranyTypDok typ in okno.wybraneTypyDok)
                typ.Wybrany = typy.Contains(typ.TypDok.Typ);
            foreach (WybranyMagazyn magazyn in okno.wybraneMagazyny)
                magazyn.Wybrany = magazyny.Contains(magazyn.Magazyn.Symbol);
        }

        /// <summary>
        /// Disk export of the given formats into a new folder; returns the folder.
        /// </summary>
        public static string NaDysk(Wizrad okno, params string[] formaty)
        {
            string folder = Srodowisko.NowyKatalog("eksport");
            Zaznacz(okno, "checkBoxEksportujNaDysk");
            Kontrolka<TextBox>(okno, "textBoxFolderDysk").Text = folder;
            foreach (string f in new[] { "ExcelPojedynczy", "CsvPojedynczy", "XmlPojedynczy", "PdfPojedynczy", "ExcelWiele", "CsvWiele", "XmlWiele" })
                Zaznacz(okno, "checkBoxDysk" + f, formaty.Contains(f));
            return folder;
        }

        /// <summary>
        /// Clicks EKSPORTUJ as the timer does (no sender: problems go to the log) and waits for the
        /// worker; returns the log lines.
        /// </summary>
        public static List<string> Eksportuj(Wizrad okno)
        {
            Ui.Run(() =>
            {
                Srodowisko.Wywolaj(okno, "buttonEksportuj_Click", null, EventArgs.Empty);
                System.ComponentModel.BackgroundWorker worker = Kontrolka<System.ComponentModel.BackgroundWorker>(okno, "backgroundWorker1");
                Ui.Czekaj(() => !worker.IsBusy);
            });
            return Log(okno);
        }

        public static List<string> Log(Wizrad okno)
        {
            return Ui.Run(() => Kontrolka<ListView>(okno, "listViewLogi").Items.Cast<ListViewItem>().Select(x => x.Text).ToList());
        }

        /// <summary>
        /// A real mouse click (xdotool) on the middle of the grid's cell, so the grid sees the
        /// events in the order the X server gives them.
        /// </summary>
        public static void KliknijKomorke(DataGridView siatka, int kolumna, int wiersz)
        {
            // The window manager, if any, places and paints the window first.
            Poczekaj(500);
            System.Drawing.Rectangle r = siatka.GetCellDisplayRectangle(kolumna, wiersz, false);
            System.Drawing.Point p = siatka.PointToScreen(new System.Drawing.Point(r.X + r.Width / 2, r.Y + r.Height / 2));
            Process.Start("xdotool", $"mousemove {p.X} {p.Y} click 1").WaitForExit();
            Poczekaj(500);
        }

        public static void Poczekaj(int ms)
        {
            DateTime koniec = DateTime.Now.AddMilliseconds(ms);
            Ui.Czekaj(() => DateTime.Now > koniec);
        }

        public static void Zamknij(Wizrad okno)
        {
            Ui.Run(() => okno.Close());
        }
    }
}

namespace zensatia.Tests
{
    static class Konwertery
    {
        /// <summary>
        /// Konwerter as backgroundWorker1_DoWork builds it, over the window's ERP connection, in
        /// demo mode like every run.
        /// </summary>
        public static Konwerter Utworz(Wizrad okno, UstawieniaUI ustawienia)
        {
            dynamic sub = Srodowisko.Pole(okno, "sub");
            return new Konwerter(true, null, ustawienia, (ADODB.Connection)Srodowisko.Pole(okno, "subConn"), sub.KontrahenciManager, sub.SuDokumentyManager, sub.TowaryManager, (erpLinker_EDI_XML.AddressData)Srodowisko.Wywolaj(okno, "getDanePodmiotu"));
        }

        public static InsERT.SuDokument Wczytaj(Wizrad okno, int id)
        {
            return ((InsERT.Subiekt)Srodowisko.Pole(okno, "sub")).SuDokumentyManager.Wczytaj(id);
        }
    }
}

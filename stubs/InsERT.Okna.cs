// Stand-in for the ERP host's COM object model (namespace InsERT), see README.
// This file: the plain WinForms list the host's pickers (documents, contractors) are shown in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace InsERT
{
    internal static class Okna
    {
        /// <summary>
        /// Shows a modal list; each row is { id, column values... }. Returns the chosen ids, or
        /// null on Cancel.
        /// </summary>
        public static List<int> WybierzZListy(string tytul, string[] kolumny, List<object[]> wiersze, bool wiele)
        {
            using (var okno = new Form())
            {
                okno.Text = tytul;
                okno.StartPosition = FormStartPosition.CenterScreen;
                okno.Size = new Size(720, 450);
                okno.MinimizeBox = false;
                okno.ShowIcon = false;

                var lista = new ListView
                {
                    Dock = DockStyle.Fill,
                    View = View.Details,
                    FullRowSelect = true,
                    GridLines = true,
                    HideSelection = false,
                    MultiSelect = wiele
                };
                foreach (string kolumna in kolumny)
                {
                    lista.Columns.Add(kolumna, 160);
                }
                foreach (object[] wiersz in wiersze)
                {
                    var element = new ListViewItem(Convert.ToString(wiersz[1])) { Tag = wiersz[0] };
                    for (int i = 2; i < wiersz.Length; i++)
                    {
                        element.SubItems.Add(Convert.ToString(wiersz[i]));
                    }
                    lista.Items.Add(element);
                }
                lista.DoubleClick += (s, e) => okno.DialogResult = DialogResult.OK;

                var przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
                var anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                przyciski.Controls.Add(anuluj);
                przyciski.Controls.Add(ok);

                okno.Controls.Add(lista);
                okno.Controls.Add(przyciski);
                okno.AcceptButton = ok;
                okno.CancelButton = anuluj;

                if (okno.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                return lista.SelectedItems.Cast<ListViewItem>().Select(x => (int)x.Tag).ToList();
            }
        }
    }
}

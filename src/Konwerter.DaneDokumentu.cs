using zenrilor;
using zenrilor.PreEncjeERP;
using zensatia;
using InsERT;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zensatia
{
	public partial class Konwerter
	{
		/// <summary>
		/// Finds the document's sending warehouse in this.magazyny. Returns null when the document
		/// is null, when its sending warehouse id is DBNull, or when no warehouse has that id. If
		/// ids repeat, the first match wins.
		/// </summary>
		private Magazyn PobierzMagazynDokumentu(InsERT.SuDokument dok)
		{
			if (dok != null)
			{
				// A DBNull id means no sending warehouse is recorded, so there is nothing to look
				// up.
				if (DBNull.Value.Equals(dok.MagazynNadawczyId) == false)
				{
					return this.magazyny.FirstOrDefault((Magazyn x) => x.Id == dok.MagazynNadawczyId);
				}
			}
			return null;
		}

		/// <summary>
		/// Maps a VAT transaction code to the exporter's VAT transaction kind. Checks run top to
		/// bottom and the first matching code decides the result, so reordering them changes the
		/// mapping. A null code, or any code not listed, gives null.
		/// </summary>
		private ERodzajTransakcjiVAT? PobierzRodzajTransakcjiVAT(int? rodzaj)
		{
			if (rodzaj == null)
			{
				return null;
			}
			int? num = rodzaj;
			int num2 = 0;
			if (num.GetValueOrDefault() == num2 & num != null)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.Normalna);
			}
			num = rodzaj;
			num2 = 1;
			if (num.GetValueOrDefault() == num2 & num != null)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.NabycieWewnatrzWsp);
			}
			// Value cannot throw here, since a null code has already returned.
			num2 = rodzaj.Value;
			if (num2 == 4)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.ImportTowarow);
			}
			num2 = rodzaj.Value;
			if (num2 == 21)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.ZakupSprzetuRTVAGD);
			}
			num2 = rodzaj.Value;
			if (num2 == 22)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.ZakupOpadowPaliw);
			}
			num2 = rodzaj.Value;
			if (num2 == 23)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.ZakupMetaliszlachetnych);
			}
			num = rodzaj;
			num2 = 12;
			if (num.GetValueOrDefault() == num2 & num != null)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.MechanizmOdwrotnyObciazeniaUE);
			}
			num = rodzaj;
			num2 = 2;
			if (num.GetValueOrDefault() == num2 & num != null)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.Uslugi);
			}
			num = rodzaj;
			num2 = 3;
			if (num.GetValueOrDefault() == num2 & num != null)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.InneUslugi);
			}
			num = rodzaj;
			num2 = 1;
			if (num.GetValueOrDefault() == num2 & num != null)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.Pozostale);
			}
			num = rodzaj;
			num2 = 4;
			if (num.GetValueOrDefault() == num2 & num != null)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.TwnMechanizmOdwrotnyObciazeniaIMP);
			}
			num2 = rodzaj.Value;
			if (num2 == 7)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.DostawaTowarowUslug);
			}
			num = rodzaj;
			num2 = 0;
			if (num.GetValueOrDefault() == num2 & num != null)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.TransakcjeTrojkatne);
			}
			num2 = rodzaj.Value;
			if (num2 == 8)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.TransakcjeTrojkatneImport);
			}
			num = rodzaj;
			num2 = 6;
			if (num.GetValueOrDefault() == num2 & num != null)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.ELObslugaNabywcy);
			}
			num = rodzaj;
			num2 = 2;
			if (num.GetValueOrDefault() == num2 & num != null)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.EKOprOdsprzedawca);
			}
			num2 = rodzaj.Value;
			if (num2 == 20)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.UslugiZUE);
			}
			num2 = rodzaj.Value;
			if (num2 == 19)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.UslugiImport);
			}
			num = rodzaj;
			num2 = 3;
			if (num.GetValueOrDefault() == num2 & num != null)
			{
				return new ERodzajTransakcjiVAT?(ERodzajTransakcjiVAT.LeasingSamochodu);
			}
			return null;
		}
	}
}

/*
 * Translates data from an InsERT document into the converter's own values. One method looks up the
 * document's sending warehouse in the converter's loaded warehouse list. The other maps a numeric
 * VAT transaction code onto ERodzajTransakcjiVAT. Both return null when there is nothing to map.
 */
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
		/// Depends on this.magazyny being filled before the call. If no entry has a matching Id,
		/// FirstOrDefault gives null, the same result as for a null document.
		/// </summary>
		private Magazyn PobierzMagazynDokumentu(InsERT.SuDokument dok)
		{
			if (dok != null)
			{
				// When the sender warehouse id is DBNull, the lookup is skipped and null is
				// returned.
				if (DBNull.Value.Equals(dok.MagazynNadawczyId) == false)
				{
					return this.magazyny.FirstOrDefault((Magazyn x) => x.Id == dok.MagazynNadawczyId);
				}
			}
			return null;
		}

		/// <summary>
		/// Codes are tested in sequence and the first match returns. A code outside the tested
		/// values, such as 5, gives null.
		/// </summary>
		private ERodzajTransakcjiVAT? PobierzRodzajTransakcjiVAT(int? rodzaj)
		{
			if (rodzaj == null)
			{
				return null;
			}
			if (rodzaj == 0)
			{
				return ERodzajTransakcjiVAT.Normalna;
			}
			if (rodzaj == 1)
			{
				return ERodzajTransakcjiVAT.NabycieWewnatrzWsp;
			}
			if (rodzaj == 4)
			{
				return ERodzajTransakcjiVAT.ImportTowarow;
			}
			if (rodzaj == 21)
			{
				return ERodzajTransakcjiVAT.ZakupSprzetuRTVAGD;
			}
			if (rodzaj == 22)
			{
				return ERodzajTransakcjiVAT.ZakupOpadowPaliw;
			}
			if (rodzaj == 23)
			{
				return ERodzajTransakcjiVAT.ZakupMetaliszlachetnych;
			}
			if (rodzaj == 12)
			{
				return ERodzajTransakcjiVAT.MechanizmOdwrotnyObciazeniaUE;
			}
			if (rodzaj == 2)
			{
				return ERodzajTransakcjiVAT.Uslugi;
			}
			if (rodzaj == 3)
			{
				return ERodzajTransakcjiVAT.InneUslugi;
			}
			if (rodzaj == 1)
			{
				return ERodzajTransakcjiVAT.Pozostale;
			}
			if (rodzaj == 4)
			{
				return ERodzajTransakcjiVAT.TwnMechanizmOdwrotnyObciazeniaIMP;
			}
			if (rodzaj == 7)
			{
				return ERodzajTransakcjiVAT.DostawaTowarowUslug;
			}
			if (rodzaj == 0)
			{
				return ERodzajTransakcjiVAT.TransakcjeTrojkatne;
			}
			if (rodzaj == 8)
			{
				return ERodzajTransakcjiVAT.TransakcjeTrojkatneImport;
			}
			if (rodzaj == 6)
			{
				return ERodzajTransakcjiVAT.ELObslugaNabywcy;
			}
			if (rodzaj == 2)
			{
				return ERodzajTransakcjiVAT.EKOprOdsprzedawca;
			}
			if (rodzaj == 20)
			{
				return ERodzajTransakcjiVAT.UslugiZUE;
			}
			if (rodzaj == 19)
			{
				return ERodzajTransakcjiVAT.UslugiImport;
			}
			if (rodzaj == 3)
			{
				return ERodzajTransakcjiVAT.LeasingSamochodu;
			}
			return null;
		}
	}
}

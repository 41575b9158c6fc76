/*
 * Looks up a product's basic barcode by its id through a read-only, forward-only ADODB recordset
 * on subConn, returning an empty string when no row matches.
 */
using ADODB;

namespace zensatia
{
	public partial class Konwerter
	{
		private string PobierzPodstawowyKodKreskowy(int idTw)
		{
			string kodKreskowy = "";
			ADODB.Recordset rst = new ADODB.RecordsetClass();
			string sql = "SELECT tw_PodstKodKresk FROM tw__Towar WHERE tw_Id = " + idTw.ToString();

			rst.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
			rst.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

			while (!rst.EOF)
			{
				kodKreskowy = rst.Fields["tw_PodstKodKresk"].Value?.ToString();
				// Only the first row is read, so the loop acts as a single if.
				break;
			}

			rst.Close();

			return kodKreskowy;
		}
	}
}

/*
 * Looks up a parking card by number in Sys_Park_Card and maps the first matching row to a
 * CardInfo, returning null for an empty number or no match.
 */
using Park_common.entity.plate;
using Park_common.unit;
using System;
using System.Data;

namespace Park_charge_dao.plate
{
    public class CardDao
	{
		public static CardInfo GetCardInfoByNumber(string cardNumber)
		{
			if (string.IsNullOrEmpty(cardNumber))
			{
				return null;
			}
			CardInfo result = null;
			System.Data.DataTable dataTable;
			try
			{
				// Doubling single quotes keeps the card number inside the SQL string literal.
				dataTable = Park_common.unit.DBHelper.ExecuteDataTable("select * from Sys_Park_Card where cardNumber='" + cardNumber.Replace("'", "''") + "'");
			}
			catch (System.Exception)
			{
				throw;
			}
			if (dataTable != null && dataTable.Rows.Count > 0)
			{
				result = new CardInfo();
				long id;
				// TryParse leaves zero when a column value does not parse.
				long.TryParse(dataTable.Rows[0]["id"].ToString(), out id);
				result.id = id;
				result.cardNumber = dataTable.Rows[0]["cardNumber"].ToString();
				decimal balance;
				decimal.TryParse(dataTable.Rows[0]["balance"].ToString(), out balance);
				result.balance = balance;
				int cardType;
				int.TryParse(dataTable.Rows[0]["cardType"].ToString(), out cardType);
				// A zero or unparsable card type is reported as type 1.
				if (cardType == 0)
				{
					cardType = 1;
				}
				result.cardType = cardType;
			}
			return result;
		}
	}
}

// Stand-in for auditamount.auditamount of the application framework (not available): makes the
// rounded shares of an amount add up to it.
using System.Data;
using FA.Global;

namespace auditamount
{
    public static class auditamount
    {
        /// <summary>
        /// Rounds the column of every row to the given decimals and puts the gap to total on the
        /// row with the largest amount, so the column adds up to total.
        /// </summary>
        public static void AuditAmounts(decimal total, string column, DataView rows, int round)
        {
            if (rows.Count == 0) return;
            decimal sum = 0;
            int largest = 0;
            for (int i = 0; i < rows.Count; i++)
            {
                decimal value = Math.Round(Public.Get_Decimal(rows[i][column]), round);
                rows[i][column] = value;
                sum += value;
                if (value > Public.Get_Decimal(rows[largest][column])) largest = i;
            }
            if (sum != total)
                rows[largest][column] = Public.Get_Decimal(rows[largest][column]) + total - sum;
        }
    }
}

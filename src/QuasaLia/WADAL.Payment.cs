/*
 * Payment data access through Dapper: reads a named sequence's next value and inserts order rows.
 */
using Bingo.Infrastructure.DataAccess;
using Dapper;

namespace QuasaLia.WADAL.Payment;

public class Payment
{
    public long GenerateOrderID(string sequenceName)
    {
        return DbHelper.CreateConnection().ExecuteScalar<long>("SELECT NEXT VALUE FOR " + sequenceName);
    }
}

public class Order
{
    public void Add(QuasaLia.WAModel.Payment.Order order)
    {
        // With no column list, the values fill the Orders columns by position.
        DbHelper.CreateConnection().Execute("INSERT INTO Orders VALUES (@UserID, @OrderNo, @Amount, @CreateDate, @Status)", order);
    }
}

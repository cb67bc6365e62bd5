/*
 * Order record passed to the payment insert, whose parameter names match these properties; Status
 * defaults to UnSuccess.
 */
using System;

namespace QuasaLia.WAModel.Payment;

public class Order
{
    public int UserID { get; set; }
    public string OrderNo { get; set; }
    public decimal Amount { get; set; }
    public DateTime CreateDate { get; set; }
    public OrderStatus Status { get; set; }
}

public enum OrderStatus
{
    UnSuccess
}

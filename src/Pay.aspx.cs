/*
 * Prepares an Allinpay ETS payment request for a signed-in user and records the matching order. On
 * the first load of the page, it reads the settings and the amount from the query string. It
 * builds a request order from them, logs its signature and saves a local order marked
 * unsuccessful.
 */
using System;
using System.Linq;
using System.Transactions;
using WACommon.Web;
using Bingo.Infrastructure.DataAccess;
using QuasaLia.WAModel;
using QuasaLia.WADAL;
using QuasaLia.WAModel.Payment;
using QuasaLia.WADAL.Payment;

using ETSClient.com.allinpay.ets.client;
using Bingo.Infrastructure.Logs;

public partial class Account_Pay : WACommon.Web.BasePage
{
    /// <summary>
    /// Filled field by field in Page_Load, only on the first load; on a postback it keeps its
    /// default empty state.
    /// </summary>
    public ETSClient.com.allinpay.ets.client.RequestOrder ReqOrder = new ETSClient.com.allinpay.ets.client.RequestOrder();

    /// <summary>
    /// Assigned only on the first load, so on a postback it is still null.
    /// </summary>
    public AllinpayConfig Configs
    {
        get;
        set;
    }

    /// <summary>
    /// 页面加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Unauthenticated requests get a plain login message, and Response.End stops the page
        // before any order is built.
        if (!CurrentUser.IsAuthenticated)
        {
            Response.Write("请登录！");
            Response.End();
            return;
        }
        // Postbacks skip everything below, so no second order number or record is created for the
        // same page.
        if (!IsPostBack)
        {
            Configs = AllinpayConfig.GetConfigs();

            //充值金额
            decimal price = QueryHelper.QueryDecimal("orderAmount");
            //下单日期
            string orderDatetime = "",
                //支付方式
                payType = "1",
                //发卡行
                issuerId = Request["issuser"];
            string orderNo = "";
            QuasaLia.WADAL.Payment.Payment _Payment = new QuasaLia.WADAL.Payment.Payment();

            #region 组装报文

            // Uses 14 digits, year to second; the order number below repeats this prefix from a
            // separate clock read and appends the next "Order_Seq" value.
            orderDatetime = DateTime.Now.ToString("yyyyMMddHHmmss");
        
            //生成订单号
            orderNo = string.Format("{0}{1}", DateTime.Now.ToString("yyyyMMddHHmmss"), _Payment.GenerateOrderID("Order_Seq"));

            ReqOrder.setInputCharset(Configs.InputCharset);
            ReqOrder.setPickupUrl(Configs.PickupUrl);
            ReqOrder.setReceiveUrl(Configs.ReceiveUrl);
            ReqOrder.setVersion(Configs.Version);
            ReqOrder.setLanguage(Configs.Language);
            ReqOrder.setSignType(Configs.SignType);
            ReqOrder.setMerchantId(Configs.MerchantId);
            ReqOrder.setPayerName("");
            ReqOrder.setPayerEmail("");
            ReqOrder.setPayerTelephone("");
            ReqOrder.setPid("");
            ReqOrder.setOrderNo(orderNo);
            // Rounds to two places with .NET's default to-even rounding, then scales by 100 and
            // drops the decimals: 12.345 becomes 12.34, then "1234".
            ReqOrder.setOrderAmount((Math.Round(price, 2) * 100).ToString("f0"));
            ReqOrder.setOrderCurrency("");
            ReqOrder.setOrderDatetime(orderDatetime);
            ReqOrder.setOrderExpireDatetime("");
            ReqOrder.setProductName("");
            ReqOrder.setProductPrice("");
            ReqOrder.setProductNum("");
            ReqOrder.setProductId("");
            ReqOrder.setProductDescription("");
            ReqOrder.setExt1("");
            ReqOrder.setExt2("");
            ReqOrder.setPayType(payType);
            ReqOrder.setIssuerId(issuerId);
            ReqOrder.setKey(Configs.Key);

            QuasaLia.WADAL.Payment.Order order = new QuasaLia.WADAL.Payment.Order();
            QuasaLia.WAModel.Payment.Order _Order = new QuasaLia.WAModel.Payment.Order();
            _Order.UserID = CurrentUser.UserId;
            _Order.OrderNo = orderNo;
            _Order.Amount = price;
            _Order.CreateDate = DateTime.Now;
            // The saved record keeps the unrounded amount and starts as unsuccessful.
            _Order.Status = OrderStatus.UnSuccess;

            // Signs only after every field, including the key, has been set, and writes the result
            // to the error log before the order is stored.
            Logger.WriteErrorLog("提交前signMessage：" + ReqOrder.doSign());

            //添加订单记录
            order.Add(_Order);

            #endregion
        }
    }
}

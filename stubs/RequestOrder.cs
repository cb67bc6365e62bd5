// Stand-in for the gateway's client library: records what the setters set, in order, and signs it.
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using System.Web.Security;

namespace ETSClient.com.allinpay.ets.client;

public class RequestOrder : NameValueCollection
{
    private string key;

    public void setInputCharset(string value) => Set(value);
    public void setPickupUrl(string value) => Set(value);
    public void setReceiveUrl(string value) => Set(value);
    public void setVersion(string value) => Set(value);
    public void setLanguage(string value) => Set(value);
    public void setSignType(string value) => Set(value);
    public void setMerchantId(string value) => Set(value);
    public void setPayerName(string value) => Set(value);
    public void setPayerEmail(string value) => Set(value);
    public void setPayerTelephone(string value) => Set(value);
    public void setPid(string value) => Set(value);
    public void setOrderNo(string value) => Set(value);
    public void setOrderAmount(string value) => Set(value);
    public void setOrderCurrency(string value) => Set(value);
    public void setOrderDatetime(string value) => Set(value);
    public void setOrderExpireDatetime(string value) => Set(value);
    public void setProductName(string value) => Set(value);
    public void setProductPrice(string value) => Set(value);
    public void setProductNum(string value) => Set(value);
    public void setProductId(string value) => Set(value);
    public void setProductDescription(string value) => Set(value);
    public void setExt1(string value) => Set(value);
    public void setExt2(string value) => Set(value);
    public void setPayType(string value) => Set(value);
    public void setIssuerId(string value) => Set(value);
    public void setKey(string value) => key = value;

    public string doSign()
    {
        string text = "";
        foreach (string name in this)
        {
            if (!string.IsNullOrEmpty(this[name]))
            {
                text += name + "=" + this[name] + "&";
            }
        }
        return FormsAuthentication.HashPasswordForStoringInConfigFile(text + "key=" + key, "MD5");
    }

    private new void Set(string value, [CallerMemberName] string setter = null)
    {
        base.Set(char.ToLower(setter[3]) + setter.Substring(4), value);
    }
}

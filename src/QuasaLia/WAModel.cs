/*
 * Loads payment gateway settings from appSettings, filling each public field from the entry with
 * the same name.
 */
using System.Configuration;

namespace QuasaLia.WAModel;

public class AllinpayConfig
{
    public string ServerUrl, InputCharset, PickupUrl, ReceiveUrl, Version, Language, SignType, MerchantId, Key;

    public static AllinpayConfig GetConfigs()
    {
        var configs = new AllinpayConfig();
        foreach (var field in typeof(AllinpayConfig).GetFields())
        {
            // A key absent from appSettings leaves its field null.
            field.SetValue(configs, ConfigurationManager.AppSettings[field.Name]);
        }
        return configs;
    }
}

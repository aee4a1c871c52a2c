/*
 * Keys for stored settings, written as lowercase dotted paths grouped by prefix: exchange
 * connection and sync, item and tag registration, tag session behaviour, and UI options. Lookups
 * match the key text, not the constant name.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Constants
{
    public class SettingNames
    {
        public const string EXCHANGE_USE = "exchange.use";
        public const string EXCHANGE_URL = "exchange.url";
        public const string EXCHANGE_TYPE = "exchange.type";
        public const string EXCHANGE_KEY = "exchange.key";
        /// <summary>
        /// The key is "exchange.items.period", with no "sync" in it, unlike the constant's name. A
        /// search of stored data by the name will miss it.
        /// </summary>
        public const string EXCHANGE_ITEMS_SYNC_PERIOD = "exchange.items.period";
        public const string EXCHANGE_USERNAME = "exchange.username";
        public const string EXCHANGE_PASSWORD = "exchange.password";
        public const string ITEM_AUTO_REGISTRATION = "items.autoregistration";
        public const string TAG_AUTO_REGISTRATION = "tags.autoregistration";
        public const string TAG_REMOVE_UNLINKED = "tags.remove.unlinked";
        public const string TAG_RESCAN_INTERVAL = "tags.rescan.interval";
        public const string TAG_SESSION_MODE = "tags.session.mode";
        public const string TAG_SESSION_CLEAR_ON_START = "tags.session.clear.on.start";
        public const string TAG_SESSION_DELTA_SEND_INTERVAL = "tags.session.delta.send.interval";
        public const string UI_VIRTUAL_KEYBOARD = "ui.virtual.keyboard";
        public const string UI_IDLE_TIMEOUT_SECONDS = "ui.idle.timeout.seconds";
    }
}

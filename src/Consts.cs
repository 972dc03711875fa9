/*
 * Groups compile-time constants: a license module id, reporting endpoints, release labels, names,
 * a user PIN and pay-type keys.
 */
namespace Plugin.Extension
{
    public static class Consts
    {
        public const int PluginLicenseModuleId = 21016318;

        public const string SentryDsn = "https://<SENTRY_PUBLIC_KEY>@sentry.example/86";

        public const string ElkUrl = "https://crm4rest.elk.example";

        public const string ReleaseVersion = "0.30.2.1";

        public const string ReleaseType = "dev";

        public const string ProjectName = "iiko-fps";

        public const string SourceName = "plugin";

        public const string PluginName = "FpsPlugin";

        public const string IikoUserPin = "<IIKO_USER_PIN>";

        /// <summary>
        /// Being const, these values are copied into calling code at compile time, so callers need
        /// a rebuild after a change.
        /// </summary>
        public const string NewPayTypeKey = "new_pay_key";

        public const string NewPayTypeName = "NewPay";

        public const string NewPayOfflineTypeKey = "new_pay_offline_key";

        public const string NewPayOfflineTypeName = "NewPayOffline";
    }
}

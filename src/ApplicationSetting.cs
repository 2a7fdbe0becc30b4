using System.Collections.Generic;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// Application-wide settings, one instance per process; the application sets them before it
    /// builds the models.
    /// </summary>
    public class ApplicationSetting
    {
        private static readonly ApplicationSetting objApplicationSetting = new ApplicationSetting();

        private ApplicationSetting()
        {
        }

        public static ApplicationSetting GetApplicationSettingInstance()
        {
            return objApplicationSetting;
        }

        /// <summary>
        /// The device being configured, a Contract.Common.Device.
        /// </summary>
        public object CurrentDevice { get; set; }

        /// <summary>
        /// The UI culture, such as "en-US".
        /// </summary>
        public string CurrentCulture { get; set; }

        /// <summary>
        /// Language key to text, used under "en-US".
        /// </summary>
        public Dictionary<string, string> EnglishDictionary { get; set; }

        /// <summary>
        /// Language key to text, used under every other culture.
        /// </summary>
        public Dictionary<string, string> OthersDictionary { get; set; }
    }
}

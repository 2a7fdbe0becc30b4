/*
 * Fills the shared ApplicationSetting singleton, builds a MouseModel, and prints the property
 * changes that the model and its selected profile report. It then shows the profile name after a
 * device profile is assigned, and again after translations are refreshed under two cultures. The
 * settings come first because the tests expect MouseModel's constructor to fail without a current
 * device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Contract.Common;
using Ixtelin.Synapse3.Model;

namespace MouseModelExample
{
    public static class Program
    {
        public static void Main()
        {
            // The caller's part: the current device, the culture and the language dictionaries.
            ApplicationSetting setting = ApplicationSetting.GetApplicationSettingInstance();
            setting.CurrentDevice = new Device { Name = "Example Mouse" };
            setting.CurrentCulture = "en-US";
            setting.EnglishDictionary = new Dictionary<string, string> { { "ProfileDefault", "Default profile" } };
            setting.OthersDictionary = new Dictionary<string, string> { { "ProfileDefault", "Standardprofil" } };

            MouseModel model = new MouseModel();
            Console.WriteLine("DeviceName: " + model.DeviceName);

            PropertyChangedEventHandler print = (sender, e) =>
            {
                // The cast holds because ObservableObjectModel raises its event only with
                // PropertyChangedExtendedEventArgs.
                var args = (PropertyChangedExtendedEventArgs)e;
                Console.WriteLine("  {0} changed: {1} -> {2}", args.PropertyName, args.OldValue ?? "(null)", args.NewValue ?? "(null)");
            };
            model.PropertyChanged += print;

            model.GetProfileList.Add(new MouseProfile());
            model.GetProfileList.Add(new MouseProfile());
            model.SelectedProfile = model.GetProfileList[0];
            foreach (MouseProfile item in model.GetProfileList)
            {
                Console.WriteLine("Button groups: " + item.GetSetButtonGroup.Count);
            }

            MouseProfile profile = model.SelectedProfile;
            // The profile raises its own event, so the model's subscription does not report the
            // profile's changes.
            profile.PropertyChanged += print;
            profile.DeviceProfile = new Profile { Name = "Gaming" };
            Console.WriteLine("ProfileNameLocal: " + profile.ProfileNameLocal);

            profile.DragProfileLanguageKey = "ProfileDefault";
            profile.UpdateTranslations();
            Console.WriteLine("ProfileNameLocal under en-US: " + profile.ProfileNameLocal);
            // ApplicationSetting raises nothing, so the new culture shows only after the next
            // UpdateTranslations, which then reads OthersDictionary.
            setting.CurrentCulture = "de-DE";
            profile.UpdateTranslations();
            Console.WriteLine("ProfileNameLocal under de-DE: " + profile.ProfileNameLocal);
        }
    }
}

/*
 * xUnit tests of MouseModel and MouseProfile, run through the process-wide ApplicationSetting
 * singleton. Its state carries from one test to the next, so each test sets the parts it depends
 * on. Listen records, in order, the event args that a model raises, and AssertChanged checks one
 * record's name and its old and new values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Contract.Common;
using Ixtelin.Synapse3.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Ixtelin.Synapse3.Model.Tests
{
    public class MouseModelTests
    {
        private readonly ApplicationSetting setting = ApplicationSetting.GetApplicationSettingInstance();

        /// <summary>
        /// The returned list fills as events are raised, so callers read or clear it after acting.
        /// </summary>
        private static List<PropertyChangedExtendedEventArgs> Listen(ObservableObjectModel model)
        {
            var raised = new List<PropertyChangedExtendedEventArgs>();
            model.PropertyChanged += (sender, e) => raised.Add((PropertyChangedExtendedEventArgs)e);
            return raised;
        }

        /// <summary>
        /// Profile does not override Equals, so two Profile values match only when they are the
        /// same instance.
        /// </summary>
        private static void AssertChanged(PropertyChangedExtendedEventArgs e, string propertyName, object oldValue, object newValue)
        {
            Assert.Equal(propertyName, e.PropertyName);
            Assert.Equal(oldValue, e.OldValue);
            Assert.Equal(newValue, e.NewValue);
        }

        [Fact]
        public void MouseModelTakesTheCurrentDeviceAndNeedsOne()
        {
            this.setting.CurrentDevice = new Device { Name = "Mouse A" };
            var model = new MouseModel();
            Assert.Equal("Mouse A", model.DeviceName);
            Assert.NotNull(model.SelectedProfile);
            Assert.DoesNotContain(model.SelectedProfile, model.GetProfileList);

            // This leaves CurrentDevice null for later tests; the other MouseModel test sets it
            // again before building a model.
            this.setting.CurrentDevice = null;
            Assert.Throws<NullReferenceException>(() => new MouseModel());
        }

        [Fact]
        public void SetterNotifiesOnceWithOldAndNewValuesOnlyOnChange()
        {
            this.setting.CurrentDevice = new Device { Name = "Mouse A" };
            var model = new MouseModel();
            var raised = Listen(model);

            // The test expects IsRightHanded to start true and a repeated equal assignment to
            // raise nothing.
            model.IsRightHanded = false;
            model.IsRightHanded = false;

            AssertChanged(Assert.Single(raised), "IsRightHanded", true, false);
        }

        [Fact]
        public void ProfileReadsEveryButtonGroupOfTheShippedList()
        {
            // The list is read from the directory above the test binaries and counted as a
            // top-level JSON array.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "ButtonAssignmentList.txt");
            int count = JArray.Parse(File.ReadAllText(file)).Count;

            Assert.True(count > 0);
            Assert.Equal(count, new MouseProfile().GetSetButtonGroup.Count);
        }

        [Fact]
        public void NewDeviceProfileGivesItsName()
        {
            var profile = new MouseProfile();
            var before = profile.DeviceProfile;
            var gaming = new Profile { Name = "Gaming" };
            var raised = Listen(profile);

            profile.DeviceProfile = gaming;

            Assert.Equal("Gaming", profile.ProfileNameLocal);
            Assert.Equal(2, raised.Count);
            // ProfileNameLocal is expected to be raised before DeviceProfile and to go from null
            // to the new name.
            AssertChanged(raised[0], "ProfileNameLocal", null, "Gaming");
            AssertChanged(raised[1], "DeviceProfile", before, gaming);
        }

        [Fact]
        public void UpdateTranslationsPicksTheDictionaryByCulture()
        {
            this.setting.EnglishDictionary = new Dictionary<string, string> { { "Key", "Profile" } };
            this.setting.OthersDictionary = new Dictionary<string, string> { { "Key", "Profil" } };
            var profile = new MouseProfile();
            var raised = Listen(profile);

            // Any culture other than en-US is expected to use OthersDictionary; with no language
            // key set, nothing is raised and the name stays null.
            this.setting.CurrentCulture = "fr-FR";
            profile.UpdateTranslations();
            Assert.Empty(raised);
            Assert.Null(profile.ProfileNameLocal);

            profile.DragProfileLanguageKey = "Key";
            // Clearing drops any event from setting the key, so the two events counted later come
            // from the two translation updates.
            raised.Clear();
            profile.UpdateTranslations();
            Assert.Equal("Profil", profile.ProfileNameLocal);

            this.setting.CurrentCulture = "en-US";
            profile.UpdateTranslations();
            Assert.Equal("Profile", profile.ProfileNameLocal);

            Assert.Equal(2, raised.Count);
            AssertChanged(raised[1], "ProfileNameLocal", "Profil", "Profile");
        }
    }
}

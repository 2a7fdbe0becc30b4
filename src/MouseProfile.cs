/*
 * Represents one mouse profile for data binding. It wraps a device Profile together with DPI
 * sensitivity, polling-rate, lighting and brightness submodels, a list of button groups, and flags
 * for dual mode, top view and dragging. Each property notifies with its old and new value only
 * when the value differs. The constructor creates fresh submodels and then tries to load the
 * button groups from a JSON file one folder above the assembly's folder. On failure it logs the
 * error and keeps an empty list. UpdateTranslations later rewrites the display name from a
 * language dictionary entry chosen by DragProfileLanguageKey.
 */
using Ixtelin.Synapse3.BrightnessModel;
using Ixtelin.Synapse3.MouseDPI;
using Ixtelin.Synapse3.SensitivityPollingRateModel;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Model.LightingModel;
using Ixtelin.Synapse3.ButtonGroupModel;
using Newtonsoft.Json;

namespace Ixtelin.Synapse3.Model
{
    public class MouseProfile : Ixtelin.Synapse3.Common.ObservableObjectModel
    {
        private MouseDPIModel objSensitivity;
        private Ixtelin.Synapse3.SensitivityPollingRateModel.SensitivityPollingRateModel objSensitivityPollingRateModel = null;
        private Ixtelin.Synapse3.Model.LightingModel.LightingModel objLightingModel = null;
        /// <summary>
        /// Display name for the profile. It is copied from DeviceProfile.Name when the profile is
        /// replaced, and overwritten by UpdateTranslations when a language key is set.
        /// </summary>
        string profileNameLocal;
        private Contract.Common.Profile objProfile;
        public Contract.Common.Profile DeviceProfile
        {
            get { return this.objProfile; }
            set
            {
                if (this.objProfile != value)
                {
                    var oldValue = this.objProfile;
                    this.objProfile = value;
                    // Takes the incoming profile's name through ProfileNameLocal, which notifies the
                    // change; it throws if the new profile is null.
                    this.ProfileNameLocal = this.objProfile.Name;
                    // Raised after the ProfileNameLocal notification, so handlers reacting to
                    // DeviceProfile already see the updated name.
                    this.OnPropertyChanged<Contract.Common.Profile>("DeviceProfile", oldValue, value);
                }
            }
        }

        public MouseProfile()
        {
            #region Mouse Profile Model CTOR
            this.objSensitivity = new MouseDPIModel();
            this.objSensitivityPollingRateModel = new Ixtelin.Synapse3.SensitivityPollingRateModel.SensitivityPollingRateModel();
            this.objLightingModel = new Ixtelin.Synapse3.Model.LightingModel.LightingModel();
            this.brightnessModel = new Ixtelin.Synapse3.BrightnessModel.BrightnessModel();
            this.objProfile = new Contract.Common.Profile();
            this.objButtonGroup = new ButtonGroup();
            // The empty list is assigned first so the property still holds a collection when the
            // file load below throws.
            this.objButtonGroupList = new ObservableCollection<ButtonGroup>();
            this.isDualMode = false;
            this.isTopViewActive = true;
            this.isDragged = false;
            try
            {
                // Example: for an assembly at C:\App\bin\Main.dll, the first .. drops the file
                // name and the second drops bin, giving C:\App\. Trimming the backslash and
                // appending the name yields C:\App/ButtonAssignmentList.txt, which Windows accepts
                // with mixed separators.
                string path = Path.GetFullPath(Path.Combine(Assembly.GetExecutingAssembly().Location, @"..\..\")).TrimEnd('\\') + "/ButtonAssignmentList.txt";

                // The using block disposes the reader even when reading or parsing throws.
                using (StreamReader r = new StreamReader(path))
                {
                    string json = r.ReadToEnd();
                    // Replaces the empty list with the JSON array parsed into ButtonGroup objects.
                    // This assigns the field, not GetSetButtonGroup, so no notification is raised.
                    this.objButtonGroupList = JsonConvert.DeserializeObject<ObservableCollection<ButtonGroup>>(json);
                }
            }
            catch (Exception ex)
            {
                // A missing file, unreadable path or malformed JSON is only traced. Construction
                // still succeeds, and the button list stays the empty collection from above.
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }
            #endregion
        }

        string dragProfileLanguageKey;
        /// <summary>
        /// Setting the key does not retranslate the name by itself. UpdateTranslations must be
        /// called afterwards to look the key up.
        /// </summary>
        public string DragProfileLanguageKey
        {
            get { return this.dragProfileLanguageKey; }
            set
            {
                if (this.dragProfileLanguageKey != value)
                {
                    var oldValue = this.dragProfileLanguageKey;
                    this.dragProfileLanguageKey = value;
                    this.OnPropertyChanged<string>("DragProfileLanguageKey", oldValue, value);
                }
            }
        }

        bool isDragged;
        public bool IsDragged
        {
            get { return this.isDragged; }
            set
            {
                if (this.isDragged != value)
                {
                    var oldValue = this.isDragged;
                    this.isDragged = value;
                    this.OnPropertyChanged<bool>("IsDragged", oldValue, value);
                }
            }
        }

        public string ProfileNameLocal
        {
            get { return this.profileNameLocal; }
            set
            {
                // Strings compare by value, so reassigning the same text is a no-op and raises
                // nothing.
                if (this.profileNameLocal != value)
                {
                    var oldValue = this.profileNameLocal;
                    this.profileNameLocal = value;
                    this.OnPropertyChanged<string>("ProfileNameLocal", oldValue, value);
                }
            }
        }

        /// <summary>
        /// This and the other submodel setters below compare by reference. Only swapping in a
        /// different instance notifies; edits inside the current submodel are not reported through
        /// these properties.
        /// </summary>
        public MouseDPIModel GetSensitivity
        {
            get { return this.objSensitivity; }
            set
            {
                if (this.objSensitivity != value)
                {
                    var oldValue = this.objSensitivity;
                    this.objSensitivity = value;
                    this.OnPropertyChanged<MouseDPIModel>("GetSensitivity", oldValue, value);
                }
            }
        }

        public Ixtelin.Synapse3.SensitivityPollingRateModel.SensitivityPollingRateModel GetSensitivityPollingRate
        {
            get
            {
                return this.objSensitivityPollingRateModel;
            }
            set
            {
                if (this.objSensitivityPollingRateModel != value)
                {
                    var oldValue = this.objSensitivityPollingRateModel;
                    this.objSensitivityPollingRateModel = value;
                    this.OnPropertyChanged<Ixtelin.Synapse3.SensitivityPollingRateModel.SensitivityPollingRateModel>("GetSensitivityPollingRate", oldValue, value);
                }
            }
        }


        public Ixtelin.Synapse3.Model.LightingModel.LightingModel GetLighting
        {
            get
            {
                return this.objLightingModel;
            }
            set
            {
                if (this.objLightingModel != value)
                {
                    var oldValue = this.objLightingModel;
                    this.objLightingModel = value;
                    this.OnPropertyChanged<Ixtelin.Synapse3.Model.LightingModel.LightingModel>("GetLighting", oldValue, value);
                }
            }
        }


        Ixtelin.Synapse3.BrightnessModel.BrightnessModel brightnessModel;
        public Ixtelin.Synapse3.BrightnessModel.BrightnessModel GetBrightness
        {
            get
            {
                return this.brightnessModel;
            }
            set
            {
                if (this.brightnessModel != value)
                {
                    var oldValue = this.brightnessModel;
                    this.brightnessModel = value;
                    this.OnPropertyChanged<Ixtelin.Synapse3.BrightnessModel.BrightnessModel>("GetBrightness", oldValue, value);
                }
            }
        }

        ButtonGroup objButtonGroup;
        ObservableCollection<ButtonGroup> objButtonGroupList;
        /// <summary>
        /// The setter can replace the list loaded by the constructor. A null value is accepted and
        /// stored like any other.
        /// </summary>
        public ObservableCollection<ButtonGroup> GetSetButtonGroup
        {
            get
            {
                return this.objButtonGroupList;
            }
            set
            {
                if (this.objButtonGroupList != value)
                {
                    var oldValue = this.objButtonGroupList;
                    this.objButtonGroupList = value;
                    this.OnPropertyChanged<ObservableCollection<ButtonGroup>>("GetSetButtonGroup", oldValue, value);
                }
            }
        }

        bool isDualMode;
        public bool IsDualMode
        {
            get
            {
                return this.isDualMode;
            }
            set
            {
                if (this.isDualMode != value)
                {
                    var oldValue = this.isDualMode;
                    this.isDualMode = value;
                    this.OnPropertyChanged<bool>("IsDualMode", oldValue, value);
                }
            }
        }

        bool isTopViewActive;
        public bool IsTopViewActive
        {
            get
            {
                return this.isTopViewActive;
            }
            set
            {
                if (this.isTopViewActive != value)
                {
                    var oldValue = this.isTopViewActive;
                    this.isTopViewActive = value;
                    this.OnPropertyChanged<bool>("IsTopViewActive", oldValue, value);
                }
            }
        }

        public void UpdateTranslations()
        {
            // Does nothing unless a language key was set. Otherwise the name keeps whatever
            // DeviceProfile or ProfileNameLocal last gave it.
            if (this.dragProfileLanguageKey != null)
            {
                string oldName = this.profileNameLocal;
                // Exact string comparison: only the culture string "en-US" uses EnglishDictionary.
                // Every other culture, including other English variants such as "en-GB", reads
                // OthersDictionary.
                if (Ixtelin.Synapse3.Common.ApplicationSetting.GetApplicationSettingInstance().CurrentCulture == "en-US")
                {
                    // First() throws InvalidOperationException when no entry matches the key. So
                    // the key must exist in whichever dictionary the current culture selects, or
                    // this call fails.
                    this.profileNameLocal = Ixtelin.Synapse3.Common.ApplicationSetting.GetApplicationSettingInstance().EnglishDictionary.Where(x => x.Key == this.dragProfileLanguageKey).First().Value;
                }
                else
                {
                    this.profileNameLocal = Ixtelin.Synapse3.Common.ApplicationSetting.GetApplicationSettingInstance().OthersDictionary.Where(x => x.Key == this.dragProfileLanguageKey).First().Value;
                }
                // The field was written directly, skipping the setter's equality check. So this
                // notification fires on every call, even when the translated name equals the old
                // one.
                this.OnPropertyChanged<string>("ProfileNameLocal", oldName, this.profileNameLocal);
            }
        }
    }
}

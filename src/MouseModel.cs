/*
 * Holds the bindable state of the mouse screen: the profile list and the selected profile, the
 * device name, and flags and text for the button panels, handedness, a popup and an
 * available-memory figure. Each property with a backing field calls the base class's
 * OnPropertyChanged with its old and new value, and does so only when the value differs. The
 * constructor sets every field directly, so it raises no notifications. It reads the device name
 * from the shared application settings.
 */
using System.Collections.ObjectModel;

namespace Ixtelin.Synapse3.Model
{
    public class MouseModel : Ixtelin.Synapse3.Common.ObservableObjectModel
    {
        /// <summary>
        /// Bound profile list. It starts empty and is only swapped out as a whole through
        /// GetProfileList; adds and removes inside it are reported by the collection itself.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Model.MouseProfile> objProfileList;
        private MouseProfile selectedProfile;
        /// <summary>
        /// Plain auto-property. Unlike the backed properties below, it raises no change
        /// notification.
        /// </summary>
        public bool IsCallFromRemoveProfile { get; set; }

        string deviceName = null;
        /// <summary>
        /// Defaults to true. Like IsCallFromRemoveProfile, it raises no notification when changed.
        /// </summary>
        public bool IsCallFromUI { get; set; } = true;

        bool isButtonListVisible;
        bool isButtonActionVisible;
        string buttonActionName;

        bool isFromMacro;

        bool isRightHanded;
        public MouseModel()
        {
            #region Construct Profile Model CTOR
            this.objProfileList = new System.Collections.ObjectModel.ObservableCollection<Ixtelin.Synapse3.Model.MouseProfile>();
            // Creating this MouseProfile runs its constructor, which tries to read the button
            // assignment file from disk. So building a MouseModel performs that file read once,
            // and bindings see a default profile instead of null.
            this.selectedProfile = new MouseProfile();
            // If the settings singleton's CurrentDevice is null, construction throws when Name is
            // read. A value that is not a Device fails the cast.
            this.deviceName = ((Contract.Common.Device)Ixtelin.Synapse3.Common.ApplicationSetting.GetApplicationSettingInstance().CurrentDevice).Name;
            this.isButtonListVisible = false;
            this.isButtonActionVisible = false;
            this.isRightHanded = true;
            this.showPopup = false;
            this.popupText = string.Empty;
            this.availableMem = 0.0;
            #endregion
        }
        double availableMem;
        public double AvailableMem
        {
            get { return this.availableMem; }
            set
            {
                // Doubles compare with !=, so assigning NaN raises a notification on every call,
                // because NaN never equals itself.
                if (this.availableMem != value)
                {
                    var oldValue = this.availableMem;
                    this.availableMem = value;
                    this.OnPropertyChanged<double>("AvailableMem", oldValue, value);
                }
            }
        }

        bool showPopup;
        public bool ShowPopup
        {
            get { return this.showPopup; }
            set
            {
                if (this.showPopup != value)
                {
                    var oldValue = this.showPopup;
                    this.showPopup = value;
                    this.OnPropertyChanged<bool>("ShowPopup", oldValue, value);
                }
            }
        }

        string popupText;
        public string PopupText
        {
            get { return this.popupText; }
            set
            {
                // Strings compare by value, so assigning an equal string from another source
                // raises nothing.
                if (this.popupText != value)
                {
                    var oldValue = this.popupText;
                    this.popupText = value;
                    this.OnPropertyChanged<string>("PopupText", oldValue, value);
                }
            }
        }

        public bool IsRightHanded
        {
            get { return isRightHanded; }
            set
            {
                if (this.isRightHanded != value)
                {
                    var oldValue = this.isRightHanded;
                    this.isRightHanded = value;
                    this.OnPropertyChanged<bool>("IsRightHanded", oldValue, value);
                }
            }
        }

        public string ButtonActionName
        {
            get { return this.buttonActionName; }
            set
            {
                if (this.buttonActionName != value)
                {
                    var oldValue = this.buttonActionName;
                    this.buttonActionName = value;
                    this.OnPropertyChanged<string>("ButtonActionName", oldValue, value);
                }
            }
        }

        public bool IsButtonListVisible
        {
            get { return this.isButtonListVisible; }
            set
            {
                if (this.isButtonListVisible != value)
                {
                    var oldValue = this.isButtonListVisible;
                    this.isButtonListVisible = value;
                    this.OnPropertyChanged<bool>("IsButtonListVisible", oldValue, value);
                }
            }
        }

        public bool IsButtonActionVisible
        {
            get { return this.isButtonActionVisible; }
            set
            {
                if (this.isButtonActionVisible != value)
                {
                    var oldValue = this.isButtonActionVisible;
                    this.isButtonActionVisible = value;
                    this.OnPropertyChanged<bool>("IsButtonActionVisible", oldValue, value);
                }
            }
        }

        public string DeviceName
        {
            get { return this.deviceName; }
            set
            {
                if (this.deviceName != value)
                {
                    var oldValue = this.deviceName;
                    this.deviceName = value;
                    this.OnPropertyChanged<string>("DeviceName", oldValue, value);
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<Model.MouseProfile> GetProfileList
        {
            get { return this.objProfileList; }
            set
            {
                // Reference comparison: assigning the same instance does nothing. A different
                // collection with identical items still notifies.
                if (this.objProfileList != value)
                {
                    var oldValue = this.objProfileList;
                    this.objProfileList = value;
                    this.OnPropertyChanged<System.Collections.ObjectModel.ObservableCollection<Model.MouseProfile>>("GetProfileList", oldValue, value);
                }
            }
        }
        public Model.MouseProfile SelectedProfile
        {
            get { return this.selectedProfile; }
            set
            {
                // Compared by reference, so reselecting the current profile object raises no
                // SelectedProfile notification.
                if (this.selectedProfile != value)
                {
                    var oldValue = this.selectedProfile;
                    this.selectedProfile = value;
                    this.OnPropertyChanged<Model.MouseProfile>("SelectedProfile", oldValue, value);
                }
            }
        }


        public bool IsFromMacro
        {
            get { return this.isFromMacro; }
            set
            {
                if (this.isFromMacro != value)
                {
                    var oldValue = this.isFromMacro;
                    this.isFromMacro = value;
                    this.OnPropertyChanged<bool>("IsFromMacro", oldValue, value);
                }
            }
        }

    }
}

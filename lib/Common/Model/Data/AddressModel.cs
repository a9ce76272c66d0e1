/*
 * Holds the text fields of an address or contact record, each paired with a flag that controls
 * whether the field is shown. Each setter compares the new value with the stored one and returns
 * early if they match; otherwise it stores the value and calls OnPropertyChanged to raise
 * PropertyChanged. The preset methods only ever write false to the flags, so calling several of
 * them on one instance hides every field that any of them hides. The only way to show a field
 * again is to set its flag through its own setter.
 */
using System;
using System.ComponentModel;
using PropertyChanged;

namespace Common.Model.Data
{
    /// <summary>
    /// Address record in which each field has a matching Is...Vis flag; all flags start true, and
    /// the Set...Visibility presets only ever hide fields.
    /// </summary>
    public class AddressModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The constructor does nothing, so all state comes from the field initializers: a new
        /// instance has every string "" and every flag true.
        /// </summary>
        public AddressModel()
        {
        }

        /// <summary>
        /// Null until a handler subscribes; OnPropertyChanged checks for that before invoking.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Strings default to "" rather than null so bindings and comparisons see an empty value.
        /// </summary>
        [DoNotNotify] private string name = "";

        public string Name
        {
            get => this.name;
            // A null value differs from "", so setting null stores it and notifies; the getter
            // then returns null, and the empty default is not restored.
            set
            {
                // Ordinal, case-sensitive comparison; a change in case alone still notifies.
                if (string.Equals(name, value, StringComparison.Ordinal))
                    return;

                this.name = value;
                // The name comes from nameof, so renaming the property also renames the event
                // argument that bindings listen for.
                OnPropertyChanged(nameof(this.Name));
            }
        }

        [DoNotNotify] private string address = "";

        public string Address
        {
            get => this.address;
            set
            {
                if (string.Equals(address, value, StringComparison.Ordinal))
                    return;

                this.address = value;
                OnPropertyChanged(nameof(this.Address));
            }
        }

        [DoNotNotify] private string town = "";

        public string Town
        {
            get => this.town;
            set
            {
                // Setting Town to the same text twice, for example "Bern" and then "Bern", raises
                // only one event; the second call returns at the comparison.
                if (string.Equals(town, value, StringComparison.Ordinal))
                    return;

                this.town = value;
                OnPropertyChanged(nameof(this.Town));
            }
        }

        [DoNotNotify] private string postalCode = "";

        public string PostalCode
        {
            get => this.postalCode;
            // The postal code is kept as text, so a value with leading zeros such as "01234" is
            // stored and shown unchanged.
            set
            {
                if (string.Equals(postalCode, value, StringComparison.Ordinal))
                    return;

                this.postalCode = value;
                OnPropertyChanged(nameof(this.PostalCode));
            }
        }

        [DoNotNotify] private string email = "";

        public string Email
        {
            get => this.email;
            set
            {
                if (string.Equals(email, value, StringComparison.Ordinal))
                    return;

                this.email = value;
                OnPropertyChanged(nameof(this.Email));
            }
        }

        [DoNotNotify] private string phone = "";

        public string Phone
        {
            get => this.phone;
            set
            {
                if (string.Equals(phone, value, StringComparison.Ordinal))
                    return;

                this.phone = value;
                OnPropertyChanged(nameof(this.Phone));
            }
        }

        [DoNotNotify] private string mobilePhone = "";

        public string MobilePhone
        {
            get => this.mobilePhone;
            set
            {
                if (string.Equals(mobilePhone, value, StringComparison.Ordinal))
                    return;

                this.mobilePhone = value;
                OnPropertyChanged(nameof(this.MobilePhone));
            }
        }

        [DoNotNotify] private string customerNumber = "";

        /// <summary>
        /// Hidden by three presets: client, building site and contact. Only the consignee preset
        /// leaves it visible.
        /// </summary>
        public string CustomerNumber
        {
            get => this.customerNumber;
            set
            {
                if (string.Equals(customerNumber, value, StringComparison.Ordinal))
                    return;

                this.customerNumber = value;
                OnPropertyChanged(nameof(this.CustomerNumber));
            }
        }

        [DoNotNotify] private string number = "";

        /// <summary>
        /// Hidden by the consignee, client and contact presets; the building site preset keeps it
        /// visible.
        /// </summary>
        public string Number
        {
            get => this.number;
            set
            {
                if (string.Equals(number, value, StringComparison.Ordinal))
                    return;

                this.number = value;
                OnPropertyChanged(nameof(this.Number));
            }
        }

        /// <summary>
        /// Visibility flags default to true, so every field shows until a preset hides it.
        /// </summary>
        [DoNotNotify] private bool isNameVis = true;

        public bool IsNameVis
        {
            get => this.isNameVis;
            set
            {
                // The comparison comes before the assignment, so running a preset again raises no
                // events for flags that are already false.
                if (this.isNameVis == value)
                    return;

                this.isNameVis = value;
                OnPropertyChanged(nameof(this.IsNameVis));
            }
        }

        [DoNotNotify] private bool isAddressVis = true;

        public bool IsAddressVis
        {
            get => this.isAddressVis;
            set
            {
                if (this.isAddressVis == value)
                    return;

                this.isAddressVis = value;
                OnPropertyChanged(nameof(this.IsAddressVis));
            }
        }
        [DoNotNotify] private bool isTownVis = true;

        public bool IsTownVis
        {
            get => this.isTownVis;
            set
            {
                if (this.isTownVis == value)
                    return;

                this.isTownVis = value;
                OnPropertyChanged(nameof(this.IsTownVis));
            }
        }
        [DoNotNotify] private bool isPostalCodeVis = true;

        public bool IsPostalCodeVis
        {
            get => this.isPostalCodeVis;
            set
            {
                if (this.isPostalCodeVis == value)
                    return;

                this.isPostalCodeVis = value;
                OnPropertyChanged(nameof(this.IsPostalCodeVis));
            }
        }
        [DoNotNotify] private bool isEmailVis = true;

        public bool IsEmailVis
        {
            get => this.isEmailVis;
            set
            {
                if (this.isEmailVis == value)
                    return;

                this.isEmailVis = value;
                OnPropertyChanged(nameof(this.IsEmailVis));
            }
        }
        [DoNotNotify] private bool isPhoneVis = true;

        public bool IsPhoneVis
        {
            get => this.isPhoneVis;
            set
            {
                if (this.isPhoneVis == value)
                    return;

                this.isPhoneVis = value;
                OnPropertyChanged(nameof(this.IsPhoneVis));
            }
        }
        [DoNotNotify] private bool isMobilePhoneVis = true;

        public bool IsMobilePhoneVis
        {
            get => this.isMobilePhoneVis;
            set
            {
                if (this.isMobilePhoneVis == value)
                    return;

                this.isMobilePhoneVis = value;
                OnPropertyChanged(nameof(this.IsMobilePhoneVis));
            }
        }
        [DoNotNotify] private bool isCustomerNumberVis = true;

        public bool IsCustomerNumberVis
        {
            get => this.isCustomerNumberVis;
            set
            {
                if (this.isCustomerNumberVis == value)
                    return;

                this.isCustomerNumberVis = value;
                OnPropertyChanged(nameof(this.IsCustomerNumberVis));
            }
        }
        [DoNotNotify] private bool isNumberVis = true;

        public bool IsNumberVis
        {
            get => this.isNumberVis;
            set
            {
                if (this.isNumberVis == value)
                    return;

                this.isNumberVis = value;
                OnPropertyChanged(nameof(this.IsNumberVis));
            }
        }

        /// <summary>
        /// Client view hides the same fields as the consignee view, plus the customer number.
        /// </summary>
        public void SetClientVisibility()
        {
            // The consignee preset runs first, then the customer number flag is cleared. This
            // hides email, phone, mobile phone, number and customer number, and leaves name,
            // address, town and postal code visible.
            SetConsigneeVisibility();
            IsCustomerNumberVis = false;
        }

        /// <summary>
        /// Building site view hides the address, town, postal code and customer number, and keeps
        /// name, contact and number fields.
        /// </summary>
        public void SetBuildingSiteVisibility()
        {
            // Each flag goes through its public setter rather than its field, so views bound to
            // these flags receive one PropertyChanged event per flag that actually changes.
            IsAddressVis = false;
            IsTownVis = false;
            IsPostalCodeVis = false;
            IsCustomerNumberVis = false;
        }

        /// <summary>
        /// Contact view is the building site preset with the number hidden too.
        /// </summary>
        public void SetContactVisivility()
        {
            // The result hides address, town, postal code, customer number and number, and leaves
            // name, email, phone and mobile phone visible.
            SetBuildingSiteVisibility();
            IsNumberVis = false;
        }

        /// <summary>
        /// Consignee view hides email, both phone numbers and the number.
        /// </summary>
        public void SetConsigneeVisibility()
        {
            // The consignee flags do not overlap the building site flags, so calling both presets
            // on the same instance leaves only Name visible. That is four fields hidden by one
            // preset plus four by the other.
            IsEmailVis = false;
            IsPhoneVis = false;
            IsMobilePhoneVis = false;
            IsNumberVis = false;
        }

        /// <summary>
        /// Raised directly by each setter, only when the value really changes.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            // The event is raised synchronously with this instance as sender, so handlers run and
            // see the new value before the setter returns.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

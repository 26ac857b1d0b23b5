/*
 * Defines the object shape for a user record. OlxUser wraps one OlxUserData in its data property.
 * OlxUserData holds flags, an integer id, text fields, an image array, a loosely typed locations
 * value and a showroom address. The property names are lower case with underscores, so any code
 * that matches properties by name has to use exactly those spellings. None of the classes checks
 * its values, and a new instance starts with only defaults.
 */
using System.Diagnostics;

namespace Obsalin
{
    /// <summary>
    /// Only a holder: the record itself is in data, which stays null until someone assigns it.
    /// </summary>
    public class OlxUser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxUserData userData;

        /// <summary>
        /// Anyone reading a user should check this for null, because the constructor never creates
        /// an OlxUserData.
        /// </summary>
        public OlxUserData data
        {
            get
            {
                return userData;
            }
            set
            {
                userData = value;
            }
        }

        public OlxUser()
        {
        }
    }

    /// <summary>
    /// Every property is a plain field wrapper, so nothing makes the flags agree with the text
    /// fields. For example, has_phone can be true while phone is null.
    /// </summary>
    public class OlxUserData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string aboutValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool anonymousValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool hasPhoneValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int idValue;

        /// <summary>
        /// The array starts out null, not empty, so code that loops over images needs a null check
        /// first.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxUserImages[] imagesValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isBannedValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isBusinessValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isPhoneVisibleValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string langValue;

        /// <summary>
        /// Typed as object, so the structure of the locations value is not fixed here. A caller has
        /// to test its runtime type before using it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object locationsValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string nameValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool nameProvidedValue;

        /// <summary>
        /// The phone text is kept apart from has_phone and is_phone_visible, and no setter keeps
        /// the three in line with each other.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string phoneValue;

        /// <summary>
        /// OlxShowroomAddress declares no members, so an instance can record only whether an
        /// address object is present, not any of its contents.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxShowroomAddress showroomAddressValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string verificationStatusValue;

        public string about
        {
            get
            {
                return aboutValue;
            }
            set
            {
                aboutValue = value;
            }
        }

        public bool anonymous
        {
            get
            {
                return anonymousValue;
            }
            set
            {
                anonymousValue = value;
            }
        }

        public bool has_phone
        {
            get
            {
                return hasPhoneValue;
            }
            set
            {
                hasPhoneValue = value;
            }
        }

        public int id
        {
            get
            {
                return idValue;
            }
            set
            {
                idValue = value;
            }
        }

        public OlxUserImages[] images
        {
            get
            {
                return imagesValue;
            }
            set
            {
                imagesValue = value;
            }
        }

        public bool is_banned
        {
            get
            {
                return isBannedValue;
            }
            set
            {
                isBannedValue = value;
            }
        }

        public bool is_business
        {
            get
            {
                return isBusinessValue;
            }
            set
            {
                isBusinessValue = value;
            }
        }

        public bool is_phone_visible
        {
            get
            {
                return isPhoneVisibleValue;
            }
            set
            {
                isPhoneVisibleValue = value;
            }
        }

        public string lang
        {
            get
            {
                return langValue;
            }
            set
            {
                langValue = value;
            }
        }

        public object locations
        {
            get
            {
                return locationsValue;
            }
            set
            {
                locationsValue = value;
            }
        }

        public string name
        {
            get
            {
                return nameValue;
            }
            set
            {
                nameValue = value;
            }
        }

        public bool name_provided
        {
            get
            {
                return nameProvidedValue;
            }
            set
            {
                nameProvidedValue = value;
            }
        }

        public string phone
        {
            get
            {
                return phoneValue;
            }
            set
            {
                phoneValue = value;
            }
        }

        public OlxShowroomAddress showroom_address
        {
            get
            {
                return showroomAddressValue;
            }
            set
            {
                showroomAddressValue = value;
            }
        }

        public string verification_status
        {
            get
            {
                return verificationStatusValue;
            }
            set
            {
                verificationStatusValue = value;
            }
        }

        /// <summary>
        /// Leaves every field at its default: null for strings, the array, locations and the
        /// address, false for all booleans, and 0 for id.
        /// </summary>
        public OlxUserData()
        {
        }
    }

    /// <summary>
    /// Has no members, so each images entry keeps no data of its own. Only the count of entries and
    /// null checks mean anything.
    /// </summary>
    public class OlxUserImages
    {
    }

    public class OlxShowroomAddress
    {
    }
}

/*
 * Holds a user's personal and address details and the change events for them. Most setters store
 * the value and then raise a matching event that carries the owning user, while the address fields
 * and Photo raise none. For XML, Photo is skipped and PhotoBase64 stands in for it, carrying the
 * image as Base64 PNG text. The events' delegate fields are marked NonSerialized, so handlers are
 * not serialized with the data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace Quasaren.Common.Base.Accounts;
/// <summary>
/// The converter lets a property grid show this object as an expandable set of its properties.
/// </summary>
[Serializable]
[TypeConverter(typeof(ExpandableObjectConverter))]
public class UserDetail
{
    /// <summary>
    /// Each event's backing delegate field is kept out of serialization, so subscribers are not
    /// saved and need not be serializable.
    /// </summary>
    [field: NonSerialized]
    public event UserEventHandler FirstNameChanged;
    [field: NonSerialized]
    public event UserEventHandler LastNameChanged;

    [field: NonSerialized]
    public event UserEventHandler DepartmentChanged;
    [field: NonSerialized]
    public event UserEventHandler RegistrationDateChanged;
    [field: NonSerialized]
    public event UserEventHandler LastLoggedDateChanged;
    [field: NonSerialized]
    public event UserEventHandler DescriptionChanged;
    [field: NonSerialized]
    public event UserEventHandler LoggedCounterChanged;
    [field: NonSerialized]
    public event UserEventHandler EmailChanged;
    [field: NonSerialized]
    public event UserEventHandler PhoneChanged;
    [field: NonSerialized]
    public event UserEventHandler StreetChanged;
    [field: NonSerialized]
    public event UserEventHandler HomeNumChanged;
    [field: NonSerialized]
    public event UserEventHandler PostalCodeChanged;
    [field: NonSerialized]
    public event UserEventHandler CityChanged;
    [field: NonSerialized]
    public event UserEventHandler CountryChanged;
    [field: NonSerialized]
    public event UserEventHandler PhotoChanged;

    /// <summary>
    /// This is the owner passed to every change event; it stays null when the parameterless
    /// constructor is used, as the XML serializer does.
    /// </summary>
    protected User user;
    private Image photo;
    [XmlIgnore]
    public Image Photo
    {
        get => photo;
        set
        {
            photo = value;
        }
    }

    [XmlElement("Photo")]
    public string PhotoBase64
    {
        get
        {
            // Returns null rather than encoding an empty image.
            if (Photo == null)
            {
                return null;
            }
            using (var ms = new MemoryStream())
            {
                // The image is re-encoded as PNG on every read, whatever format it was loaded
                // from, so the text can differ from the text that was set.
                Photo.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }
        set
        {
            // Null or empty text clears the photo instead of being decoded.
            if (string.IsNullOrEmpty(value))
            {
                Photo = null;
                return;
            }

            // Text that is not valid Base64 throws FormatException here, before Photo changes.
            var photoBytes = Convert.FromBase64String(value);
            // The stream is left open because the image keeps reading from it for its lifetime.
            var ms = new MemoryStream(photoBytes);
            Photo = Image.FromStream(ms);
        }
    }

    /// <summary>
    /// Text fields start empty rather than null, so callers see empty strings until a value is set.
    /// </summary>
    protected string firstName = "";
    protected bool isADUser = false;
    protected string lastName = "";

    protected string department = "";
    /// <summary>
    /// MinValue marks a date never set; the constructor that takes a User overwrites
    /// registrationDate with the current time.
    /// </summary>
    protected DateTime registrationDate = DateTime.MinValue;
    protected DateTime lastLoggedDate = DateTime.MinValue;
    protected string description = "";
    protected int loggedCnt = 0;
    protected string email = "";
    protected string phone = "";
    protected string street = "";
    protected string homeNum = "";
    protected string postalCode = "";
    protected string city = "";
    protected string country = "";

    /// <summary>
    /// The address setters store the value without raising their change events.
    /// </summary>
    public string Street
    {
        get => street;
        set { street = value; }
    }
    public string PostalCode
    {
        get => postalCode;
        set { postalCode = value; }
    }
    public string HomeNum
    {
        get => homeNum;
        set { homeNum = value; }
    }
    public string City
    {
        get => city;
        set { city = value; }
    }
    public string Country
    {
        get => country;
        set { country = value; }
    }

    public User User
    {
        get { return user; }
    }

    public string Phone
    {
        get { return phone; }
        set
        {
            phone = value;
            // The field is stored before the event is raised, so a handler that reads Phone sees
            // the new value.
            this.OnPhoneChanged(new UserEventArgs(user));
        }

    }

    public string Email
    {
        get { return email; }
        set
        {
            email = value;
            this.OnEmailChanged(new UserEventArgs(user));
        }
    }

    public int LoggedCounter
    {
        get { return loggedCnt; }
        set
        {
            loggedCnt = value;
            this.OnLoggedCounterChanged(new UserEventArgs(user));
        }
    }

    public string Description
    {
        get { return description; }
        set
        {
            description = value;
            this.OnDescriptionChanged(new UserEventArgs(user));
        }
    }

    public string FirstName
    {
        get => firstName;
        set
        {
            firstName = value;
            OnFirstNameChanged(new UserEventArgs(user));
        }
    }
    public bool IsADUser
    {
        get => isADUser;
        set
        {
            isADUser = value;
            // Setting IsADUser raises FirstNameChanged, since no event of its own exists for this
            // flag.
            OnFirstNameChanged(new UserEventArgs(user));
        }
    }

    public string LastName
    {
        get => lastName;
        set
        {
            lastName = value;
            OnLastNameChanged(new UserEventArgs(user));
        }
    }

    public string Department
    {
        get { return department; }
        set
        {
            department = value;
            this.OnDepartmentChanged(new UserEventArgs(user));
        }
    }
    public DateTime RegistrationDate
    {
        get { return registrationDate; }
        set
        {
            registrationDate = value;
            this.OnRegistrationDateChanged(new UserEventArgs(user));
        }
    }
    public DateTime LastLoggedDate
    {
        get { return lastLoggedDate; }
        set
        {
            lastLoggedDate = value;
            // Setting LastLoggedDate raises LoggedCounterChanged, not LastLoggedDateChanged.
            this.OnLoggedCounterChanged(new UserEventArgs(user));
        }
    }

    /// <summary>
    /// Plain auto-property with no change event.
    /// </summary>
    public string AuthorizationCode { get; set; }

    public UserDetail()
    {
    }

    /// <summary>
    /// Binds the details to their user and stamps the registration time as now;
    /// RegistrationDateChanged is not raised because the field is set directly.
    /// </summary>
    public UserDetail(User user)
    {
        this.user = user;
        registrationDate = DateTime.Now;
    }

    public override string ToString()
    {
        // Joins the names with one space, so two empty names give a single space.
        string str = "";
        str = firstName + " " + lastName;
        return str;
    }

    /// <summary>
    /// Each On method raises its event only when it has subscribers; because it is virtual, a
    /// subclass can override it to act on the change or suppress it.
    /// </summary>
    protected virtual void OnFirstNameChanged(UserEventArgs e)
    {
        if (FirstNameChanged != null)
            FirstNameChanged(this, e);
    }

    protected virtual void OnLastNameChanged(UserEventArgs e)
    {
        if (LastNameChanged != null)
            LastNameChanged(this, e);
    }

    protected virtual void OnDepartmentChanged(UserEventArgs e)
    {
        if (DepartmentChanged != null)
            DepartmentChanged(this, e);
    }

    protected virtual void OnRegistrationDateChanged(UserEventArgs e)
    {
        if (RegistrationDateChanged != null)
            RegistrationDateChanged(this, e);
    }

    protected virtual void OnLastLoggedDateChanged(UserEventArgs e)
    {
        if (LastLoggedDateChanged != null)
            LastLoggedDateChanged(this, e);
    }

    protected virtual void OnDescriptionChanged(UserEventArgs e)
    {
        if (DescriptionChanged != null)
            DescriptionChanged(this, e);
    }

    protected virtual void OnLoggedCounterChanged(UserEventArgs e)
    {
        if (LoggedCounterChanged != null)
            LoggedCounterChanged(this, e);
    }

    protected virtual void OnEmailChanged(UserEventArgs e)
    {
        if (EmailChanged != null)
            EmailChanged(this, e);
    }

    protected virtual void OnPhoneChanged(UserEventArgs e)
    {
        if (PhoneChanged != null)
            PhoneChanged(this, e);
    }

    protected virtual void OnStreetChanged(UserEventArgs e)
    {
        if (StreetChanged != null)
            StreetChanged(this, e);
    }

    protected virtual void OnHomeNumChanged(UserEventArgs e)
    {
        if (HomeNumChanged != null)
            HomeNumChanged(this, e);
    }

    protected virtual void OnPostalCodeChanged(UserEventArgs e)
    {
        if (PostalCodeChanged != null)
            PostalCodeChanged(this, e);
    }

    protected virtual void OnCityChanged(UserEventArgs e)
    {
        if (CityChanged != null)
            CityChanged(this, e);
    }

    protected virtual void OnCountryChanged(UserEventArgs e)
    {
        if (CountryChanged != null)
            CountryChanged(this, e);
    }

    protected virtual void OnPhotoChanged(UserEventArgs e)
    {
        if (PhotoChanged != null)
            PhotoChanged(this, e);
    }

}

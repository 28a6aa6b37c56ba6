/*
 * Abstract base for objects in a parent-child tree, each carrying a unique integer ID. IDs above
 * 1000 come from a static counter, and every ID issued or set is kept in a shared registry that
 * also serves as the lock. Only the counter, not the registry, can be saved to and loaded from a
 * file in the configuration directory. Construction sets the parent, runs InitializeObjects,
 * InitVar and OnInitCompleted, then translates text, and makes the object visible for an admin
 * user. Dispose finds children through QuasarenObjectEnum's reflection and disposes them first.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Globalizator;
using Quasaren.Vss.Interfaces;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.Common.Base
{
    /// <remarks>
    /// Wszystkie obiekty musza pochodzic bezpoœrednio lub poœrednio z klasy QuasarenObject.
    /// </remarks>
    [Serializable]
    [JsonObject]
    public abstract class QuasarenObject : HierarchyObject, IDisposable, IQuasarenObject, IIdentity, IInit, IConfigurationSave
    {
        #region Properties
        /// <summary>
        /// The static constructor passes this type to the Globalizator's static string translation,
        /// which may replace this text.
        /// </summary>
        public static string text_ObjectDisposing = "Removing...";

        #region Variables
        /// <summary>
        /// Defaults to -1 and is only stored, never interpreted, in this class.
        /// </summary>
        [NonSerialized]
        private int _quasarenDBId = -1;

        /// <summary>
        /// A value below 1000 means no ID has been assigned yet; reading QuasarenId then issues
        /// one.
        /// </summary>
        private int _id;

        #region Serializable
        [NonSerialized]
        private Stats _stats;

        /// <summary>
        /// GetNextQuasarenId sets this whenever it issues an ID, and SaveQuasarenObject resets it
        /// to DateTime.MinValue.
        /// </summary>
        public static DateTime TimestampQuasarenObject;

        /// <summary>
        /// Last issued ID. It is incremented before use, so the first ID handed out is 1002.
        /// </summary>
        private static int id_QuasarenObjCnt = 1001;
        private static List<int> registred_ids = new List<int>();
        /// <summary>
        /// File in the configuration directory that stores only the counter.
        /// </summary>
        private static readonly string ConfFileName = "QuasarenObjectVariable.nconfig";
        private static readonly object lockQuasarenVariable = new object();
        #endregion

        private string _description = "";
        private bool _enabled = false;
        private bool _blockControlByUser = false;
        private string _name = "";
        private bool _isDisposed = false;
        private bool _isClientMode = false;

        private ObjectState _objectState = ObjectState.Created;
        public abstract string OpenInit(ICmd cmd);
        public abstract string CloseInit(ICmd cmd);

        [NonSerialized]
        private bool _isVisible = false;

        [NonSerialized]
        private string _textState;

        #endregion Variables

        #endregion Properties

        #region Constructors

        static QuasarenObject()
        {
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(QuasarenObject), "");
        }

        /// <summary>
        /// The chained constructor's InitVar normally assigns the ID already. This line covers an
        /// _id still below 1000 afterwards, for example when an override of InitVar skips the base.
        /// </summary>
        public QuasarenObject() : this(null)
        {
            if (this._id < 1000)
                this._id = QuasarenObject.GetNextQuasarenId();
        }

        public QuasarenObject(QuasarenObject owner)
        {
            // Set before Init so the init steps can already see the parent. The init methods are
            // virtual and run from this base constructor, so overrides execute before the derived
            // constructor's own body.
            Parent = owner;

            Init();
            InitializeText();
            // Each link is checked for null. A missing link or a non-admin group leaves Visible
            // false.
            if (Quasaren.Common.Root.BaseQuasarenRoot != null)
                if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin != null)
                    if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User != null)
                        if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.GroupType == GroupType.Admin)
                            Visible = true;
        }
        #endregion Constructors

        #region Methods

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [XmlIgnore]
        public Stats Stats
        {
            get
            {
                // Created lazily through the virtual CreateStats. The field is not serialized, so
                // a deserialized object builds a new Stats on first read.
                if (_stats == null)
                    _stats = CreateStats();
                return _stats;
            }
            protected set
            {
                _stats = value;
            }
        }

        public virtual object LockObject
        {
            get
            {
                return this;
            }
        }

        #region IQuasarenObject
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Null or empty becomes "". Other values lose characters with code 31 or below, so
                // "Cam\t1" is stored as "Cam1". OnNameChanged fires on every set, whether or not
                // the name changed.
                if (string.IsNullOrEmpty(value))
                    _name = "";
                else
                    _name = new string(value.Where(c => c > 31).ToArray());

                OnNameChanged(new EventArgs());
            }
        }

        public virtual bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                // OnEnabledChanged fires only when the value really changes.
                if (_enabled != value)
                {
                    _enabled = value;
                    OnEnabledChanged();
                }
                else
                    _enabled = value;
            }
        }

        [XmlIgnore]
        public virtual bool IsDisposedQuasarenObject
        {
            // This base version always reports false and discards assignments.
            get
            {
                return false;
            }
            set
            { }
        }

        [XmlIgnore]
        public bool AllowControl
        {
            get
            {
                return !_blockControlByUser;
            }
            set
            {
                // Stored inverted as a block flag, so the default false means control is allowed.
                // OnAllowControlChanged fires only on a real change.
                if (_blockControlByUser != !value)
                {
                    _blockControlByUser = !value;
                    OnAllowControlChanged();
                }
                else
                    _blockControlByUser = !value;
            }
        }

        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // Null is stored as "", and OnDescriptionChanged fires on every set.
                if (value == null)
                    _description = "";
                else
                    _description = value;

                OnDescriptionChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Hides the base Parent; a parent that is not an QuasarenObject reads back here as null.
        /// </summary>
        [XmlIgnore]
        public QuasarenObject Parent
        {
            get { return base.Parent as QuasarenObject; }
            set { base.Parent = value; }
        }
        /// <summary>
        /// Debug text information.
        /// <para>Can be seen in tool tip over device table headers in software when is working</para>
        /// </summary>
        [XmlIgnore]
        public virtual string TextState
        {
            get
            {
                return _textState;
            }
            set { _textState = value; }
        }
        #endregion

        #region Static
        /// <summary>
        /// Shared by all QuasarenObjects; it also serves as the lock for ID handling.
        /// </summary>
        protected static List<int> REGISTERED_IDS
        {
            get
            {
                if (registred_ids == null)
                    registred_ids = new List<int>();
                return registred_ids;
            }
        }

        static string GetQuasarenObjectFilePath()
        {
            return Path.Combine(Static.Paths.ConfigurationDirectory, ConfFileName);
        }

        /// <summary>
        /// Wybór unikalnego numeru obiektu
        /// np. temp = QuasarenObject.GetNextQuasarenId();
        /// </summary>
        /// <returns></returns>
        public static int GetNextQuasarenId()
        {
            // The search and the registration both run under the registry lock, so two threads
            // never receive the same ID.
            lock (REGISTERED_IDS)
            {
                // Covers a loaded counter below 1000, which keeps issued IDs above 1001.
                if (id_QuasarenObjCnt < 1000)
                    id_QuasarenObjCnt = 1001;

                // Skips IDs that are already registered. For example, with the counter at 1001 and
                // 1002 and 1003 taken, the method issues 1004.
                do
                {
                    id_QuasarenObjCnt++;
                } while (REGISTERED_IDS.Contains(id_QuasarenObjCnt));

                TimestampQuasarenObject = DateTime.Now;
                RegisterQuasarenId(id_QuasarenObjCnt);
                return id_QuasarenObjCnt;
            }
        }

        /// <summary>
        /// Rejestracja istniejącego już numeru w obiektach typu QuasarenObject
        /// </summary>
        /// <param name="id"></param>
        public static void RegisterQuasarenId(int id)
        {
            lock (REGISTERED_IDS)
            {
                // Duplicates are not checked here; callers use IsRegistredQuasarenId first.
                REGISTERED_IDS.Add(id);
            }
        }

        /// <summary>
        /// Sprawdź czy istnieje już dany numer
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool IsRegistredQuasarenId(int id)
        {
            lock (REGISTERED_IDS)
            {
                return REGISTERED_IDS.Contains(id);
            }
        }
        /// <summary>
        /// Fast save QUASAREN otject counter
        /// </summary>
        public static void SaveQuasarenObject()
        {
            string path = GetQuasarenObjectFilePath();

            // Saving takes the same lock as ID issue, so no ID is issued mid-save. Failures are
            // logged, not thrown, and the timestamp is reset even then.
            lock (REGISTERED_IDS)
            {
                try
                {
                    QuasarenObjectStaticVariable config = new QuasarenObjectStaticVariable();
                    config.Id_QuasarenObjCnt = id_QuasarenObjCnt;

                    Vss.Configuration.Storage.Save(path, config, Seldelor.Utilities.Serializers.SerializationMethod.Binary, false, false);
                    Trace.WriteLine("Last QuasarenObject ID: " + id_QuasarenObjCnt.ToString());
                }
                catch (Exception ex)
                {
                    Root.LogException("Quasaren file config access denied: " + path + Environment.NewLine + ex.ToString());
                }
                finally
                {
                    QuasarenObject.TimestampQuasarenObject = DateTime.MinValue;
                }
            }
        }
        /// <summary>
        /// Fast load QUASAREN otject counter
        /// </summary>
        public static void LoadQuasarenObject()
        {
            string path = GetQuasarenObjectFilePath();

            lock (REGISTERED_IDS)
            {
                try
                {
                    QuasarenObjectStaticVariable config;
                    // Only a successful load replaces the counter; otherwise it keeps its current
                    // value. Exceptions are logged rather than thrown.
                    bool loadOk = Vss.Configuration.Storage.Load(path, out config);
                    if (loadOk)
                    {
                        id_QuasarenObjCnt = config.Id_QuasarenObjCnt;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Root.LogException("Quasaren file config missing: " + path + Environment.NewLine + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Return list of items with repeaded QUASAREN ID
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static List<IQuasarenObject> GetIncorrectQuasarenIdItems(ICollection items)
        {
            List<IQuasarenObject> badIds = new List<IQuasarenObject>();

            //Repair all QUASAREN Objects with bad ID
            int CntIds = 0;
            // Items that are not IQuasarenObject are skipped. An ID already in the registry, from
            // earlier items or any earlier registration, marks the item as repeated; otherwise the
            // ID is registered. With an empty registry, IDs 1005, 1006, 1005 flag only the third
            // item.
            foreach (object o in items)
            {
                IQuasarenObject obj = o as IQuasarenObject;
                if (obj != null)
                {
                    CntIds++;
                    if (IsRegistredQuasarenId(obj.QuasarenId))
                    {
                        badIds.Add(obj);
                    }
                    else
                    {
                        RegisterQuasarenId(obj.QuasarenId);
                    }
                }
            }

            return badIds;
        }

        /// <summary>
        /// Refresh new ID and WARN INFO save to DATABASE
        /// </summary>
        /// <param name="listToRepair"></param>
        public static void RefreshQuasarenId(List<IQuasarenObject> listToRepair)
        {
            foreach (IQuasarenObject nObj in listToRepair)
            {
                int quasarenIdOld = nObj.QuasarenId;
                // GetNextQuasarenId registers the new ID first, so the setter finds it registered
                // and does not add it again. The old ID stays in the registry. Each change is
                // written through Root.LogException.
                nObj.QuasarenId = QuasarenObject.GetNextQuasarenId();
                Root.LogException(String.Format("Repair QuasarenID {0}->{1}, {2}", quasarenIdOld, nObj.QuasarenId, nObj));
            }
        }

        #endregion

        public int QuasarenId
        {
            get
            {
                // Reading the ID assigns one on first use, so even this getter can advance the
                // counter and the registry.
                if (this._id < 1000)
                    this._id = QuasarenObject.GetNextQuasarenId();
                return _id;
            }
            set
            {
                // Setting an ID registers it, so GetNextQuasarenId will skip it.
                if (!IsRegistredQuasarenId(value))
                    RegisterQuasarenId(value);

                _id = value;
            }
        }

        [XmlIgnore()]
        public int QuasarenDBId
        {
            get { return _quasarenDBId; }
            set { _quasarenDBId = value; }
        }

        [XmlIgnore]
        public virtual bool Visible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
            }
        }

        public bool IsDisposed
        {
            get { return _isDisposed; }
        }

        public override string ToString()
        {
            // An empty name falls back to object.ToString, which gives the full type name.
            if (!String.IsNullOrEmpty(_name))
                return _name;

            return base.ToString();
        }

        #region Utils
        public virtual string ToFullString()
        {
            return ToString();
        }

        /// <summary>
        /// Follows at most 10 parent links and returns the top object only when it is an IQuasarenRoot;
        /// deeper trees give null.
        /// </summary>
        public IQuasarenRoot GetQuasarenRoot()
        {
            IQuasarenRoot ret = null;
            // The walk starts at Parent, so an object with no parent gets null even if it is
            // itself an IQuasarenRoot.
            QuasarenObject quasarenRootObject = Parent;
            for (int i = 0; i < 10; i++)
            {
                if (quasarenRootObject == null)
                    return null;
                if (quasarenRootObject.Parent == null)
                {
                    if (quasarenRootObject is IQuasarenRoot)
                        return quasarenRootObject as IQuasarenRoot;
                    else
                        return null;
                }
                quasarenRootObject = quasarenRootObject.Parent;
            }
            return ret;
        }
        #endregion

        public void Dispose()
        {
            Dispose(true);
        }

        public IEnumerator GetEnumerator()
        {
            // Each call builds a fresh snapshot of the children that reflection finds at that
            // moment.
            return new QuasarenObjectEnum(this);
        }

        public virtual IQuasarenObject GetQuasarenObject(int _quasarenId)
        {
            // Matches only this object's own ID; reading QuasarenId may assign one first.
            if (QuasarenId == _quasarenId)
                return this;
            else
                return null;
        }

        public void Add(object o)
        {
        }

        public virtual void InitConfiguration()
        {
        }
        #endregion

        #region Virtual methods

        protected virtual Stats CreateStats()
        {
            return new Stats();
        }

        /// <summary>
        /// Initialization text for labels, buttons, hints and other visual components.
        /// </summary>
        protected virtual void InitializeText()
        {
            Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
        }

        protected void Init()
        {
            // The return codes of these steps are ignored, so none of them can stop construction.
            InitializeObjects();
            InitVar();

            OnInitCompleted();
        }
        #endregion

        #region Protected methods

        //Inicializacja zmiennych, na tym etapie nie nalezy wchodzic w szczegoly
        protected virtual ReturnCode InitVar()
        {
            // Reading QuasarenId assigns the ID here so later init steps can rely on a fixed ID.
            _isDisposed = false;

            Stats.TimeStampObjectCreated = DateTime.Now;
            _id = QuasarenId; //poni¿sze funkcje juz nie moga zmianic ID, ID nie moze byc zmieniany w trakcie dzialania: dodatkowo w prewencji klonowania obiektow 
            return ReturnCode.Ok;
        }

        protected virtual ReturnCode InitializeObjects()
        {
            return ReturnCode.Undefined;
        }

        protected virtual ReturnCode OnInitCompleted()
        {
            return ReturnCode.Undefined;
        }

        protected virtual void OnEnabledChanged()
        {
        }

        protected virtual void OnAllowControlChanged()
        {
        }

        protected virtual void OnNameChanged(EventArgs e)
        {
        }

        protected virtual void OnDescriptionChanged(EventArgs e)
        {
        }

        protected virtual void OnObjectStateChanged(EventArgs e)
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            // Once the flag is set, further calls do nothing. Children are disposed depth first,
            // each through its own Dispose.
            if (!_isDisposed)
            {
                if (disposing)
                {
                    //dispose managed resources
                    IEnumerator enumerator = GetEnumerator();
                    if (enumerator != null)
                    {
                        while (enumerator.MoveNext())
                        {
                            QuasarenObject child = enumerator.Current as QuasarenObject;
                            if (child != null)
                                child.Dispose();
                        }
                    }
                }

                _isDisposed = true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries the ID counter when the configuration file is saved and loaded. Its other members
    /// return fixed empty values and the Binary format.
    /// </summary>
    [Serializable]
    public class QuasarenObjectStaticVariable : ISaveSettings, IConfigurationSave
    {
        private int id_QuasarenObjCnt;

        public int Id_QuasarenObjCnt
        {
            get { return id_QuasarenObjCnt; }
            set { id_QuasarenObjCnt = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Filename
        {
            get { return ""; }
            set { }
        }

        public string Path
        {
            get { return ""; }
        }

        public string Name
        {
            get { return ""; }
        }

        public string Description
        {
            get { return ""; }
        }

        public SaveFileFormat Format
        {
            get { return SaveFileFormat.Binary; }
        }
    }

    /// <summary>
    /// Lists QuasarenObject children taken from the object's own non-public fields and from generic
    /// collections in them, skipping parent links.
    /// </summary>
    public class QuasarenObjectEnum : IEnumerator
    {
        private QuasarenObject obj = null;
        private List<QuasarenObject> lst = new List<QuasarenObject>();
        private int position = -1;

        public QuasarenObjectEnum(QuasarenObject o)
        {
            obj = o;
            Type t = o.GetType();
            // Non-public instance fields. Private fields declared in base classes are not
            // returned, but protected ones such as HierarchyObject.parent are, so parent is
            // skipped by name to avoid walking back up the tree.
            System.Reflection.FieldInfo[] fi = t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            foreach (System.Reflection.FieldInfo field in fi)
            {
                if (field.Name != "parent")
                    if (field.Name != "baseObject")
                    {
                        object o2 = field.GetValue(o);
                        if (o2 is QuasarenObject)
                        {
                            lst.Add((QuasarenObject)o2);
                        }
                        else if (field.FieldType.IsGenericType)
                        {
                            // Only fields of generic type are scanned as collections, so arrays
                            // and non-generic collections are ignored. A null field value is
                            // skipped here.
                            IEnumerable ienum = o2 as IEnumerable;
                            if (ienum != null)
                            {
                                foreach (object o3 in ienum)
                                    if (o3 is QuasarenObject)
                                        lst.Add((QuasarenObject)o3);
                            }
                        }
                    }
            }
        }

        public virtual object Current
        {
            get
            {
                try
                {
                    return lst[position];
                }
                catch (IndexOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        public virtual bool MoveNext()
        {
            // Starts before the first item: the first call moves to index 0, and it returns false
            // at once for an object with no children.
            position++;
            return (position < lst.Count);
        }

        public virtual void Reset()
        {
            position = -1;
        }
    }
}

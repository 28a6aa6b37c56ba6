/*
 * Defines named value objects (codecs, qualities, integers) that sort by name or number and live
 * in ArrayList-based collections which make themselves the Parent of each element. It also holds
 * account, permission and grant types. A ValueDescObj carries a name, an untyped value and an
 * optional tag, and subclasses expose the value as int by unboxing it. AccessAccount raises
 * NameChanged whenever its Name is set, and AccessAccountList subscribes to that event for each
 * account it adds and re-raises it as DataModified. FunctionPermissions works as a deny list,
 * while Grants and GrantsCategories look entries up by name or category and create missing ones on
 * demand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.Config
{
   #region Codec
   [Serializable,Editor(typeof(Quasaren.Common.CtrlsProperty.ListBoxUIEditor),typeof(UITypeEditor))]
   public class Codec : ValueDescObj
   {
      public Codec() {}
      public Codec(string name, int val) : base(name, val) {}
      /// <summary>
      /// Only this constructor records the owning collection; the other constructors leave parent
      /// unset until a ValueDescCollection assigns Parent.
      /// </summary>
      public Codec(CodecCollection owner, string name, int val) : base(name, val) { parent = owner; }

      public override string ToString() 		{ return name; }
      /// <summary>
      /// Unboxes the stored value, so it works only when val holds a boxed int; an instance built
      /// with the parameterless constructor has a null val, and the cast throws.
      /// </summary>
      public int Val { get { return (int)val; } }
      /// <summary>
      /// Orders codecs by Name using culture-sensitive string comparison; any argument that is not
      /// a Codec, including null, compares as equal (0).
      /// </summary>
      public override int CompareTo(object obj)
      {
         int idiff = 0;
         if (obj is Codec)
         {
            var temp = (ValueDescObj)obj;
            idiff = Name.CompareTo(temp.Name);
         }
         return idiff;
      }
   }
   #endregion Codec

   #region CodecCollection
   [Serializable]
   public class CodecCollection: ValueDescCollection<Codec>
   {
      public CodecCollection(Codec[] source): base(source){}
   }
   #endregion CodecCollection   

   #region IO
   public class IO
   {
      public enum ECmd : short {Input = 0, Output};
      protected int inputCount;
      protected int outputCount;
      public bool GetInput(int input)         { return false; }
      public bool GetOutput(int output)       { return false; }
      public void SetOutput(int output, bool val) {}
   }
   #endregion IO
   
   #region Quality
   [Serializable,Editor(typeof(Quasaren.Common.CtrlsProperty.ListBoxUIEditor),typeof(UITypeEditor))]
   public class Quality : ValueDescObj
   {
      public Quality(){}
      public Quality(string name, int val) : base(name, val){}

      public int Val {get {return (int)val;}}
   }
   #endregion Quality

	#region QualityCollection

	[Serializable]
	public class QualityCollection : ValueDescCollection<Quality>
	{
		public QualityCollection(Quality[] source):base(source){}
	}

	#endregion QualityCollection
	
   #region ValueDescCollection
	[Serializable]
	public class ValueDescCollection<T> : ArrayList
	{
		/// <summary>
		/// Copies the source elements in, then claims each one by setting its Parent to this
		/// collection. Every element must be a HierarchyObject, because the foreach casts each one
		/// and a mismatch throws InvalidCastException; a null element fails on the Parent
		/// assignment.
		/// </summary>
		public ValueDescCollection(T[] source) {
			AddRange(source);
         foreach (HierarchyObject item in this) {
				item.Parent = this;
			}
		}

		/// <summary>
		/// Index must lie in 0..Count-1, or ArrayList throws ArgumentOutOfRangeException.
		/// </summary>
		public T GetItem(int index) { return (T)this[index]; }

		/// <summary>
		/// Adds only items that are HierarchyObjects, setting their Parent first; any other item,
		/// including null, is dropped without error.
		/// </summary>
		public void AddItem(T item) {
         if (item is HierarchyObject)
         {
				(item as HierarchyObject).Parent = this;
				Add(item);
			}
		}
	}
   #endregion ValueDescCollection

   #region ValueDescObj
	/// <summary>
	/// Base for named values: name defaults to "Unknown", while val and tag stay null unless a
	/// constructor or the Tag setter supplies them.
	/// </summary>
	[Serializable,Editor(typeof(Quasaren.Common.CtrlsProperty.ListBoxUIEditor),typeof(UITypeEditor))]
	public class ValueDescObj : HierarchyObject, IComparable
	{
		protected object tag = null;
		protected object val = null; // value
		protected string name = "Unknown";

		public ValueDescObj() {}
		public ValueDescObj(string name, object val) { this.name = name; this.val = val; }
		public ValueDescObj(string name, object val, object tag) { this.name = name; this.val = val; this.tag = tag; }

		public object Tag		   { set { tag = value; }					get { return tag; } }
		public object  Val		{ get { return val; } }
		public string  Name		{ get { return name; } }
		public override string ToString() 		{ return name; }

		/// <summary>
		/// Compares by Name only when obj is a ValueDescObj and returns 0 for anything else,
		/// including null; Codec and ValueInt override this ordering.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			int idiff=0;
			if (obj is ValueDescObj)
			{
				var temp = (ValueDescObj)obj;
				idiff = Name.CompareTo(temp.Name);
			}
			return idiff;
		}
	}
   #endregion ValueDescObj

	#region ValueInt

	public class ValueInt : ValueDescObj
	{
		public ValueInt(string name, int val) : base(name, val){}

		public int Val {get {return (int)val;}}
		/// <summary>
		/// With another ValueInt it compares Val numerically. With a boxed int it reports only
		/// equality: Val 5 against 5 gives 0, and against 3 or 7 gives -1. Every other argument,
		/// including null, gives -1.
		/// </summary>
		public override int CompareTo(object obj)
		{
			int diff = -1;
			if (obj is ValueInt)
			{
				ValueInt temp = (ValueInt)obj;
				if      (Val > temp.Val) return( 1);
				else if (Val < temp.Val) return(-1);
				else                           return( 0);
			}
			else 
			{
				if (obj is int) if (Val == (int)obj) return 0;
				return(diff);
			}
		}
	}

	public class ValueIntCollection : ValueDescCollection<ValueInt>
	{
		public ValueIntCollection(ValueInt[] values) : base( values){}
	}

	#endregion ValueInt
}

namespace Quasaren.Common.Base.Config.Audio
{
   #region CodecAudio
   [Serializable]
   public class CodecAudio : Codec
   {
      /// <summary>
      /// The id becomes the codec's integer value, and the owner collection is recorded as its
      /// parent.
      /// </summary>
      public CodecAudio(CodecCollection owner, string name, int id ) : base(owner, name, id){}
   }
   #endregion CodecAudio

}

#region QuasarenCommon.Base.Comunicate

namespace Quasaren.Common.Base.Comunicate
{
	public class ComunicateEventArgs : System.EventArgs
	{
		public ComunicateEventArgs(){}
	}
}//namespace Quasaren.Common.Base.Comunicate
#endregion QuasarenCommon.Base.Comunicate

#region QuasarenCommon.Base.Accounts      
namespace Quasaren.Common.Base.Accounts
{
	#region AccessAccount
   [Serializable]
   public class AccessAccount : QuasarenObject
   {
		/// <summary>
		/// The parameterless constructor passes a null owner to the QuasarenObject base; ID stays
		/// -1 until assigned.
		/// </summary>
		public AccessAccount():this(null){}
      protected int id = -1;
      public AccessAccount( QuasarenObject owner) : base(owner){}
      /// <summary>
      /// Marked NonSerialized, so subscribers are not stored with the account and must be
      /// re-attached after deserialization; AccessAccountList attaches itself here in Add.
      /// </summary>
      [field: NonSerialized]public event AccessAccountEventHandler NameChanged;
		[System.ComponentModel.ReadOnly(true),System.ComponentModel.Category("General"),System.ComponentModel.BrowsableAttribute(false)]
      public int ID {get {return id;} set {id = value;}}
      [System.ComponentModel.Category("General")]
      public override string  Name   {get{return base.Name;} set{base.Name = value; OnNameChanged(new AccessAccountEventArgs(this));}}
      /// <summary>
      /// Concatenates name and ID with no separator: Name "ops" with ID 7 gives "ops7", and an
      /// unassigned account gives "ops-1".
      /// </summary>
      public override string  ToString() {return Name + id.ToString();}
      public override string OpenInit(ICmd cmd) {return "";}
      public override string CloseInit(ICmd cmd) {return "";}
      protected virtual void OnNameChanged(AccessAccountEventArgs e) { if (NameChanged != null) NameChanged(this, e); }
   }
   public class AccessAccountEventArgs : System.EventArgs
   {
      public string AccountName = "";
      /// <summary>
      /// Copies the name at construction, so later renames do not change AccountName; a null
      /// account leaves it empty.
      /// </summary>
      public AccessAccountEventArgs(AccessAccount aa) {if (aa != null) AccountName = aa.Name;}
   }

	public class AccessAccountCollection<T> : System.Collections.Generic.List<T>
   {
		/// <summary>
		/// List.Contains compares with T's Equals in a linear scan; for a duplicate it returns
		/// false and leaves the list unchanged.
		/// </summary>
		public virtual bool AddIfNotExist(T item)
		{
			if (Contains(item)) return false;
			Add(item);
			return true;
		}
	}


	#endregion AccessAccount

	#region AccountsLists
	[Serializable]
	public class AccessAccountList: ArrayList
	{
      [field: NonSerialized]
      public event AccessAccountsEventHandler DataModified;

      /// <summary>
      /// Subscribes its own virtual no-op handler so derived lists can override
      /// AccessAccounts_DataModified to react to member renames. The event is NonSerialized, so a
      /// deserialized list has no subscriber at all, and item_NameChanged checks for null.
      /// </summary>
      public AccessAccountList(){ DataModified += new AccessAccountsEventHandler(AccessAccounts_DataModified); }
      public AccessAccountList(AccessAccount[] acc) : this() {this.AddRange(acc);}

		public static implicit operator AccessAccountList(User usr) 
      {
			// A null user converts to null, not to an empty list; otherwise the result is a new
			// list holding just that user.
			if (usr == null ) return null; else {var al = new AccessAccountList(); al.Add(usr); return al;}
		}

		public virtual bool Exists(AccessAccount item) { return Contains(item); }
		/// <summary>
		/// Adds each account not already present and returns true whatever the outcome.
		/// </summary>
		public virtual bool AddIfNotExist(AccessAccountList items) {
			foreach(AccessAccount item in items) AddIfNotExist(item);
			return true;
		}
		/// <summary>
		/// Duplicates are detected with ArrayList.Contains, that is Equals, before the hooked Add
		/// is called.
		/// </summary>
		public virtual bool AddIfNotExist(AccessAccount item) {
         if (!Exists(item))
         {
				Add(item); return true;
			}
         else return false;
		}

      /// <summary>
      /// Routes every element through Add so each account gets its NameChanged handler; each
      /// element must be an AccessAccount, or the foreach cast throws.
      /// </summary>
      public override void AddRange(ICollection c)       { foreach (AccessAccount item in c) Add(item); }
      /// <summary>
      /// Stores the item even if it is null, but hooks NameChanged only for non-null items. Adding
      /// the same account twice subscribes twice, so one rename then raises DataModified twice.
      /// </summary>
      public void Add(AccessAccount item) {base.Add(item); if (item!=null)item.NameChanged += new AccessAccountEventHandler(item_NameChanged);}
      /// <summary>
      /// Unsubscribes with a new delegate, which matches the one added because delegates to the
      /// same method and target compare equal; each call drops one subscription and one occurrence.
      /// </summary>
      public void Remove(AccessAccount item) {if (item!=null)item.NameChanged -= new AccessAccountEventHandler(item_NameChanged); base.Remove(item);}
      protected virtual void AccessAccounts_DataModified(object sender, AccessAccountsEventArgs e) {}

      /// <summary>
      /// Relays a member's rename as a list-level DataModified that carries the renamed account.
      /// </summary>
      void item_NameChanged(object sender, AccessAccountEventArgs e) { if (DataModified != null) DataModified(this, new AccessAccountsEventArgs(sender as AccessAccount)); }
   }

	public class AccessAccountsEventArgs
	{
      protected AccessAccount account;
      public AccessAccountsEventArgs(AccessAccount account) {this.account = account;}
		public AccessAccount Account {get {return account;} }
	}
	
	#endregion AccountsLists

	#region DragBoxUsers

	public class DragBoxUsers : DragBox
	{
		public DragBoxUsers(AccessAccountList obj) : base(obj){}
		/// <summary>
		/// Wraps a single account in a one-element list so both constructors hand the base an
		/// AccessAccountList.
		/// </summary>
		public DragBoxUsers(AccessAccount  obj) : base(new AccessAccountList(new AccessAccount[]{obj})){}
		public AccessAccountList Accounts		{get {return obj as AccessAccountList;}}
		/// <summary>
		/// Null when there is no list or it is empty; otherwise the element at index 0 cast to
		/// AccessAccount, which is null if it is some other type.
		/// </summary>
		public AccessAccount FirstAccount{get {if (Accounts != null && Accounts.Count > 0) return Accounts[0] as AccessAccount; else return null;}}
	}
	#endregion DragBoxUsers

   #region FunctionPermissions
   /// <summary>
   /// Deny-list permissions: an id is allowed unless it is listed.
   /// </summary>
   [Serializable]
   public class FunctionPermissions
   {
      public List<long> DenyList{get { return denyList; }}

      private List<long> denyList = new List<long>();
      public FunctionPermissions(){}

      /// <summary>
      /// Clear denied Obj.
      /// </summary>
      public void Add(long quasarenId) { if (denyList.Contains(quasarenId)) denyList.Remove(quasarenId); }
      /// <summary>
      /// Puts the id on the deny list, revoking access; repeated calls keep a single entry.
      /// </summary>
      public void Remove(long quasarenId) { if (!denyList.Contains(quasarenId)) denyList.Add(quasarenId); }

      /// <summary>
      /// Ids of zero or less are always refused. For positive ids an empty deny list allows
      /// everything; otherwise the int is widened to long and checked against the list, so 12 is
      /// refused only after Remove(12).
      /// </summary>
      public bool Access(int quasarenId)
      {
         if (quasarenId > 0)
         {
            if (denyList == null) denyList = new List<long>();
            if (denyList.Count == 0) return true;
            else
            {
               return !denyList.Contains(quasarenId);
            }
         }
         else return false;
      }
   }
   #endregion FunctionPermissions 

   #region Grant
   /// <summary>
   /// Named permission flag; HaveGrant defaults to false, and name and description default to empty
   /// strings.
   /// </summary>
   [Serializable]
   public class Grant
   {
      private bool haveGrant = false;
      private string name = "";
      private string description = "";

      public Grant(){}
      public Grant(string name){this.name = name;}
      public Grant(string name, string description, bool haveGrant) {this.name = name; this.description = description; this.haveGrant = haveGrant;}
      public bool HaveGrant
      {
         get{return haveGrant;}
         set{haveGrant = value;}
      }
      public string Name
      {
         get{return name;}
         set{name = value;}
      }
      public string Description
      {
         get{return description;}
         set{description = value;}
      }
   }
   #endregion Grant

   #region GrantMethodAttribute
   /// <summary>
   /// Can be applied several times to the same class, constructor, method, property or field;
   /// Description is set as a named argument.
   /// </summary>
   [AttributeUsage(System.AttributeTargets.Class|AttributeTargets.Constructor|
      AttributeTargets.Method|AttributeTargets.Property|AttributeTargets.Field,
      AllowMultiple=true)]
   public class GrantAttributeMethod : Attribute
   {
      private string description;

      public GrantAttributeMethod()
      {
      }

      public string Description
      {
         get{return description;}
         set{description = value;}
      }

   }
   #endregion GrantMethodAttribute

   #region Grants
   /// <summary>
   /// Grants of one category, looked up by exact, case-sensitive name.
   /// </summary>
   [Serializable]
   public class Grants
   {
      private grantsType category;
      private string description ="";
      private List<Grant> grantsList = new List<Grant>();

      public Grants(){}
      public Grants(grantsType category, string description) {this.category = category; this.description = description;}
      public grantsType Category
      {
         get{return category;}
         set{category = value;}
      }

      public string Description
      {
         get{return description;}
         set{description = value;}
      }

      public List<Grant> GrantsList
      {
         get {return grantsList;}
         set {grantsList = value;}
      }

      public bool CointainsGrant(string name)
      {
         foreach(Grant grant in grantsList)
         {
            if (grant.Name == name)
            {
               return true;
            }
         }
         return false;
      }

      public void RemoveGrant(string name)
      {
         // Iterates a ToArray snapshot so removing from grantsList does not invalidate the
         // enumerator; every grant with that name is removed.
         foreach(Grant grant in grantsList.ToArray())
         {
            if (grant.Name == name)
            {
               grantsList.Remove(grant);
            }
         }
      }

      /// <summary>
      /// Keeps names unique: an existing grant is not replaced, and a message box reports the clash
      /// instead.
      /// </summary>
      public void AddGrant(string name, string description, bool haveGrant)
      {
         if (!CointainsGrant(name))
         {
            Grant grant = new Grant(name, description, haveGrant);
            grant.HaveGrant = haveGrant;
            grantsList.Add(grant);
         }
         else
         {
            System.Windows.Forms.MessageBox.Show("Grant " +name+" exists!");
         }
         
      }

      public Grant GetGrant(string name)
      {
         try
         {
            foreach (Grant grant in grantsList)
            {
               if (grant.Name == name)
               {
                  return grant;
               }
            }

            // A missing name is added with HaveGrant false and an empty description, announced in
            // a message box, and then found by the recursive call, so the recursion goes one level
            // deep. Any exception, such as a null grantsList set through the property, is
            // swallowed and yields null.
            grantsList.Add(new Grant(name));
            System.Windows.Forms.MessageBox.Show("Grant " +name+" added with false value");
            return GetGrant(name);
         }
         catch
         {
            return null;
         }
      }
   }
   #endregion Grants

   #region GrantsAccount
   [Serializable]
   public class GrantsAccount : QuasarenObject
   {
      public GrantsAccount():this(null){}
      /// <summary>
      /// ID stays -1 until assigned; NameChanged below is NonSerialized, like AccessAccount's.
      /// </summary>
      protected int id = -1;
      public GrantsAccount(QuasarenObject owner):base(owner){}
      [field: NonSerialized]public event GrantsAccountEventHandler NameChanged;

      [System.ComponentModel.ReadOnly(true),System.ComponentModel.Category("General")]
      public int ID {get {return id;} set {id = value;}}
     
      protected virtual void OnNameChanged(GrantsAccountEventArgs e){if (NameChanged!=null) NameChanged(this, e);}

      public override string OpenInit(ICmd cmd) {return "";}
      public override string CloseInit(ICmd cmd) {return "";}
   }

   public class GrantsAccountEventArgs : System.EventArgs
   {
      public string AccountName = "";
      public GrantsAccountEventArgs(GrantsAccount aa) {if (aa != null) AccountName = aa.Name;}
   }

   #endregion GrantsAccount

   #region GrantsCategories

   [Serializable]
   public class GrantsCategories
   {
      private List<Grants> grantCollection=new List<Grants>();

      public List<Grants> GrantCollection
      {
         get {return grantCollection;}
         set {grantCollection = value;}
      }

      /// <summary>
      /// Does not check for an existing category, so repeated calls create duplicates, and lookups
      /// then return the first one.
      /// </summary>
      public void AddGrants(grantsType category)
      {
         Grants grants = new Grants(category, "");
         grantCollection.Add(grants);
      }

      public void RemoveGrants(grantsType category)
      {
         // Snapshot iteration removes every Grants entry with that category.
         foreach (Grants grants in grantCollection.ToArray())
         {
            if (grants.Category == category)
            {
               grantCollection.Remove(grants);
            }
         }
      }

      public bool ContainsGrants(grantsType category)
      {
         foreach (Grants grants in grantCollection)
         {
            if (grants.Category == category)
            {
               return true;
            }
         }
         return false;
      }
      
      /// <summary>
      /// Same create-on-miss pattern as Grants.GetGrant: an absent category is added with an empty
      /// description, shown in a message box, and found by the recursive call; any exception
      /// returns null.
      /// </summary>
      public Grants GetGrants(grantsType category)
      {
         try
         {
            foreach (Grants grants in grantCollection)
            {
               if (grants.Category == category)
               {
                  return grants;
               }
            }
            
            AddGrants(category);
            System.Windows.Forms.MessageBox.Show("Grants category " +category.ToString()+" added");
            return GetGrants(category);
         }
         catch
         {
            return null;
         }
      }
   }
   #endregion GrantsCategories

   #region GrantsForm
   [Serializable]
   public class GrantsForm
   {
      #region constructor
      public GrantsForm()
      {
      }
      #endregion constructor
   }
   #endregion GrantsForm

   #region GrantsMethods
   [Serializable]
   public class GrantsMethods
   {
      #region constructor
      public GrantsMethods()
      {
      }
      #endregion constructor
   }
   #endregion GrantsMethods
}//namespace Quasaren.Common.Base.Accounts
#endregion QuasarenCommon.Base.Accounts

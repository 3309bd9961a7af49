/*
 * Maps the SimplePmModel entity model onto CLR classes for the Entity Framework ObjectContext API.
 * SimplePmEntities is the unit of work: it opens the connection, creates one cached ObjectSet per
 * entity set, and tracks every entity it loads or adds until SaveChanges. Each entity class
 * derives from EntityObject and sends every property write through ReportPropertyChanging and
 * ReportPropertyChanged, which is how the context learns which columns to update. The
 * assembly-level relationship attribute declares that one Category owns many TaskList rows, and
 * Category.TaskLists navigates that link.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("SimplePmModel", "FK_TaskList_Categories", "Category", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Simple_PM.Category), "TaskList", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Simple_PM.TaskList), true)]

namespace Simple_PM
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class SimplePmEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new SimplePmEntities object using the connection string found in the 'SimplePmEntities' section of the application configuration file.
        /// </summary>
        public SimplePmEntities() : base("name=SimplePmEntities", "SimplePmEntities")
        {
            // With lazy loading on, a navigation property such as Category.TaskLists queries the
            // store the first time it is read, but only while this context is still open. All
            // three constructors set this switch, so every way of building the context behaves the
            // same.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new SimplePmEntities object.
        /// </summary>
        public SimplePmEntities(string connectionString) : base(connectionString, "SimplePmEntities")
        {
            // This argument must be an Entity Framework connection string that carries the model
            // metadata, or a "name=" reference to one. The second base argument names the default
            // container, so set names such as "Categories" resolve without a prefix.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new SimplePmEntities object.
        /// </summary>
        public SimplePmEntities(EntityConnection connection) : base(connection, "SimplePmEntities")
        {
            // Uses the given EntityConnection instead of reading configuration, and still turns on
            // lazy loading like the other constructors.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
    
        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Category> Categories
        {
            get
            {
                // The set is created on first read and cached in the field, so one context builds
                // each ObjectSet at most once and later reads return the same instance.
                if ((_Categories == null))
                {
                    // The string must match an entity set name in the model container; a
                    // misspelling fails here at run time, not at compile time.
                    _Categories = base.CreateObjectSet<Category>("Categories");
                }
                return _Categories;
            }
        }
        /// <summary>
        /// Stays null until Categories is first read, and belongs to this context instance only.
        /// </summary>
        private ObjectSet<Category> _Categories;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<sysdiagram> sysdiagrams
        {
            get
            {
                if ((_sysdiagrams == null))
                {
                    // Uses the same create-once pattern as Categories, keyed by the "sysdiagrams"
                    // set name.
                    _sysdiagrams = base.CreateObjectSet<sysdiagram>("sysdiagrams");
                }
                return _sysdiagrams;
            }
        }
        private ObjectSet<sysdiagram> _sysdiagrams;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TaskList> TaskLists
        {
            get
            {
                if ((_TaskLists == null))
                {
                    // TaskService writes new tasks through this set, while it reads lists and
                    // counts from DashboardViews.
                    _TaskLists = base.CreateObjectSet<TaskList>("TaskLists");
                }
                return _TaskLists;
            }
        }
        private ObjectSet<TaskList> _TaskLists;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<User> Users
        {
            get
            {
                if ((_Users == null))
                {
                    // TaskService looks users up by name through this set to get the UserId.
                    _Users = base.CreateObjectSet<User>("Users");
                }
                return _Users;
            }
        }
        private ObjectSet<User> _Users;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<DashboardView> DashboardViews
        {
            get
            {
                if ((_DashboardViews == null))
                {
                    // Created once per context; TaskService reads every task list and category
                    // count from this set.
                    _DashboardViews = base.CreateObjectSet<DashboardView>("DashboardViews");
                }
                return _DashboardViews;
            }
        }
        private ObjectSet<DashboardView> _DashboardViews;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Categories EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCategories(Category category)
        {
            // AddObject puts the entity in the Added state under the named set, and nothing
            // reaches the database until SaveChanges. An entity already tracked by another context
            // cannot be added here.
            base.AddObject("Categories", category);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the sysdiagrams EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTosysdiagrams(sysdiagram sysdiagram)
        {
            base.AddObject("sysdiagrams", sysdiagram);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the TaskLists EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTaskLists(TaskList taskList)
        {
            // Has the same effect as calling db.TaskLists.AddObject, which is the form TaskService
            // uses.
            base.AddObject("TaskLists", taskList);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Users EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUsers(User user)
        {
            base.AddObject("Users", user);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the DashboardViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDashboardViews(DashboardView dashboardView)
        {
            base.AddObject("DashboardViews", dashboardView);
        }

        #endregion
    }
    

    #endregion
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SimplePmModel", Name="Category")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Category : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Category object.
        /// </summary>
        /// <param name="categoryId">Initial value of the CategoryId property.</param>
        /// <param name="categoryName">Initial value of the CategoryName property.</param>
        public static Category CreateCategory(global::System.Int64 categoryId, global::System.String categoryName)
        {
            // Sets only the two non-nullable scalars; the returned object is detached until it is
            // added to a context.
            Category category = new Category();
            category.CategoryId = categoryId;
            category.CategoryName = categoryName;
            return category;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                // Key setters send their change notifications only when the value really differs,
                // so assigning the same key to an attached entity does nothing instead of raising
                // a key change that the context would refuse.
                if (_CategoryId != value)
                {
                    OnCategoryIdChanging(value);
                    // Changing must be reported before the field is written, so the change tracker
                    // can keep the original value; Changed after the write marks the property as
                    // modified for the next SaveChanges.
                    ReportPropertyChanging("CategoryId");
                    _CategoryId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CategoryId");
                    OnCategoryIdChanged();
                }
            }
        }
        private global::System.Int64 _CategoryId;
        /// <summary>
        /// Partial hooks: if no other part of Category gives them a body, C# removes these
        /// declarations and every call to them.
        /// </summary>
        partial void OnCategoryIdChanging(global::System.Int64 value);
        partial void OnCategoryIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                // Unlike the key setter, this one has no equality check, so it reports a change
                // even when the same name is assigned again.
                OnCategoryNameChanging(value);
                ReportPropertyChanging("CategoryName");
                // The false argument marks the column as non-nullable, so assigning null throws
                // here rather than waiting for SaveChanges.
                _CategoryName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CategoryName");
                OnCategoryNameChanged();
            }
        }
        private global::System.String _CategoryName;
        partial void OnCategoryNameChanging(global::System.String value);
        partial void OnCategoryNameChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SimplePmModel", "FK_TaskList_Categories", "TaskList")]
        public EntityCollection<TaskList> TaskLists
        {
            get
            {
                // The collection comes from this entity's RelationshipManager, looked up by the
                // relationship name and the TaskList end declared in the assembly attribute. With
                // lazy loading on and the entity attached, the first enumeration loads the related
                // rows.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TaskList>("SimplePmModel.FK_TaskList_Categories", "TaskList");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is registered under the same
                // relationship and end that the getter reads, which lets deserialization restore
                // the collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TaskList>("SimplePmModel.FK_TaskList_Categories", "TaskList", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="SimplePmModel", Name="TaskList")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TaskList : EntityObject
    {
        /// <summary>
        /// The entity key; like the other key setters in this file, it notifies only when the value
        /// changes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 TaskId
        {
            get { return _TaskId; }
            set { if (_TaskId != value) { ReportPropertyChanging("TaskId"); _TaskId = StructuralObject.SetValidValue(value); ReportPropertyChanged("TaskId"); } }
        }
        private global::System.Int64 _TaskId;

        /// <summary>
        /// The title is nullable in the model, so SetValidValue(value, true) accepts a null title.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TaskTitle
        {
            get { return _TaskTitle; }
            set { ReportPropertyChanging("TaskTitle"); _TaskTitle = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("TaskTitle"); }
        }
        private global::System.String _TaskTitle;

        /// <summary>
        /// A plain foreign-key number for the Category link; TaskService sets it and filters on it
        /// directly.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 CategoryId
        {
            get { return _CategoryId; }
            set { ReportPropertyChanging("CategoryId"); _CategoryId = StructuralObject.SetValidValue(value); ReportPropertyChanged("CategoryId"); }
        }
        private global::System.Int64 _CategoryId;

        /// <summary>
        /// The owner's User.UserId, which TaskService fills in from a user-name lookup.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UserId
        {
            get { return _UserId; }
            set { ReportPropertyChanging("UserId"); _UserId = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserId"); }
        }
        private global::System.Int64 _UserId;

        /// <summary>
        /// TaskService writes 1 when closing a task and 0 when reopening it, and treats 1 as
        /// completed wherever it filters.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TaskStatus
        {
            get { return _TaskStatus; }
            set { ReportPropertyChanging("TaskStatus"); _TaskStatus = StructuralObject.SetValidValue(value); ReportPropertyChanged("TaskStatus"); }
        }
        private global::System.Int32 _TaskStatus;

        /// <summary>
        /// Null until CloseTask stamps it; ReopenTask sets it back to null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateCompleted
        {
            get { return _DateCompleted; }
            set { ReportPropertyChanging("DateCompleted"); _DateCompleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("DateCompleted"); }
        }
        private Nullable<global::System.DateTime> _DateCompleted;
    }

    [EdmEntityTypeAttribute(NamespaceName="SimplePmModel", Name="User")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class User : EntityObject
    {
        /// <summary>
        /// The key of a user row; TaskService turns a user name into this value before reading or
        /// writing tasks.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UserId
        {
            get { return _UserId; }
            set { if (_UserId != value) { ReportPropertyChanging("UserId"); _UserId = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserId"); } }
        }
        private global::System.Int64 _UserId;

        /// <summary>
        /// Nullable in the model. TaskService matches on it by equality, so if names repeat,
        /// FirstOrDefault returns one of them in no defined order.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UserName
        {
            get { return _UserName; }
            set { ReportPropertyChanging("UserName"); _UserName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("UserName"); }
        }
        private global::System.String _UserName;
    }

    [EdmEntityTypeAttribute(NamespaceName="SimplePmModel", Name="DashboardView")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DashboardView : EntityObject
    {
        /// <summary>
        /// Has the same columns as TaskList and is keyed on TaskId. TaskService reads task lists
        /// and counts from this set but never writes to it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 TaskId
        {
            get { return _TaskId; }
            set { if (_TaskId != value) { ReportPropertyChanging("TaskId"); _TaskId = StructuralObject.SetValidValue(value); ReportPropertyChanged("TaskId"); } }
        }
        private global::System.Int64 _TaskId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TaskTitle
        {
            get { return _TaskTitle; }
            set { ReportPropertyChanging("TaskTitle"); _TaskTitle = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("TaskTitle"); }
        }
        private global::System.String _TaskTitle;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 CategoryId
        {
            get { return _CategoryId; }
            set { ReportPropertyChanging("CategoryId"); _CategoryId = StructuralObject.SetValidValue(value); ReportPropertyChanged("CategoryId"); }
        }
        private global::System.Int64 _CategoryId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UserId
        {
            get { return _UserId; }
            set { ReportPropertyChanging("UserId"); _UserId = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserId"); }
        }
        private global::System.Int64 _UserId;

        /// <summary>
        /// Uses the same status encoding as TaskList: 1 means closed, and anything else is counted
        /// as open.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TaskStatus
        {
            get { return _TaskStatus; }
            set { ReportPropertyChanging("TaskStatus"); _TaskStatus = StructuralObject.SetValidValue(value); ReportPropertyChanged("TaskStatus"); }
        }
        private global::System.Int32 _TaskStatus;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateCompleted
        {
            get { return _DateCompleted; }
            set { ReportPropertyChanging("DateCompleted"); _DateCompleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("DateCompleted"); }
        }
        private Nullable<global::System.DateTime> _DateCompleted;
    }

    [EdmEntityTypeAttribute(NamespaceName="SimplePmModel", Name="sysdiagram")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sysdiagram : EntityObject
    {
        /// <summary>
        /// An Int32 key, unlike the Int64 keys of the other entities.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 diagram_id
        {
            get { return _diagram_id; }
            set { if (_diagram_id != value) { ReportPropertyChanging("diagram_id"); _diagram_id = StructuralObject.SetValidValue(value); ReportPropertyChanged("diagram_id"); } }
        }
        private global::System.Int32 _diagram_id;
    }

    #endregion
    
}

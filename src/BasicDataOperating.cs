/*
 * Defines twelve serializable data holders: basic and complex element tree nodes, full-text, basic
 * and complex search conditions, drop-down items, dictionary lookups, aliases, paragraph headings,
 * input limits, element-document links and import settings. Every class derives from DbTypeBase
 * and exposes private fields through plain get/set properties with no checks, so any value,
 * including null, negatives or out-of-range flags, is stored as given. No class calls another;
 * callers fill instances and pass them on. Only BasicElementInfo and ComplexElementInfo have
 * Initialize, which turns null strings into String.Empty. Only FullTextSearchCondition sets
 * defaults in its constructor, and BasicSearchCondition and ImportConfigInfo use field
 * initializers; every other field starts at 0 or null.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace GarroZo
{
    #region 业务要素操作

    #region 基本要素
    /// <summary>
    /// One node of a basic-element tree. ParentID links a node to its parent, and TheLevel and
    /// TheOrder place it among siblings. The yes/no settings are int rather than bool, so a value
    /// such as 2 is kept as is. Formatters that honor [Serializable] write the private fields by
    /// name, so renaming a field changes the serialized form.
    /// </summary>
    [Serializable()]
    public class BasicElementInfo : DbTypeBase 
    {
        //要素ID,Int类型
        private int m_nID;

        //父要素ID,如果不属于目录则为0,Int类型
        private int m_nParentID;

        //业务类别ID,Int类型
        private int m_nUnitID;

        //在当前目录树中要素层次,Int类型
        private int m_nTheLevel;

        //在当前目录树节点中的排序,Int类型
        private int m_nTheOrder;

        //是否目录,Int类型
        private int m_nIsDir;

        //基本要素名称,String类型
        private string m_szCaption;

        //基本要素类型,Int类型
        private int m_nBasicElementTypeID;

        //是否允许多选,Int类型
        private int m_nIsMultiSelect;

        //是否含有自定义控件,Int类型
        private int m_nIsSelfExplaned;

        //是否含有编程控制的内容,Int类型
        private int m_nIsProgramerContrl;

        //拼音.拼音.拼音(简 分隔符:.),String类型
        private string m_szInputCode;

        /// <summary>
        /// Resets all twelve fields in place, so one instance can be reused between records. The
        /// empty constructor does not call it, so a new object keeps null strings until this or the
        /// setters run.
        /// </summary>
        public void Initialize()
        {
           m_nID = 0;
           m_nParentID = 0;
           m_nUnitID = 0;
           m_nTheLevel = 0;
           m_nTheOrder = 0;
           m_nIsDir = 0;
           // String.Empty rather than null, so after a reset Caption.Length and string comparisons
           // work without a null check.
           m_szCaption = String.Empty;
           m_nBasicElementTypeID = 0;
           m_nIsMultiSelect = 0;
           m_nIsSelfExplaned = 0;
           m_nIsProgramerContrl = 0;
           m_szInputCode = String.Empty;
        }

        /// <summary>
        /// Initialize also writes 0 here, so a reset object cannot be told apart from one whose
        /// real ID is 0.
        /// </summary>
        public int ID
        {
            get
            {
                return m_nID ;
            }
            set
            {
                m_nID = value ;
            }
        }

        /// <summary>
        /// Stored independently of TheLevel. Changing the parent does not update level or order, so
        /// callers that move a node must set those too.
        /// </summary>
        public int ParentID
        {
            get
            {
                return m_nParentID ;
            }
            set
            {
                m_nParentID = value ;
            }
        }

        public int UnitID
        {
            get
            {
                return m_nUnitID ;
            }
            set
            {
                m_nUnitID = value ;
            }
        }

        /// <summary>
        /// Not derived from the parent chain. A value such as 3 under a parent at level 0 is
        /// accepted unchanged.
        /// </summary>
        public int TheLevel
        {
            get
            {
                return m_nTheLevel ;
            }
            set
            {
                m_nTheLevel = value ;
            }
        }

         
        /// <summary>
        /// Sibling position as given. Nothing here keeps values unique or gap-free among nodes that
        /// share ParentID.
        /// </summary>
        public int TheOrder
        {
            get
            {
                return m_nTheOrder ;
            }
            set
            {
                m_nTheOrder = value ;
            }
        }

         
        /// <summary>
        /// Read as a flag, but any int is kept. Code that tests it with == 1 and code that tests !=
        /// 0 disagree when it holds 2.
        /// </summary>
        public int IsDir
        {
            get
            {
                return m_nIsDir ;
            }
            set
            {
                m_nIsDir = value ;
            }
        }

         
        /// <summary>
        /// Null on a new instance unless Initialize or the setter has run.
        /// </summary>
        public string Caption
        {
            get
            {
                return m_szCaption ;
            }
            set
            {
                m_szCaption = value ;
            }
        }


        public int IsMultiSelect
        {
            get
            {
                return m_nIsMultiSelect ;
            }
            set
            {
                m_nIsMultiSelect = value ;
            }
        }

         
        public int IsSelfExplaned
        {
            get
            {
                return m_nIsSelfExplaned ;
            }
            set
            {
                m_nIsSelfExplaned = value ;
            }
        }

         
        public int IsProgramerContrl
        {
            get
            {
                return m_nIsProgramerContrl ;
            }
            set
            {
                m_nIsProgramerContrl = value ;
            }
        }

         
        /// <summary>
        /// A plain int. BasicSearchCondition.ElementType holds the BasicElementType enum instead,
        /// so moving a value between them needs a cast.
        /// </summary>
        public int BasicElementTypeID
        {
            get
            {
                return m_nBasicElementTypeID ;
            }
            set
            {
                m_nBasicElementTypeID = value ;
            }
        }

         
        /// <summary>
        /// The dot-separated format in the field comment is not checked or split here; any string,
        /// including null, is stored.
        /// </summary>
        public string InputCode
        {
            get
            {
                return m_szInputCode ;
            }
            set
            {
                m_szInputCode = value ;
            }
        }

        /// <summary>
        /// Leaves ints at 0 and both strings null. Call Initialize if empty strings are wanted.
        /// </summary>
        public BasicElementInfo()
        {
        }
    }
        #endregion

    #region 复杂要素
    /// <summary>
    /// Same tree shape as BasicElementInfo, but the name lives in NameStr and it adds
    /// RootIsSingleSelectType. It has no type ID or IsSelfExplaned. Its property is spelled
    /// IsProgramercontrl, not IsProgramerContrl, so code that maps both classes by name must use
    /// each spelling.
    /// </summary>
    [Serializable()]
    public class ComplexElementInfo : DbTypeBase 
    {
        //要素ID,Int类型
        private int m_nID;

        //父要素ID,如果不属于目录则为0,Int类型
        private int m_nParentID;

        //业务类别ID,Int类型
        private int m_nUnitID;

        //在当前目录树中要素层次,Int类型
        private int m_nTheLevel;

        //在当前目录树节点中的排序,Int类型
        private int m_nTheOrder;

        //是否目录,Int类型
        private int m_nIsDir;

        //名称,String类型
        private string m_szNameStr;

        //当为0时，根节点为复合型记录单结点类型,Int类型
        private int m_nRootIsSingleSelectType;

        //是否允许多选,Int类型
        private int m_nIsMultiSelect;

        //是否含有编程控制的内容,Int类型
        private int m_nIsProgramercontrl;

        //拼音.拼音.拼音(简 分隔符:.),String类型
        private string m_szInputCode;

        /// <summary>
        /// Resets all eleven fields. The same null-versus-empty point applies: the constructor
        /// leaves NameStr and InputCode null.
        /// </summary>
        public void Initialize()
        {
            m_nID = 0;
            m_nParentID = 0;
            m_nUnitID = 0;
            m_nTheLevel = 0;
            m_nTheOrder = 0;
            m_nIsDir = 0;
            m_szNameStr = String.Empty;
            m_nRootIsSingleSelectType = 0;
            m_nIsMultiSelect = 0;
            m_nIsProgramercontrl = 0;
            m_szInputCode = String.Empty;
        }

         
        public int ID
        {
            get
            {
                return m_nID ;
            }
            set
            {
                m_nID = value ;
            }
        }

         
        public int ParentID
        {
            get
            {
                return m_nParentID ;
            }
            set
            {
                m_nParentID = value ;
            }
        }

         
        public int UnitID
        {
            get
            {
                return m_nUnitID ;
            }
            set
            {
                m_nUnitID = value ;
            }
        }

         
        public int TheLevel
        {
            get
            {
                return m_nTheLevel ;
            }
            set
            {
                m_nTheLevel = value ;
            }
        }

         
        public int TheOrder
        {
            get
            {
                return m_nTheOrder ;
            }
            set
            {
                m_nTheOrder = value ;
            }
        }

         
        public int IsDir
        {
            get
            {
                return m_nIsDir ;
            }
            set
            {
                m_nIsDir = value ;
            }
        }

         
        public string NameStr
        {
            get
            {
                return m_szNameStr ;
            }
            set
            {
                m_szNameStr = value ;
            }
        }

         
        /// <summary>
        /// Initialize writes 0 here, so a reset object falls into the 0 case the field comment
        /// describes. Set it explicitly after a reset for any other root type.
        /// </summary>
        public int RootIsSingleSelectType
        {
            get
            {
                return m_nRootIsSingleSelectType ;
            }
            set
            {
                m_nRootIsSingleSelectType = value ;
            }
        }

         
        public int IsMultiSelect
        {
            get
            {
                return m_nIsMultiSelect ;
            }
            set
            {
                m_nIsMultiSelect = value ;
            }
        }

         
        /// <summary>
        /// Lowercase "c" in the name, unlike the basic element class.
        /// </summary>
        public int IsProgramercontrl
        {
            get
            {
                return m_nIsProgramercontrl ;
            }
            set
            {
                m_nIsProgramercontrl = value ;
            }
        }

         
        public string InputCode
        {
            get
            {
                return m_szInputCode ;
            }
            set
            {
                m_szInputCode = value ;
            }
        }

        /// <summary>
        /// No defaults are applied; call Initialize for empty strings.
        /// </summary>
        public ComplexElementInfo()
        {
        }
    }
        #endregion

    #region 要素查询条件
    /// <summary>
    /// A full-text search option: how terms combine, plus an optional paragraph to limit the search
    /// to.
    /// </summary>
    [Serializable()]
    public class FullTextSearchCondition : DbTypeBase
    {
        // 全文检索类型
        private SearchType m_szSearchType;
        // 检索的章节名称
        private string m_szParagraphName;

        /// <summary>
        /// The only constructor in this code that sets values. A new condition starts as
        /// SearchType.AndSearch with an empty paragraph name rather than null.
        /// </summary>
        public FullTextSearchCondition()
        {
            m_szSearchType = SearchType.AndSearch;
            m_szParagraphName = String.Empty;
        }

        /// <summary>
        /// Backed by m_szSearchType, which holds a SearchType enum despite its string-style prefix.
        /// </summary>
        public SearchType DocSearchType
        {
            get
            {
                return m_szSearchType;
            }
            set
            {
                m_szSearchType = value;
            }
        }

        /// <summary>
        /// Starts empty, not null, so callers can test Length without a null check, unless they
        /// later set it to null.
        /// </summary>
        public string ParagraphName
        {
            get
            {
                return m_szParagraphName;
            }
            set
            {
                m_szParagraphName = value;
            }
        }
    }

    /// <summary>
    /// One criterion against a basic element, identified by ID, name or alias. Text matches use the
    /// string values and numeric matches use LowerLimit and UpperLimit. Its fields follow the
    /// properties and start at 0 or null, except the two limits.
    /// </summary>
    [Serializable()]
    public class BasicSearchCondition : DbTypeBase 
    {

        /// <summary>
        /// Starts at 0; nothing requires it to agree with BasicElementName or Alias.
        /// </summary>
        public int BasicElementID
        {
            get
            {
                return m_nBasicElementID ;
            }
            set
            {
                m_nBasicElementID = value ;
            }
        }

        public string BasicElementName
        {
            get
            {
                return m_szBasicElementName ;
            }
            set
            {
                m_szBasicElementName = value ;
            }
        }

        /// <summary>
        /// A second text for the element, set independently of BasicElementName.
        /// </summary>
        public string Alias
        {
            get
            {
                return m_szAlias;
            }
            set
            {
                m_szAlias = value;
            }
        }

        /// <summary>
        /// Enum-typed, unlike BasicElementInfo.BasicElementTypeID, and starts at the enum's zero
        /// value.
        /// </summary>
        public BasicElementType ElementType
        {
            get
            {
                return m_nBasicElementType ;
            }
            set
            {
                m_nBasicElementType = value ;
            }
        }
        
        /// <summary>
        /// Null by default, while FullTextSearchCondition starts its paragraph name as empty.
        /// Callers that treat both alike must allow for both.
        /// </summary>
        public string ParagraphName
        {
            get
            {
                return m_szParagraphName ;
            }
            set
            {
                m_szParagraphName = value ;
            }
        }

        /// <summary>
        /// Kept apart from StrValue; setting one leaves the other unchanged.
        /// </summary>
        public string BasicElementValue
        {
            get
            {
                return m_szBasicElementValue ;
            }
            set
            {
                m_szBasicElementValue = value ;
            }
        }

        public string StrValue
        {
            get
            {
                return m_szStrValue ;
            }
            set
            {
                m_szStrValue = value ;
            }
        }

        /// <summary>
        /// Starts at -0.0001F from its field initializer, not 0, so a reader that never set it gets
        /// -0.0001. An explicit 0 stays a different value.
        /// </summary>
        public float LowerLimit
        {
            get
            {
                return m_fLowerLimit ;
            }
            set
            {
                m_fLowerLimit = value ;
            }
        }

        /// <summary>
        /// Same -0.0001F start as LowerLimit. The class does not check LowerLimit &lt;= UpperLimit,
        /// so a range of 10 to 5 is stored as given.
        /// </summary>
        public float UpperLimit
        {
            get
            {
                return m_fUpperLimit ;
            }
            set
            {
                m_fUpperLimit = value ;
            }
        }

        private int m_nBasicElementID;

        private string m_szBasicElementName;

        private string m_szAlias;
        
        private string m_szParagraphName;

        private BasicElementType m_nBasicElementType;

        private string m_szBasicElementValue;

        private string m_szStrValue;

        /// <summary>
        /// Field initializers run before the empty constructor body, so every new instance gets
        /// this value, including those made by the parameterless constructor.
        /// </summary>
        private float m_fLowerLimit = -0.0001F;

        private float m_fUpperLimit = -0.0001F;

        public BasicSearchCondition()
        {
        }
    }

    /// <summary>
    /// One criterion against a complex element: the chosen item text, free element text and an int
    /// position. The empty constructor leaves the strings null and CurrentIdx 0.
    /// </summary>
    [Serializable()]
    public class ComplexSearchCondition : DbTypeBase 
    {
        public string ParagraphName
        {
            get
            {
                return m_szParagraphName ;
            }
            set
            {
                m_szParagraphName = value ;
            }
        }

        /// <summary>
        /// Starts at 0 and is not checked against ComplexElementName.
        /// </summary>
        public int ComplexElementID
        {
            get
            {
                return m_nComplexElementID ;
            }
            set
            {
                m_nComplexElementID = value ;
            }
        }

        public string ComplexElementName
        {
            get
            {
                return m_szComplexElementName ;
            }
            set
            {
                m_szComplexElementName = value ;
            }
        }

        /// <summary>
        /// Held apart from ElementText; neither setter updates the other.
        /// </summary>
        public string SelectedItem
        {
            get
            {
                return m_szSelectedItem ;
            }
            set
            {
                m_szSelectedItem = value ;
            }
        }

        public string ElementText
        {
            get
            {
                return m_szElementText ;
            }
            set
            {
                m_szElementText = value ;
            }
        }

        /// <summary>
        /// No bounds check. 0 is both the default and a valid-looking position, so an unset value
        /// looks the same as index 0.
        /// </summary>
        public int CurrentIdx
        {
            get
            {
                return m_nCurrentIdx ;
            }
            set
            {
                m_nCurrentIdx = value ;
            }
        }

        private string m_szParagraphName;

        private int m_nComplexElementID;

        private string m_szComplexElementName;

        private string m_szSelectedItem;

        private int m_nCurrentIdx;

        private string m_szElementText;

        public ComplexSearchCondition()
        {
        }
    }

    #endregion

    #region 基本要素下拉列表项

    /// <summary>
    /// Holds a single drop-down entry, not a collection: the owning element ID, a position and the
    /// text in three forms.
    /// </summary>
    [Serializable()]
    public class BasicSelectElementItemList : DbTypeBase 
    {
        /// <summary>
        /// Ties the entry to its element. With Idx it places the entry, but nothing here keeps the
        /// pair unique.
        /// </summary>
        private int m_nBasicSelectElementID;

        private int m_nIdx;

        private string m_szItemText;

        //简拼
        private string m_szItemTextHeadPy;
        //全拼
        private string m_szItemTextFullPy;

        public int BasicSelectElementID
        {
            get
            {
                return m_nBasicSelectElementID ;
            }
            set
            {
                m_nBasicSelectElementID = value ;
            }
        }

        /// <summary>
        /// Order within the element's entries, stored as given; duplicates or gaps are not
        /// detected.
        /// </summary>
        public int Idx
        {
            get
            {
                return m_nIdx ;
            }
            set
            {
                m_nIdx = value ;
            }
        }

        /// <summary>
        /// Setting this does not recompute ItemTextHeadPy or ItemTextFullPy, so the three can drift
        /// apart unless the caller sets all of them.
        /// </summary>
        public string ItemText
        {
            get
            {
                return m_szItemText ;
            }
            set
            {
                m_szItemText = value ;
            }
        }

        /// <summary>
        /// Stored text, not derived from ItemText. It is null on a new instance.
        /// </summary>
        public string ItemTextHeadPy
        {
            get
            {
                return m_szItemTextHeadPy;
            }
            set
            {
                m_szItemTextHeadPy = value;
            }
        }

        /// <summary>
        /// Like the short form, kept only as given and null until set.
        /// </summary>
        public string ItemTextFullPy
        {
            get
            {
                return m_szItemTextFullPy;
            }
            set
            {
                m_szItemTextFullPy = value;
            }
        }


        public BasicSelectElementItemList()
        {
        }
    }
		
    #endregion

    #region 基本要素数据字典

    /// <summary>
    /// Links a basic element to a table ID, a field name and a SQL text used to fetch its values.
    /// Every field starts at 0 or null.
    /// </summary>
    [Serializable()]
    public class BasicDicElementInfo : DbTypeBase {
        private int m_nBasicDicElementID;

        private int m_nTableID;

        private string m_szUseFieldName;

        private string m_szSelectSQL;

        public int BasicDicElementID
        {
            get
            {
                return m_nBasicDicElementID ;
            }
            set
            {
                m_nBasicDicElementID = value ;
            }
        }

        public int TableID
        {
            get
            {
                return m_nTableID ;
            }
            set
            {
                m_nTableID = value ;
            }
        }

        /// <summary>
        /// A field name as plain text; nothing here checks that it exists in the table that TableID
        /// names.
        /// </summary>
        public string UseFieldName
        {
            get
            {
                return m_szUseFieldName ;
            }
            set
            {
                m_szUseFieldName = value ;
            }
        }


        /// <summary>
        /// Held as plain text; this class neither builds nor runs it.
        /// </summary>
        public string SelectSQL
        {
            get
            {
                return m_szSelectSQL ;
            }
            set
            {
                m_szSelectSQL = value ;
            }
        }

        public BasicDicElementInfo()
        {

        }
    }
    #endregion

    #region 基本要素同义别名

    /// <summary>
    /// One alias of a basic element. Several instances with the same BasicElementID and different
    /// Idx values make up the alias set.
    /// </summary>
    [Serializable()]
    public class BasicElementAliasNameList : DbTypeBase  {
        private int m_nBasicElementID;

        private int m_nIdx;

        private string m_szAliasName;

        public int BasicElementID
        {
            get
            {
                return m_nBasicElementID ;
            }
            set
            {
                m_nBasicElementID = value ;
            }
        }

        /// <summary>
        /// Orders aliases of one element; nothing here stops two entries from sharing a position.
        /// </summary>
        public int Idx
        {
            get
            {
                return m_nIdx ;
            }
            set
            {
                m_nIdx = value ;
            }
        }

        /// <summary>
        /// Null until set. Duplicate alias texts are accepted.
        /// </summary>
        public string AliasName
        {
            get
            {
                return m_szAliasName;
            }
            set
            {
                m_szAliasName = value;
            }
        }

        public BasicElementAliasNameList()
        {
        }
    }
    #endregion

    #region 章节标题段落

     //章节标题段落定义结构
		[Serializable()]
        public class ParagraphDefine : DbTypeBase {

            /// <summary>
            /// 章节标题ID
            /// </summary>
            private int m_nID;

            /// <summary>
            /// 父ID
            /// </summary>
            private int m_nParentID;

            //段落层次
            private int m_nTheLevel;

            /// <summary>
            /// 同级次序
            /// </summary>
            private int m_nTheOrder;

            /// <summary>
            /// 是否为章节目录
            /// </summary>
            private int m_nIsDir;

            /// <summary>
            /// 名称
            /// </summary>
            private string m_szNameStr;

            /// <summary>
            /// 备注
            /// </summary>
            private string m_szMemo;

            /// <summary>
            /// 拼音
            /// </summary>
            private string m_szInputCode;

            /// <summary>
            /// ParagraphDefine uses the same tree fields as the element classes: ID, ParentID,
            /// TheLevel, TheOrder and IsDir. Each is stored as given, and changing one does not
            /// adjust the others.
            /// </summary>
            public int ID
            {
                get
                {
                    return m_nID;
                }
                set
                {
                    m_nID = value;
                }
            }

            public int ParentID
            {
                get
                {
                    return m_nParentID;
                }
                set
                {
                    m_nParentID = value;
                }
            }

            public int TheLevel
            {
                get
                {
                    return m_nTheLevel;
                }
                set
                {
                    m_nTheLevel = value;
                }
            }

            public int TheOrder
            {
                get
                {
                    return m_nTheOrder;
                }
                set
                {
                    m_nTheOrder = value;
                }
            }

            /// <summary>
            /// An int flag like IsDir in the element classes, so any value is kept.
            /// </summary>
            public int IsDir
            {
                get
                {
                    return m_nIsDir;
                }
                set
                {
                    m_nIsDir = value;
                }
            }

            public string NameStr
            {
                get
                {
                    return m_szNameStr;
                }
                set
                {
                    m_szNameStr = value;
                }
            }

            /// <summary>
            /// Free text with no length or format rule, null until set.
            /// </summary>
            public string Memo
            {
                get
                {
                    return m_szMemo;
                }
                set
                {
                    m_szMemo = value;
                }
            }

            /// <summary>
            /// Not derived from NameStr; changing the name leaves it unchanged.
            /// </summary>
            public string InputCode
            {
                get
                {
                    return m_szInputCode;
                }
                set
                {
                    m_szInputCode = value;
                }
            }

            /// <summary>
            /// No Initialize here; NameStr, Memo and InputCode stay null until set.
            /// </summary>
            public ParagraphDefine()
            {
            }
        }
        #endregion

    #region 基本要素录入类型

    /// <summary>
    /// Input limits for a basic element. Each Use flag is stored apart from its range value. The
    /// class does not compare MinRange with MaxRange or test DefaultValue against either.
    /// </summary>
    [Serializable()]
    public class BasicInputElementInfo : DbTypeBase  {
		    //基本录入要素ID,Int类型
		    private int m_nBasicInputElementID;

		    //默认值,String类型
		    private string m_szDefaultValue;

		    //是否为数值类型,Int类型
		    private int m_nIsNumberType;

		    //是否最大范围,Int类型
		    private int m_nInput_UseMaxRange;

		    //最大范围值,Float类型
		    private float m_fInput_MaxRange;

		    //是否最小范围,Int类型
		    private int m_nInput_UseMinRange;

		    //最小范围值,Float类型
		    private float m_fInput_MinRange;

            /// <summary>
            /// Starts at 0 like every other int field here.
            /// </summary>
            public int BasicInputElementID
            {
                get
                {
                    return m_nBasicInputElementID ;
                }
                set
                {
                    m_nBasicInputElementID = value ;
                }
            }

            /// <summary>
            /// A string even when IsNumberType is set, so a caller must parse it; a value such as
            /// "abc" is accepted.
            /// </summary>
            public string DefaultValue
            {
                get
                {
                    return m_szDefaultValue ;
                }
                set
                {
                    m_szDefaultValue = value ;
                }
            }

            /// <summary>
            /// Changing it does not convert or clear DefaultValue or the ranges.
            /// </summary>
            public int IsNumberType
            {
                get
                {
                    return m_nIsNumberType ;
                }
                set
                {
                    m_nIsNumberType = value ;
                }
            }

            /// <summary>
            /// A limit of 0 and an unused limit look alike in the value field, so callers read this
            /// flag rather than the value to decide whether a maximum applies.
            /// </summary>
            public int Input_UseMaxRange
            {
                get
                {
                    return m_nInput_UseMaxRange ;
                }
                set
                {
                    m_nInput_UseMaxRange = value ;
                }
            }

            /// <summary>
            /// A float keeps about seven significant digits. Setting 1234567.89 stores 1234567.875,
            /// because floats between 2^20 and 2^21 step by 0.125.
            /// </summary>
            public float Input_MaxRange
            {
                get
                {
                    return m_fInput_MaxRange ;
                }
                set
                {
                    m_fInput_MaxRange = value ;
                }
            }

            public int Input_UseMinRange
            {
                get
                {
                    return m_nInput_UseMinRange ;
                }
                set
                {
                    m_nInput_UseMinRange = value ;
                }
            }

            /// <summary>
            /// Same float precision as Input_MaxRange.
            /// </summary>
            public float Input_MinRange
            {
                get
                {
                    return m_fInput_MinRange ;
                }
                set
                {
                    m_fInput_MinRange = value ;
                }
            }

            /// <summary>
            /// Both flags and both limits start at 0 and DefaultValue starts null.
            /// </summary>
            public BasicInputElementInfo()
            {

            }
        }
    #endregion

    #region 基本要素与文档类型关系

    /// <summary>
    /// Pairs an element alias and value with a document title, type and ID. All five are strings,
    /// so "007" and "7" count as different document IDs when compared as text.
    /// </summary>
    [Serializable()]
    public class ElementDocInfo : DbTypeBase  
    {
        private string m_szElementAias;

        private string m_szElementValue;

        private string m_szDocTitle;

        private string m_szDocTypeID;

        private string m_szDocID;

        /// <summary>
        /// Returns m_szElementAias unchanged, null on a new instance.
        /// </summary>
        public string ElementAias
        {
            get
            {
                    return m_szElementAias ;
            }
            set
            {
                m_szElementAias = value ;
            }
        }

        public string ElementValue
        {
            get
            {
                return m_szElementValue ;
            }
            set
            {
                m_szElementValue = value ;
            }
        }

        public string DocTitle
        {
            get
            {
                return m_szDocTitle ;
            }
            set
            {
                m_szDocTitle = value ;
            }
        }

        /// <summary>
        /// A string, unlike the int IDs of the element classes, so code joining the two must
        /// convert.
        /// </summary>
        public string DocTypeID
        {
            get
            {
                return m_szDocTypeID ;
            }
            set
            {
                m_szDocTypeID = value ;
            }
        }

        /// <summary>
        /// Held as text; no numeric form is checked or kept.
        /// </summary>
        public string DocID
        {
            get
            {
                return m_szDocID ;
            }
            set
            {
                m_szDocID = value ;
            }
        }

        public ElementDocInfo()
        {

        }
    }
    #endregion

    #region 导入配置

    /// <summary>
    /// 导入配置对应的实体
    /// </summary>
    [Serializable()]
    public class ImportConfigInfo : DbTypeBase {

        /// <summary>
        /// Starts empty rather than null through its field initializer.
        /// </summary>
        public string UserID
        {
            get
            {
                return m_szUserID;
            }
            set
            {
                m_szUserID = value;
            }
        }

        /// <summary>
        /// Reads and writes m_szImportTyle, which has no initializer. A new instance returns null
        /// here while UserID, ConfigName and both formats return empty strings, so callers need a
        /// null check before using its string members.
        /// </summary>
        public string ImportType
        {
            get
            {
                return m_szImportTyle;
            }
            set
            {
                m_szImportTyle = value;
            }
        }
        /// <summary>
        /// Starts at 0; nothing keeps numbers unique per user.
        /// </summary>
        public int ConfigNo
        {
            get
            {
                return m_nConfigNo;
            }
            set
            {
                m_nConfigNo = value;
            }
        }

        public string ConfigName
        {
            get
            {
                return m_szConfigName;
            }
            set
            {
                m_szConfigName = value;
            }
        }

        /// <summary>
        /// A plain string; the class neither parses nor validates it.
        /// </summary>
        public string PromaryFormat
        {
            get
            {
                return m_szPromaryFormat;
            }
            set
            {
                m_szPromaryFormat = value;
            }
        }
        /// <summary>
        /// Independent of PromaryFormat; setting one leaves the other as it was.
        /// </summary>
        public string SecendFormat
        {
            get
            {
                return m_szSecendFormat;
            }
            set
            {
                m_szSecendFormat = value;
            }
        }
        /// <summary>
        /// These initializers run on each construction, before the empty constructor body, so four
        /// of the five strings start empty.
        /// </summary>
        private string m_szUserID = string.Empty;
        private string m_szImportTyle;
        private int m_nConfigNo;
        private string m_szConfigName = string.Empty;
        private string m_szPromaryFormat = string.Empty;
        private string m_szSecendFormat = string.Empty;

        /// <summary>
        /// Adds nothing beyond the field initializers; ImportType stays null and ConfigNo 0 until
        /// set.
        /// </summary>
        public ImportConfigInfo()
        {
        }
    }
    #endregion

    #endregion
}

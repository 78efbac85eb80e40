/*
 * Maps rows of the cm_dish_category table to objects. The class-level attribute names the table,
 * and each property's attribute names its column and MySQL type. The class holds only backing
 * fields and accessors, adding category data to what CmChain supplies.
 */
namespace MyModel
{
    /// <summary>
    ///菜品分类
    /// </summary>
    [TableProperty("cm_dish_category")]
    public class CmDishCategory : CmChain
    {
        
        /// <summary>
        /// Like the other string fields here, this starts as null, so a new instance has no ID
        /// until one is assigned.
        /// </summary>
        private string _categoryId;
        /// <summary>
        ///分类ID
        /// </summary>
        [TableProperty("category_id", MySqlDbType.Varchar)]
        public string categoryId{ 
            get{ return _categoryId;}
            set{ _categoryId=value;}
        }
        
        private string _categoryName;
        /// <summary>
        ///类型名称
        /// </summary>
        [TableProperty("category_name", MySqlDbType.Varchar)]
        public string categoryName{ 
            get{ return _categoryName;}
            set{ _categoryName=value;}
        }
        
        private string _categoryLevel;
        /// <summary>
        ///分类等级
        /// </summary>
        [TableProperty("category_level", MySqlDbType.Varchar)]
        public string categoryLevel{ 
            get{ return _categoryLevel;}
            set{ _categoryLevel=value;}
        }
        
        /// <summary>
        /// A plain ID string; the class itself keeps no reference to a parent object and does no
        /// lookup.
        /// </summary>
        private string _parentCategoryId;
        /// <summary>
        ///父分类ID
        /// </summary>
        [TableProperty("parent_category_id", MySqlDbType.Varchar)]
        public string parentCategoryId{ 
            get{ return _parentCategoryId;}
            set{ _parentCategoryId=value;}
        }
        
        private string _foreignName;
        /// <summary>
        ///外文名
        /// </summary>
        [TableProperty("foreign_name", MySqlDbType.Varchar)]
        public string foreignName{ 
            get{ return _foreignName;}
            set{ _foreignName=value;}
        }
        
        private string _categoryCode;
        /// <summary>
        ///代码
        /// </summary>
        [TableProperty("category_code", MySqlDbType.Varchar)]
        public string categoryCode{ 
            get{ return _categoryCode;}
            set{ _categoryCode=value;}
        }
        
        /// <summary>
        /// An int that defaults to 0, so ordering by this value puts a new, unset category before
        /// one with showSeq 1.
        /// </summary>
        private int _showSeq;
        /// <summary>
        ///显示顺序
        /// </summary>
        [TableProperty("show_seq", MySqlDbType.Int)]
        public int showSeq{ 
            get{ return _showSeq;}
            set{ _showSeq=value;}
        }
        
        private string _sysdataType;
        /// <summary>
        ///系统自带类型
        /// </summary>
        [TableProperty("sysdata_type", MySqlDbType.Varchar)]
        public string sysdataType{ 
            get{ return _sysdataType;}
            set{ _sysdataType=value;}
        }
        
        private string _enableStatus;
        /// <summary>
        ///启用状态
        /// </summary>
        [TableProperty("enable_status", MySqlDbType.Varchar)]
        public string enableStatus{ 
            get{ return _enableStatus;}
            set{ _enableStatus=value;}
        }
        
        /// <summary>
        /// Defaults to false, so a new category counts as not a wine item until this is set.
        /// </summary>
        private bool _isWine;
        /// <summary>
        ///是否酒水
        /// </summary>
        [TableProperty("is_wine", MySqlDbType.Varchar)]
        public bool isWine{ 
            get{ return _isWine;}
            set{ _isWine=value;}
        }
    }
}

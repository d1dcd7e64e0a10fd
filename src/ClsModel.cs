/*
 * Plain field-only records that CDBUtil.select fills by column name, one class per menu table:
 * items, departments, groups, product levels and prices.
 */
namespace ClsModel
{
    public class ClsMenuItemModel
    {
        /// <summary>
        /// MenuDeptID and ProductLevelID link an item to its department and level; genTable joins
        /// on them.
        /// </summary>
        public int ProductID, MenuDeptID, ProductLevelID;
        public string ProductCode, ProductName, MenuImage;
    }

    public class ClsMenuDeptModel
    {
        public int MenuDeptID, MenuGroupID;
        public string MenuDeptName;
    }

    public class ClsMenuGroupModel
    {
        public int MenuGroupID;
        public string MenuGroupName;
    }

    public class ClsProductLevelModel
    {
        public int ProductLevelID;
        public string ProductLevelName;
    }

    public class ClsProductPriceModel
    {
        public int ProductID;
        public decimal ProductPrice;
    }
}

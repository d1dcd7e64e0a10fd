/*
 * Thin query wrappers, one per menu table, each passing a connection and an id to CDBUtil.select
 * and returning the rows as model objects. Each query treats a sentinel id as no filter, so one
 * method serves both the full list and a single-id lookup.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;
using ClsModel;

namespace ClsService
{
    public class MenuItemService
    {
        public List<ClsMenuItemModel> getMenuItemByDeptID(CDBUtil db, MySqlConnection conn, int deptId, int productLevelId)
        {
            // Either filter is off when its id is 0: deptId 0 with productLevelId 3 returns items
            // of every department at level 3, sorted by ProductID.
            return db.select<ClsMenuItemModel>(conn, "SELECT * FROM MenuItem WHERE (@p0 = 0 OR MenuDeptID = @p0) AND (@p1 = 0 OR ProductLevelID = @p1) ORDER BY ProductID", deptId, productLevelId);
        }
    }

    public class MenuDeptService
    {
        public List<ClsMenuDeptModel> getMenuDept(CDBUtil db, MySqlConnection conn, int deptId)
        {
            return db.select<ClsMenuDeptModel>(conn, "SELECT * FROM MenuDept WHERE @p0 = 0 OR MenuDeptID = @p0", deptId);
        }
    }

    public class MenuGroupService
    {
        public List<ClsMenuGroupModel> getMenuGroup(CDBUtil db, MySqlConnection conn, int groupId)
        {
            return db.select<ClsMenuGroupModel>(conn, "SELECT * FROM MenuGroup WHERE @p0 = 0 OR MenuGroupID = @p0", groupId);
        }
    }

    public class ProductLevelService
    {
        public List<ClsProductLevelModel> getProductLevel(CDBUtil db, MySqlConnection conn, int productLevelId)
        {
            return db.select<ClsProductLevelModel>(conn, "SELECT * FROM ProductLevel WHERE @p0 = 0 OR ProductLevelID = @p0", productLevelId);
        }
    }

    public class ProductPriceService
    {
        public List<ClsProductPriceModel> getProductPriceByProductID(CDBUtil db, MySqlConnection conn, int productId)
        {
            // Here the no-filter value is -1 rather than 0, so passing 0 looks for ProductID 0.
            return db.select<ClsProductPriceModel>(conn, "SELECT * FROM ProductPrice WHERE @p0 = -1 OR ProductID = @p0", productId);
        }
    }
}

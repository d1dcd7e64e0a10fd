/*
 * Renders an ASP.NET page listing menu items as an HTML table, filtered by department, group and
 * product level from the query string and labelled in the session's language. Each load sets a
 * default language, makes sure the menu image folder exists, opens a MySQL connection and loads
 * the localized labels. Only on the first request does it query the services and pass their lists
 * to genTable, whose HTML goes into the result element. callLanguageXml must run before
 * createTableMenuItem because the table uses txtLabel.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using POSMySQL.POSControl;
using ClsGenTable;
using ClsService;
using ClsModel;

using pRoMiSeLanguage;

public class MenuItemSetting_listMenuItem : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label Label1;
    protected HtmlGenericControl result;
    protected HtmlForm frmMenuItemSetting;

    CDBUtil db = new CDBUtil();
    MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection();

    MenuItemService menuItemService = new MenuItemService();
    MenuDeptService menuDeptService = new MenuDeptService();
    MenuGroupService menuGroupService = new MenuGroupService();
    ProductLevelService productLevelService = new ProductLevelService();
    ProductPriceService priceService = new ProductPriceService();

    genTable generate = new genTable();
    string PhysicalPath = "";
    string FolderName = "";
    /// <summary>
    /// Holds ten localized strings, in order, filled by callLanguageXml and passed to the table
    /// generator.
    /// </summary>
    List<string> txtLabel = new List<string>();

    protected void connectDB()
    {
        string DBServer = System.Configuration.ConfigurationManager.AppSettings["DBServer"].ToString();
        string DBName = System.Configuration.ConfigurationManager.AppSettings["DBName"].ToString();
        conn = db.EstablishConnection(DBServer, DBName);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Falls back to language 2 when the session has none, so the null check below always
        // passes.
        if (Session["LangID"] == null)
        {
            Session["LangID"] = 2;
        }

        PhysicalPath = Request.PhysicalApplicationPath;
        FolderName = "Resources/Shop/MenuImage";
        if (Session["LangID"] != null)
        {
            int lang = Convert.ToInt32(Session["LangID"]);

            // Creates the menu image folder under the application root when it is missing.
            string dir = PhysicalPath + FolderName;
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }

            connectDB();
            callLanguageXml();

            if (!IsPostBack)
            {
                result.InnerHtml = createTableMenuItem(lang, PhysicalPath, FolderName);
            }
        }
    }

    protected string createTableMenuItem(int lang, string PhysicalPath, string FolderName)
    {
        // A filter missing from the query string stays 0 and page stays 1; a non-numeric value
        // makes Convert.ToInt32 throw a FormatException.
        int productLevelId = 0;
        int groupId = 0;
        int deptId = 0;
        int page = 1;

        if (Request.QueryString.Get("productLevelId") != null)
        {
            productLevelId = Convert.ToInt32(Request.QueryString.Get("productLevelId"));
        }
        if (Request.QueryString.Get("groupId") != null)
        {
            groupId = Convert.ToInt32(Request.QueryString.Get("groupId"));
        }
        if (Request.QueryString.Get("deptId") != null)
        {
            deptId = Convert.ToInt32(Request.QueryString.Get("deptId"));
        }

        List<ClsMenuItemModel> menuItemList = menuItemService.getMenuItemByDeptID(db, conn, deptId, productLevelId);
        List<ClsMenuDeptModel> menuDeptList = menuDeptService.getMenuDept(db, conn, deptId);
        List<ClsMenuGroupModel> menuGroupList = menuGroupService.getMenuGroup(db, conn, groupId);
        List<ClsProductLevelModel> productLevelList = productLevelService.getProductLevel(db, conn, productLevelId);
        List<ClsProductPriceModel> priceList = priceService.getProductPriceByProductID(db, conn, -1);

        // The page number is not used by any query; it only goes to the generator.
        if (Request.QueryString.Get("page") != null)
        {
            page = Convert.ToInt32(Request.QueryString.Get("page"));
        }

        return generate.createMenuItemTable(menuItemList, menuDeptList, menuGroupList, productLevelList, priceList, txtLabel, lang, page, PhysicalPath, FolderName);
    }

    protected void callLanguageXml()
    {
        int lang = Convert.ToInt32(Session["LangID"]);
        string FileName = "Language05.xml";
        string LanguageSetting = Request.PhysicalApplicationPath;
        LanguageSetting += "\\Resources\\";
        LanguageSetting += FileName;

        // Reads entries for the current language from Language05.xml under Resources; at least
        // eleven are needed, or the indexing below throws.
        List<Language_Data> li = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(40006, -1, -1, lang, LanguageSetting);
        // li[0] goes to Label1, and li[1] to li[10] become txtLabel[0] to txtLabel[9]; inserting
        // at rising indexes into the empty list works like appending.
        Label1.Text = li[0].Lang;
        txtLabel.Insert(0, li[1].Lang);
        txtLabel.Insert(1, li[2].Lang);
        txtLabel.Insert(2, li[3].Lang);
        txtLabel.Insert(3, li[4].Lang);
        txtLabel.Insert(4, li[5].Lang);
        txtLabel.Insert(5, li[6].Lang);
        txtLabel.Insert(6, li[7].Lang);
        txtLabel.Insert(7, li[8].Lang);
        txtLabel.Insert(8, li[9].Lang);
        txtLabel.Insert(9, li[10].Lang);
    }
}

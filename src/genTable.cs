/*
 * Builds one HTML table page of menu items by joining them with department, group, level and price
 * lists, then adds previous and next links that keep the request's query. Rows come twenty per
 * page, and the label list supplies headers, empty-page text and link texts.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Web;
using ClsModel;

namespace ClsGenTable
{
    public class genTable
    {
        const int pageSize = 20;

        public string createMenuItemTable(List<ClsMenuItemModel> menuItemList, List<ClsMenuDeptModel> menuDeptList, List<ClsMenuGroupModel> menuGroupList, List<ClsProductLevelModel> productLevelList, List<ClsProductPriceModel> priceList, List<string> txtLabel, int lang, int page, string PhysicalPath, string FolderName)
        {
            // Inner joins drop an item whose department, group or level has no match; the first
            // price with its ProductID fills the last cell, or it stays empty.
            List<string[]> rows = (from item in menuItemList
                join dept in menuDeptList on item.MenuDeptID equals dept.MenuDeptID
                join menuGroup in menuGroupList on dept.MenuGroupID equals menuGroup.MenuGroupID
                join level in productLevelList on item.ProductLevelID equals level.ProductLevelID
                let price = priceList.Find(p => p.ProductID == item.ProductID)
                select new string[] { FolderName + "/" + item.MenuImage, item.ProductCode, item.ProductName, dept.MenuDeptName, menuGroup.MenuGroupName, level.ProductLevelName, price == null ? "" : price.ProductPrice.ToString() }).ToList();
            // Page is 1-based: page 2 skips 20 rows and takes the next 20. The image cell is
            // filled only when the file exists under PhysicalPath.
            List<string> pageRows = rows.Skip((page - 1) * pageSize).Take(pageSize).Select(row => "<tr><td>" + (File.Exists(PhysicalPath + row[0]) ? "<img src=\"" + row[0] + "\" />" : "") + "</td><td>" + string.Join("</td><td>", row, 1, 6) + "</td></tr>").ToList();

            // txtLabel needs at least ten entries: 0 to 6 are headers, 7 fills an empty page, 8
            // and 9 label the links.
            string html = "<table><tr><th>" + string.Join("</th><th>", txtLabel.GetRange(0, 7)) + "</th></tr>" + (pageRows.Count == 0 ? "<tr><td colspan=\"7\">" + txtLabel[7] + "</td></tr>" : string.Concat(pageRows)) + "</table>";
            if (page > 1)
            {
                html += pageLink(page - 1, txtLabel[8]);
            }
            // With 45 rows, page 2 gets a next link since 40 is below 45, but page 3 does not
            // since 60 is not.
            if (page * pageSize < rows.Count)
            {
                html += pageLink(page + 1, txtLabel[9]);
            }
            return html;
        }

        // Keeps the request's other query values.
        string pageLink(int page, string text)
        {
            // Needs a current HTTP request; the parsed collection prints back as an encoded query
            // string with page replaced or added.
            NameValueCollection query = HttpUtility.ParseQueryString(HttpContext.Current.Request.QueryString.ToString());
            query["page"] = page.ToString();
            return " <a href=\"?" + query + "\">" + text + "</a>";
        }
    }
}

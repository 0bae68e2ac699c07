/*
 * Builds the page navigation header as one HTML string: two empty divs followed by a ul with id
 * nav. The four- and five-argument setMenu overloads read the caller's user record. They then walk
 * the top-level sysmenu rows (menuclass = 1, ordered by menuno) and, for each, its menuclass = 2
 * children whose pmenono equals the parent's menuno, nesting those as inner ul lists. A user whose
 * usertype is "0" sees every row, while any other user sees only rows with a matching usermenu
 * record. The two-argument setMenu and setMenuNull return fixed markup without reading any data.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.ashx.Model;
namespace DRAVIDEX
{
    public class Menu
    {
        /// <summary>
        /// Returns a fixed menu: a heading, a home link and one item with a nested list, where only
        /// the home and list-page links use urlpath. urlpath is joined straight onto the relative
        /// page names, so "../" yields "../mainpage.aspx".
        /// </summary>
        public static string setMenu(string username, string urlpath)
        {
            string menulist;
            menulist = "<div class=\"hdrl\"></div><div class=\"hdrr\"></div><h1><a href=\"#\">欢迎使用放射诊疗设备管理系统</a></h1>" +
                       "<ul id=\"nav\">" +
                       "<li ><a href=\"" + urlpath + "mainpage.aspx\">主页</a></li>" +
                       "<li class=\"active\"><a href=\"#\">页面</a>" +
                       "<ul>" +
                       " <li class=\"active\"><a href=\"" + urlpath + "sys/UserList.aspx\">列表页</a></li>" +
                       " <li><a href=\"#\">添加页面</a></li>" +
                       "<li><a href=\"#\">更多</a></li>" +
                       "</ul>" +
                       "</li>" +
                       "</ul>";
            return menulist;
        }

        /// <summary>
        /// menuactive is compared with each top-level menuno to decide which item gets
        /// class="active"; child items never get it. The markup is built by repeated string
        /// concatenation, and each top-level li is closed only after its child list has been
        /// appended, so the nesting stays balanced.
        /// </summary>
        public static string setMenu(string userno, string username,string menuactive, string urlpath)
        {
            string menulist;
            menulist = "<div class=\"hdrl\"></div><div class=\"hdrr\"></div>" +
                       "<ul id=\"nav\">";
            // The user record is read first because its usertype decides which of the two branches
            // renders the menu.
            userinfo_BLL userinfo_bll = new userinfo_BLL();
            userinfo model = userinfo_bll.GetModel(userno);
            // Usertype "0" takes the unfiltered branch: no usermenu lookup is made, so every
            // top-level and child menu row is rendered.
            if (model._usertype.ToString().Equals("0"))
            {
                sysmenu_BLL sysmenu_bll = new sysmenu_BLL();
                sysmenu[] cinfo = sysmenu_bll.GetModelList("menuclass = 1", " menuno ");
                for (int i = 0; i < cinfo.Length; i++)
                {
                    string nameActive = "";
                    // A stored path of exactly "#" stays a bare anchor; any other path gets
                    // urlpath in front, so urlpath "../" with "sys/UserList.aspx" gives
                    // "../sys/UserList.aspx".
                    string urlpath1 = "#";
                    if (!cinfo[i]._urlpath.ToString().Equals(urlpath1))
                    {
                        urlpath1 = urlpath + cinfo[i]._urlpath.ToString();
                    }
                    if (cinfo[i]._menuno.ToString().Equals(menuactive))
                    {
                        nameActive = " class=\"active\" ";
                    }
                    menulist = menulist +
                            "<li " + nameActive + " ><a href=\"" + urlpath1 + "\">" + cinfo[i]._menuname.ToString() + "</a>";
                    // Children are fetched per parent, so one query runs for each top-level row,
                    // with the parent's menuno placed inside the quoted filter and results ordered
                    // by menuno.
                    sysmenu[] dinfo = sysmenu_bll.GetModelList("menuclass = 2 and pmenono = '" + cinfo[i]._menuno.ToString() + "'", " menuno ");

                    // A null result writes no nested list at all, while an empty array still
                    // writes an empty <ul></ul> pair.
                    if (dinfo != null)
                    {
                        menulist = menulist + "<ul>";
                        for (int j = 0; j < dinfo.Length; j++)
                        {
                            // urlpath1 still holds the previous item's link, and the check below
                            // compares the stored path against urlpath1's current value, so it is
                            // reset to "#" before each child.
                            urlpath1 = "#";
                            if (!dinfo[j]._urlpath.ToString().Equals(urlpath1))
                            {
                                urlpath1 = urlpath + dinfo[j]._urlpath.ToString();
                            }
                            menulist = menulist + "<li ><a href=\"" + urlpath1 + "\">" + dinfo[j]._menuname.ToString() + "</a></li>";
                        }
                        menulist = menulist + "</ul>";
                    }
                    menulist = menulist + "</li>";
                }

            }
            else
            {
                // Single quotes are doubled so the user number fits inside the quoted literals of
                // the usermenu filters, e.g. o'k becomes o''k; a null userno becomes an empty
                // string.
                string safeUserno = (userno ?? "").Replace("'", "''");
                sysmenu_BLL sysmenu_bll = new sysmenu_BLL();
                sysmenu[] cinfo = sysmenu_bll.GetModelList("menuclass = 1", " menuno ");
                for (int i = 0; i < cinfo.Length; i++)
                {
                    usermenu_BLL usermenu_bll = new usermenu_BLL();
                    // A count of zero means the user holds no usermenu record for this top-level
                    // menu, so the whole item, children included, is skipped; a child granted
                    // under an ungranted parent is therefore never shown.
                    if (usermenu_bll.GetRecordCount("userno='" + safeUserno + "' and menuno='" + cinfo[i]._menuno.ToString() + "'") == 0)  
                    {
                        continue;
                    }
                    else
                    {
                        string nameActive = "";
                        string urlpath1 = "#";
                        if (!cinfo[i]._urlpath.ToString().Equals(urlpath1))
                        {

                            urlpath1 = urlpath + cinfo[i]._urlpath.ToString();
                        }
                        if (cinfo[i]._menuno.ToString().Equals(menuactive))
                        {
                            nameActive = " class=\"active\" ";
                        }
                        menulist = menulist +
                                 "<li " + nameActive + " ><a href=\"" + urlpath1 + "\">" + cinfo[i]._menuname.ToString() + "</a>";
                        sysmenu[] dinfo = sysmenu_bll.GetModelList("menuclass = 2 and pmenono = '" + cinfo[i]._menuno.ToString() + "'", " menuno ");

                        if (dinfo != null)
                        {
                            menulist = menulist + "<ul>";
                            for (int j = 0; j < dinfo.Length; j++)
                            {
                                usermenu_BLL child_usermenu_bll = new usermenu_BLL();
                                // Each child needs its own usermenu record as well; children
                                // without one are left out, but the surrounding <ul> is written
                                // even when none of them remain.
                                if (child_usermenu_bll.GetRecordCount("userno='" + safeUserno + "' and menuno='" + dinfo[j]._menuno.ToString() + "'") == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    // Reset for the same reason as in the unfiltered branch:
                                    // urlpath1 carries the last link written, either the parent's
                                    // or the previous child's.
                                    urlpath1 = "#";
                                    if (!dinfo[j]._urlpath.ToString().Equals(urlpath1))
                                    {
                                        urlpath1 = urlpath + dinfo[j]._urlpath.ToString();
                                    }
                                    menulist = menulist + "<li ><a href=\"" + urlpath1 + "\">" + dinfo[j]._menuname.ToString() + "</a></li>";
                                }
                            }
                            menulist = menulist + "</ul>";
                        }
                        menulist = menulist + "</li>";
                    }
                }
            }
            // Closes the nav list opened at the start; both branches reach this point.
            menulist = menulist + "</ul>";
            return menulist;
        }

        /// <summary>
        /// Builds the same markup by the same steps as the four-argument overload, with the same
        /// rules for usertype "0", usermenu records, the active item and link prefixes.
        /// </summary>
        public static string setMenu(string userno, string username, string menuactive, string urlpath, string tflag)
        {
            string menulist;
            menulist = "<div class=\"hdrl\"></div><div class=\"hdrr\"></div>" +
                       "<ul id=\"nav\">";
            userinfo_BLL userinfo_bll = new userinfo_BLL();
            userinfo model = userinfo_bll.GetModel(userno);
            if (model._usertype.ToString().Equals("0"))
            {
                sysmenu_BLL sysmenu_bll = new sysmenu_BLL();
                sysmenu[] cinfo = sysmenu_bll.GetModelList("menuclass = 1", " menuno ");
                for (int i = 0; i < cinfo.Length; i++)
                {
                    string nameActive = "";
                    string urlpath1 = "#";
                    if (!cinfo[i]._urlpath.ToString().Equals(urlpath1))
                    {
                        urlpath1 = urlpath + cinfo[i]._urlpath.ToString();
                    }
                    if (cinfo[i]._menuno.ToString().Equals(menuactive))
                    {
                        nameActive = " class=\"active\" ";
                    }
                    menulist = menulist +
                            "<li " + nameActive + " ><a href=\"" + urlpath1 + "\">" + cinfo[i]._menuname.ToString() + "</a>";
                    sysmenu[] dinfo = sysmenu_bll.GetModelList("menuclass = 2 and pmenono = '" + cinfo[i]._menuno.ToString() + "'", " menuno ");

                    if (dinfo != null)
                    {
                        menulist = menulist + "<ul>";
                        for (int j = 0; j < dinfo.Length; j++)
                        {
                            urlpath1 = "#";
                            if (!dinfo[j]._urlpath.ToString().Equals(urlpath1))
                            {
                                urlpath1 = urlpath + dinfo[j]._urlpath.ToString();
                            }
                            menulist = menulist + "<li ><a href=\"" + urlpath1 + "\">" + dinfo[j]._menuname.ToString() + "</a></li>";
                        }
                        menulist = menulist + "</ul>";
                    }
                    menulist = menulist + "</li>";
                }

            }
            else
            {
                string safeUserno = (userno ?? "").Replace("'", "''");
                sysmenu_BLL sysmenu_bll = new sysmenu_BLL();
                sysmenu[] cinfo = sysmenu_bll.GetModelList("menuclass = 1", " menuno ");
                for (int i = 0; i < cinfo.Length; i++)
                {
                    usermenu_BLL usermenu_bll = new usermenu_BLL();
                    if (usermenu_bll.GetRecordCount("userno='" + safeUserno + "' and menuno='" + cinfo[i]._menuno.ToString() + "'") == 0)
                    {
                        continue;
                    }
                    else
                    {
                        string nameActive = "";
                        string urlpath1 = "#";
                        if (!cinfo[i]._urlpath.ToString().Equals(urlpath1))
                        {

                            urlpath1 = urlpath + cinfo[i]._urlpath.ToString();
                        }
                        if (cinfo[i]._menuno.ToString().Equals(menuactive))
                        {
                            nameActive = " class=\"active\" ";
                        }
                        menulist = menulist +
                                 "<li " + nameActive + " ><a href=\""+ urlpath1 + "\">" + cinfo[i]._menuname.ToString() + "</a>";
                        sysmenu[] dinfo = sysmenu_bll.GetModelList("menuclass = 2 and pmenono = '" + cinfo[i]._menuno.ToString() + "'", " menuno ");

                        if (dinfo != null)
                        {
                            menulist = menulist + "<ul>";
                            for (int j = 0; j < dinfo.Length; j++)
                            {
                                usermenu_BLL child_usermenu_bll = new usermenu_BLL();
                                if (child_usermenu_bll.GetRecordCount("userno='" + safeUserno + "' and menuno='" + dinfo[j]._menuno.ToString() + "'") == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    urlpath1 = "#";
                                    if (!dinfo[j]._urlpath.ToString().Equals(urlpath1))
                                    {
                                        urlpath1 = urlpath + dinfo[j]._urlpath.ToString();
                                    }
                                    menulist = menulist + "<li ><a href=\"" + urlpath1 + "\">" + dinfo[j]._menuname.ToString() + "</a></li>";
                                }
                            }
                            menulist = menulist + "</ul>";
                        }
                        menulist = menulist + "</li>";
                    }
                }
            }
            menulist = menulist + "</ul>";
            return menulist;
        }

        /// <summary>
        /// Returns the header with the fixed heading and an empty nav list, so the page shows no
        /// menu entries.
        /// </summary>
        public static string setMenuNull(string urlpath)
        {
            string menulist;
            menulist = "<div class=\"hdrl\"></div><div class=\"hdrr\"></div><h1><a href=\"#\">欢迎使用放射诊疗设备管理系统</a></h1>" +
                       "<ul id=\"nav\"></ul>";
            return menulist;
        }
    }
}

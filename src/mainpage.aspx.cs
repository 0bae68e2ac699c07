/*
 * Acts as the login target and the landing dispatcher. On first load it looks for a post whose
 * rURL field is login.aspx. If one is found, it checks the posted credentials against userinfo,
 * fills the session with the user's number, name, type, region and unit name, and redirects by
 * user type. Otherwise it requires an existing session userno and redirects the same way. Anyone
 * without a session userno is sent back to login.aspx with a message in loginerr, which
 * login.aspx.cs displays.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DRAVIDEX.ashx.Model;
using System.Data;

namespace DRAVIDEX
{
    public partial class mainpage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Set on every load, including postbacks.
            Session["menuactive"] = "10000";
            if (!Page.IsPostBack)
            {
                string[] forms = Request.Form.AllKeys;
                Boolean login = false;
                string userpass = "";
                string userno = "";
                // Form keys are scanned in posted order; userno and userpass are captured only
                // after the rURL key has matched, so fields posted before it are ignored.
                for (int i = 0; i < forms.Length; i++)
                {
                    if (forms[i] == "rURL" && Request.Form.Get(i).ToString() == "login.aspx")
                    {
                        login = true;
                    }
                    if (login)
                    {
                        if (forms[i] == "userno")
                        {
                            userno = Request.Form.Get(i).ToString();
                        }
                        if (forms[i] == "userpass")
                        {
                            userpass = Request.Form.Get(i).ToString();
                        }
                    }
                }
                if (login)
                {
                    // All session keys are blanked first, so a failed attempt leaves no earlier
                    // user logged in.
                    Session["userno"] = "";
                    Session["username"] = "";
                    Session["loginerr"] = "";
                    Session["usertype"] = "";
                    Session["usermenu"] = "";
                    Session["ssdq"] = "";
                    Session["ssjg"] = "";

                    ashx.BLL.userinfo_BLL userinfo = new ashx.BLL.userinfo_BLL();
                    // The posted userno value is matched against the username column with quotes
                    // doubled, and only the first match is used.
                    ashx.Model.userinfo[] userlist = userinfo.GetModelList("username='" + userno.Replace("'", "''") + "'");
                    if (userlist == null || userlist.Length == 0)
                    {
                        Session["loginerr"] = "用户名不存在！";
                        // Response.Redirect ends the response by default, so the rest of the
                        // handler does not run.
                        Response.Redirect("./login.aspx");
                    }
                    else
                    {
                        ashx.Model.userinfo user = userlist[0];
                        // String.Equals makes an exact, case-sensitive comparison with the stored
                        // value.
                        if (user._userpass.ToString().Equals(userpass))
                        {
                            Session["userno"] = user._userno.ToString();
                            Session["username"] = user._username.ToString();
                            Session["usertype"] = user._usertype.ToString();
                            Session["ssdq"] = user._ssdq.ToString();
                            Session["ssjg"] = user._ssjg.ToString();
                            // jgdm receives the same value as ssjg.
                            Session["jgdm"] = user._ssjg.ToString();

                            // Types 0 and 1 get the centre name, type 2 appends its region name
                            // from zd_ssdq, type 3 uses the unit name from yljginfo, and any other
                            // type gets an empty name.
                            if (user._usertype <= 1)
                            {
                                Session["dwmc"] = "示例监管中心";
                            }
                            else if (user._usertype == 2)
                            {
                                ashx.BLL.zd_ssdq_BLL zdss = new ashx.BLL.zd_ssdq_BLL();
                                ashx.Model.zd_ssdq zdssmod = zdss.GetModel(user._ssdq.ToString());
                                Session["dwmc"] = "示例监管中心" + zdssmod._zdmc + "分中心";
                            }
                            else if (user._usertype == 3)
                            {
                                ashx.BLL.yljginfo_BLL yljgs = new ashx.BLL.yljginfo_BLL();
                                ashx.Model.yljginfo yljgsmod = yljgs.GetModel(user._ssjg.ToString());
                                Session["dwmc"] = yljgsmod._jgmc;
                            }
                            else
                            {
                                Session["dwmc"] = "";
                            }

                            // Types 0 and 1 share the same page; any other type gets no redirect,
                            // and this page renders.
                            switch (user._usertype)
                            {
                                case 1:
                                    Response.Redirect("./npage/yljgList_s.aspx");
                                    break;
                                case 2:
                                    Response.Redirect("./npage/yljgList_q.aspx");
                                    break;
                                case 3:
                                    Response.Redirect("./npage/jginfo_main.aspx");
                                    break;
                                case 0:
                                    Response.Redirect("./npage/yljgList_s.aspx");
                                    break;
                                default:
                                    break;
                            }

                        }
                        else
                        {
                            Session["loginerr"] = "用户密码输入错误！";
                            Response.Redirect("./login.aspx");
                        }
                    }
                }
                else
                {
                    // Without a login post, an empty session means the visitor must log in first.
                    if (Session["userno"] == null || Session["userno"].ToString() == "")
                    {
                        Session["loginerr"] = "请登录！";
                        Response.Redirect("./login.aspx");
                    }
                    else
                    {
                        ashx.BLL.userinfo_BLL userinfo = new ashx.BLL.userinfo_BLL();
                        // The user is reloaded on each visit, so the redirect follows the stored
                        // user type rather than the copy held in the session.
                        ashx.Model.userinfo user = userinfo.GetModel(Session["userno"].ToString());
                        if (user == null)
                        {
                            Session["loginerr"] = "用户名不存在！";
                            Response.Redirect("./login.aspx");
                        }
                        else
                        {

                            switch (user._usertype)
                            {
                                case 1:
                                    Response.Redirect("./npage/yljgList_s.aspx");
                                    break;
                                case 2:
                                    Response.Redirect("./npage/yljgList_q.aspx");
                                    break;
                                case 3:
                                    Response.Redirect("./npage/jginfo_main.aspx");
                                    break;
                                case 0:
                                    Response.Redirect("./npage/yljgList_s.aspx");
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads every userinfo row with a 1=1 filter into a table and passes it to
        /// toExecl.EcportExcel with the name aa.
        /// </summary>
        protected void Unnamed1_Click(object sender, EventArgs e)
        {
            ashx.BLL.userinfo_BLL userinfo = new ashx.BLL.userinfo_BLL();
            DataTable dt = new DataTable();
            userinfo.GetModelList(ref dt, "1=1");
            unit.toExecl.EcportExcel(dt, "aa");
        }
    }
}

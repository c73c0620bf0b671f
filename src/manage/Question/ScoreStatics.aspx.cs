/*
 * Lists all score records for administrators with manual paging, and deletes records by group.
 * Each request checks access and login, handles a delete passed in the query string, then reloads
 * every record and hands it to Page_list. Page_list reads the page number and page size from the
 * posted form or the query string and builds first, previous, next and last links. GetCourse and
 * GetPName turn stored ids into names for display, and the two paging handlers rebind with the
 * posted values.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.Components;

public partial class manage_Question_ScoreStatics : System.Web.UI.Page
{
    B_Course bcourse = new B_Course();
    B_ScoreStatics bscore = new B_ScoreStatics();
    B_Admin badmin = new B_Admin();
    B_Exam_Sys_Papers bps = new B_Exam_Sys_Papers();

    protected void Page_Load(object sender, System.EventArgs e)
    {
        EvreTix.Common.function.AccessRule();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            // A link with menu=delete removes the group given by id before the list is loaded, so
            // the listing already excludes it.
            if (!string.IsNullOrEmpty(Request.QueryString["menu"]) && Request.QueryString["menu"] == "delete")
            {
                int id = EvreTix.Common.DataConverter.CLng(Request.QueryString["id"]);
                bscore.DeleteByGroupID(id);
            }
        }
        // The list is rebound on every request, postbacks included, so Page_list always sees the
        // latest posted page controls.
        DataTable dt = bscore.Select_All();
        if (dt != null)
        {
            Page_list(dt);
        }
    }
    public string GetCourse(string courseId)
    {
        int Id = EvreTix.Common.DataConverter.CLng(courseId);
        string name = "";
        M_Course mod = bcourse.GetSelect(Id);
        // An unknown course id yields an empty name instead of an error.
        if (mod != null && mod.id>0)
        {
            name = mod.CourseName;
        }
        return name;
    }
    public string GetPName(string paperId)
    {
        int Pid = EvreTix.Common.DataConverter.CLng(paperId);
        string name = "";
        M_Exam_Sys_Papers mod = bps.GetSelect(Pid);
        if (mod !=null && mod.id > 0)
        {
            name = mod.p_name;
        }
        return name;
    }
    public void Page_list(DataTable dt)
    {
        int CurrentPage;
        int pageindex = 0;
        // A posted page choice wins over the CurrentPage query value; query keys match without
        // regard to case, so links writing Currentpage land here too.
        if (Request.Form["DropDownList1"] != null)
        {
            pageindex = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            pageindex = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        CurrentPage = pageindex;
        // Zero or negative pages become page 1, which is why the first-page link can use
        // Currentpage=0.
        if (CurrentPage <= 0) CurrentPage = 1;
        PagedDataSource objPds = new PagedDataSource();
        objPds.DataSource = dt.DefaultView;
        // Without a txtPage value the PagedDataSource keeps its default page size of 10.
        objPds.AllowPaging = true;
        if (Request.QueryString["txtPage"] != null && Request.QueryString["txtPage"] != "")//对URL地址进行检查，如果不空，说明直接在地址栏中修改页数，以地址栏传进来的参数为准。 
        {
            objPds.PageSize = DataConverter.CLng(Request.QueryString["txtPage"]);//这里必须把传进来的字符先转换成整型 
        }
        if (Request.Form["txtPage"] != null && Request.Form["txtPage"] != "")//如果点击翻页按钮前，改变了分页大小的值，并且还是以txtpage为准。
        {
            objPds.PageSize = DataConverter.CLng(Request.Form["txtPage"]);
        }
        // PagedDataSource counts pages from zero, so page 1 maps to index 0.
        objPds.CurrentPageIndex = CurrentPage - 1;
        Repeater1.DataSource = objPds;
        Repeater1.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();
        int PrevCurrentPage;
        int NextCurrentPage;
        int TotalNumber = objPds.PageCount;
        PrevCurrentPage = CurrentPage - 1;
        NextCurrentPage = CurrentPage + 1;
        // With 25 records and size 10 there are 3 pages: on page 3 the next link stays at 3 and is
        // disabled, and on page 1 the previous value drops to 0 and that link is disabled.
        if (TotalNumber <= CurrentPage)
        {
            NextCurrentPage = TotalNumber;
            Nextpage.Enabled = false;
        }
        else
            Nextpage.Enabled = true;
        if (PrevCurrentPage <= 0)
        {
            PrevCurrentPage = 0;
            Prevpage.Enabled = false;
        }
        else
            Prevpage.Enabled = true;
        //首页控件 
        Toppage.Text = "<a href=?Currentpage=0&txtPage=" + objPds.PageSize + ">首页</a>";
        Prevpage.Text = "<a href=?Currentpage=" + PrevCurrentPage.ToString() + "&txtPage=" + objPds.PageSize + " >上一页</a>";

        //下一页
        Nextpage.Text = "<a href=?Currentpage=" + NextCurrentPage.ToString() + "&txtPage=" + objPds.PageSize + " >下一页</a>";

        //尾页
        Endpage.Text = "<a href=?Currentpage=" + TotalNumber.ToString() + "&txtPage=" + objPds.PageSize + " >尾页</a>";
        //返回页索引数 
        Nowpage.Text = CurrentPage.ToString();

        //返回总页数
        PageCount.Text = TotalNumber.ToString();

        //返回每页记录数
        txtPage.Text = objPds.PageSize.ToString();
        if (!Page.IsPostBack)
        {
            // Page numbers are added only on the first request; postbacks reuse the items already
            // in the list.
            for (int i = 1; i <= TotalNumber; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
    protected void txtPage_TextChanged(object sender, System.EventArgs e)
    {
        this.ViewState["page"] = "1";
        DataTable dt = bscore.Select_All();
        if (dt != null)
        {
            Page_list(dt);
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        DataTable dt = bscore.Select_All();
        if (dt != null)
        {
            Page_list(dt);
        }
    }
    /// <summary>
    /// 删除
    /// </summary>
    protected void Button3_Click(object sender, System.EventArgs e)
    {
        string items = Request.Form["item"];
        if (items != null && items != "")
        {
            // Checked rows post their ids under item as one comma-separated value; a single id
            // needs no split.
            if (items.IndexOf(',') <= -1)
            {
                bscore.DeleteByGroupID(EvreTix.Common.DataConverter.CLng(items));
            }
            else
            {
                string[] itemsarray = items.Split(',');
                for (int i = 0; i < itemsarray.Length; i++)
                {
                    bscore.DeleteByGroupID(EvreTix.Common.DataConverter.CLng(itemsarray[i]));
                }
            }
        }
        // The script reloads the page so the list is rebuilt after deletion.
        Response.Write("<script>alert('操作成功!');location.href='ScoreStatics.aspx';</script>");

    }
}

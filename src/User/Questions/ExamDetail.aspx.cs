/*
 * Shows one exam paper to a logged-in user, renders its questions as answer inputs, and records
 * the submission against a score record. Bind reads the paper from the ID query string, computes
 * totals and binds the question-type rows to Repeater1. Each bound row then loads its questions
 * into a nested repeater and appends their IDs to the score record named by sid. GetContent is
 * called per question to build HTML whose inputs call a client-side GetAnswer. btnSub_Click later
 * copies the answer string held in Session["ans"] into that same score record, so hfSid must carry
 * the sid from the first request.
 */
using System;
using System.Net.Mail;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Components;

public partial class User_Questions_ExamDetail : System.Web.UI.Page
{
    protected B_Exam_Sys_Papers besp = new B_Exam_Sys_Papers();
    protected B_Exam_Sys_Questions besq = new B_Exam_Sys_Questions();
    protected B_Paper_Questions bpq = new B_Paper_Questions();
    protected B_Exam_Type bet = new B_Exam_Type();
    protected B_User buser = new B_User();
    protected B_ScoreStatics bstatics = new B_ScoreStatics();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Login is checked on every request, including postbacks, before any binding or submit
        // handling runs.
        buser.CheckIsLogin();
        // Binding runs only on the first request; on the submit postback, hfSid still arrives in
        // the posted form, which btnSub_Click relies on.
        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void Bind()
    {
        int ID = DataConverter.CLng(Request.QueryString["ID"]);
        this.ViewState["id"] = ID;
        M_Exam_Sys_Papers mod = besp.GetSelect(ID);
        if (mod != null && mod.id > 0)
        {
            string time = "";
            // The exam start time is read from the Time cookie, keyed per paper as ExamTime plus
            // the paper id, so each paper has its own start time.
            if (System.Web.HttpContext.Current.Request.Cookies["Time"] != null && System.Web.HttpContext.Current.Request.Cookies["Time"]["ExamTime" + mod.id] != null)
            {
                time = System.Web.HttpContext.Current.Request.Cookies["Time"]["ExamTime" + mod.id];
            }
            // The deadline is the start time plus the paper's p_UseTime minutes, e.g. a start of
            // 9:00 with p_UseTime 90 gives 10:30, handed to the page in hfTimes.
            hfTimes.Value = DataConverter.CDate(time).AddMinutes(mod.p_UseTime).ToString();
            hfSid.Value = Request.QueryString["sid"];
            // The paper's class is kept so each type row can draw its questions from that class in
            // Repeater1_ItemDataBound.
            hfclassid.Value = mod.p_class.ToString();
            liTitle.Text = "<font style='font-size:9pt;font-size: Medium; font-weight: bold;'>" + mod.p_name + "</font>";
            DataTable dt = bpq.Select_PaperId(mod.id);
            double Course = 0;
            int QuestionNum = 0;
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Each row is a question type with a per-question score and a count, so the
                    // total adds score times count: rows (2, 10) and (5, 4) give 20 + 20 = 40
                    // points and 14 questions.
                    Course += (DataConverter.CDouble(dr["Course"]) * DataConverter.CLng(dr["QuesNum"]));
                    QuestionNum += DataConverter.CLng(dr["QuesNum"]);
                }
                // Binding fires Repeater1_ItemDataBound once per row, which loads that type's
                // questions and updates the score record.
                Repeater1.DataSource = dt.DefaultView;
                Repeater1.DataBind();
            }
            liCourse.Text = Course.ToString();
            liNum.Text = QuestionNum.ToString();
        }
    }
    /// <summary>
    /// 将阿拉伯数学专成汉语
    /// </summary>
    protected string GetChineseNumd(string num)
    {
        // Passes the number with mode "1" to GetChineseNum and returns its converted text.
        GetChineseNum num1 = new GetChineseNum(num, "1");
        return num1.GetChinNum();
    }
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items carry no type data, so only data items load
        // questions.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HiddenField hfid = e.Item.FindControl("hfid") as HiddenField;
            HiddenField hfNum = e.Item.FindControl("hfNum") as HiddenField;
            int Tid = DataConverter.CLng(hfid.Value);
            // Fetches hfNum questions of the type in hfid, drawn from the paper's class stored in
            // hfclassid.
            DataTable dt = besq.Select_Type(Tid, DataConverter.CLng(hfNum.Value), DataConverter.CLng(hfclassid.Value));
            Repeater r = e.Item.FindControl("Repeater2") as Repeater;
            if (dt != null && dt.Rows.Count > 0)
            {
                r.DataSource = dt.DefaultView;
                r.DataBind();
            }
            
            M_ScoreStatics mod = bstatics.GetSelect(DataConverter.CLng(hfSid.Value));
            // The score record is updated only when it belongs to the user in Session["UserID"].
            if (mod != null && mod.ID > 0 && mod.UserID == DataConverter.CLng(Session["UserID"]))
            {
                List<int> nlist = new List<int>();
                // Merges the IDs already stored with the ones just bound, keeping first-seen order
                // and dropping duplicates: stored "3,5" plus bound rows 5 and 8 give "3,5,8".
                string[] idArr = mod.QuestionIDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (idArr != null && idArr.Length > 0)
                    for (int i = 0; i < idArr.Length; i++)
                        if (!nlist.Contains(DataConverter.CLng(idArr[i])))
                            nlist.Add(DataConverter.CLng(idArr[i]));
                foreach (DataRow dr in dt.Rows)
                    if (!nlist.Contains(DataConverter.CLng(dr["p_ID"])))
                        nlist.Add(DataConverter.CLng(dr["p_ID"]));
                string qid = "";
                foreach (int num in nlist)
                    qid += num.ToString() + ","; 
                // Strips the trailing comma left by the loop; an empty list leaves qid empty.
                if (!string.IsNullOrEmpty(qid) && qid.Substring(qid.Length - 1, 1) == ",")
                    qid = qid.Substring(0, qid.Length - 1);
                mod.QuestionIDs = qid;
                // The record is written once per bound type row, so after binding it holds the IDs
                // of every question shown.
                bstatics.GetUpdate(mod);
            }
        }
    }
    public string GetContent(string id)
    {
        // The paper ID from the query string is embedded in each input's GetAnswer call alongside
        // the question id.
        int myid=DataConverter.CLng(Request.QueryString["ID"]);
        M_Exam_Sys_Questions mod = besq.GetSelect(DataConverter.CLng(id));
        string str = "";
        if (mod !=null && mod.p_id>0)
        {
            M_Exam_Type modType = bet.GetSelectById(mod.p_Type);
            // Option labels come from this ten-letter array, indexed by option position, so choice
            // questions rely on at most ten comma-separated options.
            string[] letter = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };
            string text = "";
            string[] content = null;
            if (modType != null && modType.t_id > 0)
            {
                switch (modType.t_type)
                {
                    case 1: //单选题
                        text = "";
                        // Options are stored as one comma-separated string; each becomes a radio
                        // button sharing the name Selrd plus the question id, so only one can be
                        // chosen.
                        content = mod.p_Optioninfo.Split(',');
                        if (content != null && content.Length > 0)
                        {
                            text = "<div class='Mulchoice' align='left' >";
                            for (int i = 0; i < content.Length; i++)
                            {
                                text += "<input type='radio' id='Sel" + id + i.ToString() + "' name='Selrd" + id + "' value='" + letter[i] + "' onclick=\"GetAnswer('" + myid + "','" + id + "',this.value)\"  /> "
                             + letter[i] + "：" + content[i] + "<br>";
                            }
                            text += "</div>";
                        }
                        str = mod.p_Content + "\n" + text;
                        break;
                    case 2://多选题
                        text = "";
                        content = mod.p_Optioninfo.Split(',');
                        if (content != null && content.Length > 0)
                        {
                            text="<div class='Mulchoice' align='left' >";
                            for (int i = 0; i < content.Length; i++)
                            {
                                // Checkboxes share the name Selcb plus the question id, so several
                                // letters can be ticked for one question.
                                text += "<input type='checkbox' id='Sel" + id + i.ToString() + "' name='Selcb" + id + "'"
                                    + "  value='" + letter[i] + "'  onclick=\"GetAnswer('"+myid+"','" + id + "','this.value')\" /> " + letter[i]+"："+content[i]+"<br>";
                            }
                            text += "</div>";
                        }
                        str= mod.p_Content + "\n" + text;
                        break;
                    case 3://判断
                        // True/false posts 0 for 错误 and 1 for 正确, grouped under Selrds plus the
                        // question id.
                        str = mod.p_Content + "\n<div align='left'>"
                            + "<input type='radio' id='Sel" + id + "1' name='Selrds" + id + "' value='0' onclick=\"GetAnswer('" + myid + "','" + id + "','this.value')\"/>错误"
                            + "&nbsp;<input type='radio' id='Sel" + id + "2' name='Selrds" + id + "' value='1' onclick=\"GetAnswer('" + myid + "','" + id + "','this.value')\" />正确</div>";
                        break;
                    case 4: //填空题
                        text = "";
                        // Each "()" in the text marks a blank: "A () B ()" splits into "A ", " B "
                        // and "", and an input numbered 1, then 2, is placed after every piece but
                        // the last.
                        content = mod.p_Content.Split(new string[] {"()"}, StringSplitOptions.None);
                        if (content != null && content.Length > 0)
                        {
                            for (int i = 0; i < content.Length; i++)
                            {
                               text += content[i] + (i < content.Length - 1 ? "<input id='Sel" + id + (i + 1) + "' name='Seltxt" + id + (i + 1) + "' type='text' onblur=\"GetAnswer('" + myid + "','" + id + "','this.value')\"/>" : "");
                            }
                        }
                        // The question text is rebuilt from the pieces with inputs in place, so
                        // p_Content is not prefixed here as in the other types.
                        str = text;
                        break;
                    case 5://问答题
                        str = mod.p_Content + "<br><textarea id='Sel" + id + "1' name='SelArea' style='height: 96px; width: 420px' onblur=\"GetAnswer('" + myid + "','" + id + "','this.value')\"></textarea>";
                        break;
                    case 6: //综合
                        str = mod.p_Content;
                        // A composite question renders its own text, then each child found by
                        // parent id through a recursive call, so children of any type render the
                        // same way.
                        DataTable dt = besq.Select_ParentId(mod.p_id);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                str += "<br>" + GetContent(dr["p_id"].ToString());
                            }
                        }
                        break;
                }
            }
        }
        return str;
    }
    protected void btnSub_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["ID"] != null)
        {
            int id = DataConverter.CLng(Request.QueryString["ID"]);
            // Submission stops silently when the paper has no score records at all.
            DataTable dt = bstatics.Select_PaperId(id);
            if (dt == null || dt.Rows.Count == 0)
                return;
            M_ScoreStatics mod = bstatics.GetSelect(DataConverter.CLng(hfSid.Value));
            // The answer is saved only to the caller's own score record and only when
            // Session["ans"] already holds collected answers.
            if (mod != null && mod.ID > 0 && mod.UserID == DataConverter.CLng(Session["UserID"]) && Session["ans"]!=null)
            {
                mod.Answer = Session["ans"].ToString();
                // ExamTime is stamped with the server time of submission.
                mod.ExamTime = DateTime.Now;
                bstatics.GetUpdate(mod);
                // The alert and window close run only after a save.
                this.Page.RegisterStartupScript("script", "<script>alert('交卷成功！');window.close();</script>");
            }
        }
    }
}
